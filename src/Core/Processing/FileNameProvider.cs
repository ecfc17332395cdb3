/*
 * Produces the full path for a new capture. The generated relative name is placed under the
 * ImageFolder setting, or under My Pictures when that setting is empty. It is then moved to a free
 * name unless overwriting is allowed, and it can be confirmed through a save dialog. GetFileName
 * also creates the target directory once a name is accepted. The dialog runs on the UI scheduler
 * while the calling thread waits for its answer.
 */
using System;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Forms;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Processing
{
    public class FileNameProvider : IFileNameProvider
    {
        private readonly IScheduler uiScheduler;
        private readonly ImageFormatConverter.ImageFormatInfo destinationFormatInfo;

        public FileNameProvider(IScheduler uiScheduler, DestinationFormatProvider destinationFormatProvider)
        {
            this.uiScheduler = uiScheduler;
            destinationFormatInfo = destinationFormatProvider.Get();
        }

        public bool GetFileName(out string fullFileName)
        {            
            if (!GetFileNameCore(out fullFileName))
                return false;

            IOUtils.CreateDirectoryIfNotExists(Path.GetDirectoryName(fullFileName));
            return true;
        }

        protected virtual bool GetFileNameCore(out string fullFileName)
        {
            // Generate uses a persisting Params, so each call advances and saves the image
            // counter, including when the dialog is later cancelled.
            string fileName = FileNameGenerator.Generate(destinationFormatInfo.ImageFormat);
            string folder = Settings.Default.ImageFolder;
            if (string.IsNullOrEmpty(folder))
                folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            fullFileName = Path.Combine(folder, fileName);
            fullFileName = FileNameGenerator.GetNewFileName(fullFileName, Settings.Default.OverwriteExistingImage);
            if (Settings.Default.AskBeforeSave && !AskForFilePath(ref fullFileName))
                return false;
            return true;
        }

        private bool AskForFilePath(ref string fullFileName)
        {
            string dir = Path.GetDirectoryName(fullFileName);
            string fileName = Path.GetFileName(fullFileName);
            // The directory is created before the dialog opens, so InitialDirectory points at an
            // existing folder.
            IOUtils.CreateDirectoryIfNotExists(dir);
            string localFileName = fullFileName;
            // First blocks until the dialog closes; the chosen path comes back through the
            // captured localFileName.
            var result = Observable.Start(() =>
            {
                var ext = "*" + destinationFormatInfo.Extension;
                using (var dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = dir;
                    dlg.FileName = fileName;
                    dlg.OverwritePrompt = true;
                    dlg.CheckPathExists = true;
                    // For ".jpg" the pattern is "*.jpg". DefaultExt becomes "jpg", and the filter
                    // offers only that pattern.
                    dlg.DefaultExt = ext.Remove(0, 2);
                    dlg.Filter = ext + "|" + ext;
                    var dlgResult = dlg.ShowDialog() == DialogResult.OK;
                    if (dlgResult)
                        localFileName = dlg.FileName;
                    return dlgResult;
                }
            }, uiScheduler).First();
            if (result)
                fullFileName = localFileName;
            return result;
        }
    }
}
