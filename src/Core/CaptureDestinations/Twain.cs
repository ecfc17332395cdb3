/*
 * Delivers captured images to a TWAIN client by writing each one to a temp file and then
 * signalling the transfer through the TWAIN messenger. The static Twain helper keeps the image's
 * own format when the converter recognises it, falls back to BMP otherwise, and sets the file
 * extension to match. TwainCaptureDestination picks the preview, the annotated image or both from
 * the result-image option. For the both option, two save-and-notify transfers go out in order,
 * using the same base file name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using Mars.Common;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Messaging.Twain;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using ImageFormatConverter = Mars.inPhoto.Core.Processing.ImageFormatConverter;

namespace Mars.inPhoto.Core.CaptureDestinations
{
    public static class Twain
    {
        public static void SaveForTransfer(Bitmap image, string fileName)
        {
            // A null result for an unrecognised raw format falls through to the BMP format info.
            var formatInfo = 
                ImageFormatConverter.GetFormatInfo(image.RawFormat) ?? 
                ImageFormatConverter.GetFormatInfo(ImageFormat.Bmp);
            // The extension always comes from the chosen format. For example, a PNG frame with
            // base name twain is saved as twain.png.
            fileName = Path.ChangeExtension(fileName, formatInfo.Extension);
            image.Save(fileName, formatInfo.ImageFormat);            
        }

        public static void NotifyTransfer()
        {
            TwainMessenger.Instance.NotifyTwainTransfer();
        }
    }

	public class TwainCaptureDestination : ICaptureDestination, IService
	{
		public void Receive(ProcessorContext context)
		{
			// Unlike the clipboard destination, the both option here sends both images without
			// asking the user.
			switch (Mars.inPhoto.Core.Properties.Settings.Default.ResultImageSavingOption)
			{

				case ResultImageSavingOption.OriginalImageOnly:
					SendOriginalImageToTwain(context);
					break;
				case ResultImageSavingOption.ImageWithAnnotationsOnly:
					SendImageWithAnnotationsToTwain(context);
					break;
				case ResultImageSavingOption.SaveBoth:
					SendOriginalImageToTwain(context);
					SendImageWithAnnotationsToTwain(context);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		
		public static void SendToTwain(Bitmap image)
		{
		    // Every transfer uses the base name twain in the temp directory, so a later transfer
		    // in the same format overwrites the earlier file.
		    string file = Path.Combine(AppInfo.TempDir, "twain");
		    Twain.SaveForTransfer(image, file);
		    Twain.NotifyTransfer();
        }

        public static void SendToTwain(string fileName)
		{
			// The bitmap loaded from the file is disposed after the file is written and the
			// transfer is notified.
			using (var frame = new Bitmap(fileName)) SendToTwain(frame);
		}


	    internal static void SendOriginalImageToTwain(ProcessorContext c)
		{
		    SendToTwain(c.Preview);
		}

		internal static void SendImageWithAnnotationsToTwain(ProcessorContext c)
		{
		    // The annotated image is sent only when the context provides one.
		    c.Extra.ToMaybe().Do(SendToTwain);
		}
	}
}
