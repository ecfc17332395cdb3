/*
 * Saves a processed capture. First, an options dialog is shown until the folder and prefix
 * settings are valid. Then tags are applied, the image is encoded to a temporary file with the
 * current compression strategy, and a file name is requested. The temporary file is moved to that
 * name with a .jpg extension, and finally the file is converted to the destination format.
 */
using System;
using System.Drawing;
using System.IO;
using Mars.Common.Logging;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Options;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.Processing
{
    class ImageSaver : IImageSaver
    {
        /// <summary>
        /// Save stores an encoding exception instead of throwing it, and Move throws it. An
        /// encoding failure therefore surfaces only after a file name has been obtained. If no name
        /// is obtained, the error is never raised.
        /// </summary>
        class TempImage : TempFile
        {
            Exception error;

            public void Save(Image image)
            {
                IImageCompressionStrategy strategy = CompressionStrategy.GetCurrent();
                try
                {
                    strategy.Execute(image);
                    image.Save(Path, strategy.Encoder, strategy.EncoderParams);
                }
                catch (Exception x)
                {
                    error = x;
                }
            }

            public void Move(string fileName)
            {
                if (error != null)
                {
                    throw error;
                }
                // File.Move fails when the target exists, so any existing file is deleted first.
                if (File.Exists(fileName))
                {
                    IOUtils.TryDeleteFile(fileName);
                }
                File.Move(Path, fileName);
            }
        }

        readonly Func<IOptionsService> optionsServiceFactory;
        readonly IMessagingService messaging;
        readonly IFileNameProvider fileNameProvider;
        /// <summary>
        /// Fetched once in the constructor. Every save by this instance uses the same destination
        /// format.
        /// </summary>
        readonly ImageFormatConverter.ImageFormatInfo destinationFormatInfo;

        public ImageSaver(Func<IOptionsService> optionsServiceFactory, IMessagingService messaging,
            IFileNameProvider fileNameProvider, DestinationFormatProvider destinationFormatProvider)
        {
            this.optionsServiceFactory = optionsServiceFactory;
            this.messaging = messaging;
            this.fileNameProvider = fileNameProvider;
            this.destinationFormatInfo = destinationFormatProvider.Get();
        }

        /// <summary>
        /// Opens the options dialog, limited to the file page, for as long as the folder contains
        /// invalid path characters or the prefix contains invalid file-name characters. For
        /// example, a prefix "a:b" is invalid. Returns false as soon as Show returns false.
        /// </summary>
        bool CheckPath()
        {
            var optionsService = optionsServiceFactory();
            optionsService.OnlyPages(page => page is FileOptionsPage);

            while (Settings.Default.ImageFolder.IndexOfAny(Path.GetInvalidPathChars()) >= 0 ||
                   Settings.Default.ImagePrefix.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                if (!optionsService.Show())
                {
                    return false;
                }
            }

            return true;
        }

        public Maybe<string> Save(Image image, ProcessorContext context)
        {
            if (!CheckPath())
            {
                return Maybe<string>.Nothing;
            }

            TempImage tempFile = new TempImage();

            // Tags are applied before encoding so that they are written into the saved file.
            TagManager.ApplyTagsTo(context, image);

            tempFile.Save(image);
            string fileName;
            if (!fileNameProvider.GetFileName(out fileName))
            {
                tempFile.Dispose();
                return Maybe<string>.Nothing;
            }

            // The extension is forced regardless of what the provider returned; for example,
            // "shot.png" becomes "shot.jpg".
            fileName = Path.ChangeExtension(fileName, "jpg");

            try
            {
                tempFile.Move(fileName);
            }
            catch (ArgumentOutOfRangeException)
            {
                // This branch reports the image size limit message and returns Nothing. Any other
                // exception from Move propagates to the caller.
                messaging.Error(Resources.ImageSizeLimitTooLow);
                return Maybe<string>.Nothing;
            }
            finally
            {
                // Runs whether the move succeeded or threw.
                tempFile.Dispose();
            }

            // Reached only after a successful move. The converter works on the saved .jpg path.
            var formatConverter = new ImageFormatConverter(destinationFormatInfo);
            return formatConverter.Convert(fileName).ToMaybe();
        }
    }
}
