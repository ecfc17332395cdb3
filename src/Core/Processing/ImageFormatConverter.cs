/*
 * Converts image files between the five supported formats and exposes the format table. Each
 * ImageFormatInfo pairs a GDI+ ImageFormat with its destination extension and the extensions
 * accepted as sources. Convert keeps the file when the target extension is empty (the Default
 * instance) or already matches. Otherwise it reads the metadata, saves the image again under the
 * new extension, deletes the source, and writes the metadata into the new file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Mars.Common.Processing;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Processing.Exif;

namespace Mars.inPhoto.Core.Processing
{
    public class ImageFormatConverter : IImageFormatConverter
    {
        private static readonly List<ImageFormatInfo> formats = new List<ImageFormatInfo>
        {           
            new ImageFormatInfo(ImageFormat.Bmp, ".bmp"),
            new ImageFormatInfo(ImageFormat.Gif, ".gif"),
            new ImageFormatInfo(ImageFormat.Jpeg, ".jpg", ".jpeg"),
            new ImageFormatInfo(ImageFormat.Png, ".png"),
            new ImageFormatInfo(ImageFormat.Tiff, ".tif", ".tiff"),
        };

        /// <summary>
        /// This instance has an empty extension, so its Convert returns the input name untouched.
        /// </summary>
        public static ImageFormatConverter Default = new ImageFormatConverter();

        private readonly ImageFormat imageFormat;
        private readonly string extension;

        private ImageFormatConverter()
        {
            extension = string.Empty;
        }

        /// <summary>
        /// Unknown extensions make GetFormatInfo throw ApplicationException. Matching is
        /// case-sensitive, so ".JPG" is rejected here.
        /// </summary>
        public ImageFormatConverter(string extension)
            : this(GetFormatInfo(extension))
        {

        }

        public ImageFormatConverter(ImageFormatInfo format)
        {
            extension = format.Extension;
            imageFormat = format.ImageFormat;            
        }        

        public string Convert(string fileName)
        {
            if (ShouldLeaveSourceFileIntact(fileName))
                return fileName;

            // Tags are loaded before the source is deleted and restored into the new file
            // afterwards; RestoreTags also receives the old name.
            var metadata = new ImageMetadataContainer();
            metadata.LoadTags(fileName);
            var newName = GetNewName(fileName);

            // The image is disposed before File.Delete runs, since an Image created by FromFile
            // keeps its file locked while it lives.
            using (var image = Image.FromFile(fileName))
                image.Save(newName, imageFormat);
            File.Delete(fileName);
            metadata.RestoreTags(newName, fileName);

            return newName;
        }

        protected bool ShouldLeaveSourceFileIntact(string fileName)
        {
            var isDefaultFormat = extension == String.Empty;
            // The comparison ignores case, so photo.JPG with target .jpg is left as is.
            var sameFormat = String.Compare(Path.GetExtension(fileName), extension, StringComparison.InvariantCultureIgnoreCase) == 0;
            return isDefaultFormat || sameFormat;
        }

        private string GetNewName(string fileName)
        {
            return IOUtils.ChangeExtension(fileName, extension);
        }

        private static ImageFormatInfo GetFormatInfo(string extension)
        {
            if (!formats.Exists(x => x.Match(extension)))
                throw new ApplicationException(String.Format("Image format is not supported: {0}", extension));
            return formats.Find(x => x.Match(extension));
        }

        public static ImageFormatInfo[] Infos
        {
            get { return formats.ToArray(); }
        }

        public static string[] DestExtensions
        {
            get { return formats.Select(x => x.Extension).ToArray(); }
        }

        public static string[] SourceExtensions
        {
            get { return formats.SelectMany(x => x.SourceExtensions).ToArray(); }
        }

        public static bool IsSourceSupported(string path)
        {
            // The path's extension is lowercased before the lookup, so photo.TIFF counts as
            // supported.
            return SourceExtensions.Contains(Path.GetExtension(path).ToLower());
        }

        public static ImageFormatInfo GetFormatInfo(ImageFormat imageFormat)
        {
            // Returns null when the format is not in the table.
            return formats.Find(x => x.ImageFormat.Equals(imageFormat));
        }


        [DebuggerDisplay("{Extension}")]
        public class ImageFormatInfo
        {
            public string[] SourceExtensions { get; private set; }
            public ImageFormat ImageFormat { get; private set; }
            public string Extension { get; private set; }

            public ImageFormatInfo(ImageFormat format, string extension, params string[] sourceExtensions)
            {
                Extension = extension;
                ImageFormat = format;
                // The destination extension is listed first, so Jpeg accepts .jpg and .jpeg as
                // sources and writes .jpg.
                SourceExtensions = new[] { extension }
                .Concat(sourceExtensions)
                .ToArray();
            }

            public bool Match(string extension)
            {
                return SourceExtensions.Contains(extension);
            }
        }
    }
}
