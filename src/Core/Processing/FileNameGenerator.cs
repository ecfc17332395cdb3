/*
 * Builds relative image file names from settings and today's date, and finds a free name on disk.
 * Generate composes optional date parts, then a separator, the prefix, an optional zero-padded
 * counter and the extension of the matching GDI+ encoder. The date parts are joined by hyphens
 * when FlattenDate is set and are nested folders otherwise. Params takes a snapshot of the
 * settings. When it is created with persistChanges, it advances and saves the counter after each
 * counted name; otherwise the stored counter is left untouched. GetNewFileName appends " (n)"
 * until the path does not exist.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Mars.Common;

namespace Mars.inPhoto.Core.Processing
{
    static class FileNameGenerator
    {
        internal class Params
        {
            internal string ImagePrefix { get; set; }
            internal bool UseImageCounter { get; set; }
            internal int ImageCounter { get; set; }
            internal bool FlattenDate { get; set; }
            internal bool SeparateYear { get; set;}
            internal bool SeparateMonth { get; set; }
            internal bool SeparateDay { get; set; }
            
            private bool ShouldAdvanceCounter { get; set; }

            /// <summary>
            /// This is a no-op unless the constructor was told to persist; in that case it writes
            /// the counter back to the settings and saves them.
            /// </summary>
            private readonly Action save = () => { };

            public Params(bool persistChanges)
            {
                ImagePrefix = Properties.Settings.Default.ImagePrefix;
                UseImageCounter = Properties.Settings.Default.UseImageCounter;
                ImageCounter = Properties.Settings.Default.ImageCounter;
                FlattenDate = Properties.Settings.Default.FlattenDate;
                SeparateYear = Properties.Settings.Default.SeparateYear;
                SeparateMonth = Properties.Settings.Default.SeparateMonth;
                SeparateDay = Properties.Settings.Default.SeparateDay;
                ShouldAdvanceCounter = persistChanges;
                if (ShouldAdvanceCounter)
                    save = () =>
                    {
                        Properties.Settings.Default.ImageCounter = ImageCounter;
                        Properties.Settings.Default.Save();
                    };
            }

            public void AdvanceCounter()
            {
                if (ShouldAdvanceCounter)
                {
                    ImageCounter++;
                    save();
                }
            }
        }

        internal static string Generate(ImageFormat format)
        {
            return Generate(format, new Params(true));
        }

        private static string Generate(ImageFormat format, Params @params)
        {
            string fileName = string.Empty;
            string imagePrefix = @params.ImagePrefix;
            // The counter is turned into text before AdvanceCounter runs, so the name carries the
            // old value. With ImageCounter 7, the name gets 0007 and the stored counter becomes 8.
            string imageCounter = @params.ImageCounter.ToString();
            bool flattenDate = @params.FlattenDate;
            bool separateYear = @params.SeparateYear;
            bool separateMonth = @params.SeparateMonth;
            bool separateDay = @params.SeparateDay;
            var now = System.DateTime.Today;
            string day = now.Day.ToString().PadLeft(2, '0');
            string month = now.Month.ToString().PadLeft(2, '0');
            // Keeps the last two digits of the four-digit year.
            string year = now.Year.ToString().Substring(2, 2);
            string directorySeparator = Path.DirectorySeparatorChar.ToString();

            // With all three parts on, FlattenDate gives YY-MM-DD; otherwise YY, MM and DD become
            // nested folders. A hyphen or separator is added only before a part that has an
            // earlier part.
            if (flattenDate)
            {
                if (separateYear)
                    fileName += year;
                if (separateMonth)
                {
                    if (separateYear) fileName += "-";
                    fileName += month;
                }
                if (separateDay)
                {
                    if (separateYear | separateMonth) fileName += "-";
                    fileName += day;
                }
            }
            else
            {
                if (separateYear)
                    fileName += year;
                if (separateMonth)
                {
                    if (separateYear) fileName += directorySeparator;
                    fileName += month;
                }
                if (separateDay)
                {
                    if (separateYear | separateMonth) fileName += directorySeparator;
                    fileName += day;
                }
            }
            // Any non-empty date part is closed with a separator, so even the flat YY-MM-DD form
            // becomes one folder level above the file name.
            if (!fileName.EndsWith(directorySeparator) && !string.IsNullOrEmpty(fileName))
            {
                fileName += directorySeparator;
            }

            fileName += imagePrefix;
            if (@params.UseImageCounter)
            {
                // Pads to at least four digits; a counter of 12345 is kept as is.
                string count = imageCounter.PadLeft(4, '0');
                fileName += count;
                @params.AdvanceCounter();
            }
            fileName += GetTextExtension(format);
            return fileName;
        }

        /// <summary>
        /// Uses the same composition as Generate; whether the counter advances depends on how the
        /// caller built Params.
        /// </summary>
        internal static string GetCurrentName(ImageFormat format, Params @params)
        {
            return Generate(format, @params);
        }

        [CanBeNull]
        private static string GetTextExtension(ImageFormat format)
        {
            // Takes the first extension of the installed encoder whose FormatID matches,
            // lowercased and without the leading asterisk. For example, "*.BMP;..." gives ".bmp".
            // If no encoder matches, the result is an empty string.
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID != format.Guid) 
                    continue;
                string[] extensions = codec.FilenameExtension.Split(';');
                if (extensions.Length == 0)
                    return string.Empty;
                var extension = extensions[0].ToLowerInvariant();
                if (extension.StartsWith("*"))
                    extension = extension.Remove(0, 1);
                return extension;
            }
            return string.Empty;
        }

        internal static string GetNewFileName(string filePathName, bool overwrite)
        {
            // The path is returned unchanged when overwriting is allowed or the path is free.
            if (overwrite || !File.Exists(filePathName))
                return filePathName;
            int count = 1;
            string folder = Path.GetDirectoryName(filePathName);
            // Earlier " (n)" suffixes are stripped first. If "photo (3).jpg" exists, the search
            // therefore restarts at "photo (1).jpg" instead of stacking suffixes.
            string fileName = GetOriginalFileName(Path.GetFileNameWithoutExtension(filePathName));
            string extension = Path.GetExtension(filePathName);
            string newFileName;
            do
            {
                string localFileName = Path.Combine(folder, fileName);
                newFileName = string.Format("{0} ({1}){2}", localFileName, count, extension);
                count++;
            } while (File.Exists(newFileName));
            return newFileName;
        }

        private static string GetOriginalFileName(string fileName)
        {
            return Regex.Replace(fileName, @"\s\(\d+\)", "");
        }
    }
}
