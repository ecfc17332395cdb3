/*
 * Saves a finished capture to disk and passes the written file paths to the external
 * post-processing tools. Receive wraps SaveCapture so that a DirectoryCreateException is logged
 * and shown as an error message instead of propagating. SaveCapture gets a saver from the injected
 * factory, picks the images to write from the result-image option and hands the resulting paths to
 * ExecutePostProcess. For the both option the annotated image is written as a BMP beside the saved
 * preview, and both paths go to the tools in a single call.
 */
using System;
using System.Drawing.Imaging;
using System.IO;

using Mars.Common.Exceptions;
using Mars.Common.Logging;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.CaptureDestinations
{
	public class FileCaptureDestination : ICaptureDestination, IService
	{
		/// <summary>
		/// Invoked once per SaveCapture call, not once per object.
		/// </summary>
		private readonly Func<IImageSaver> imageSaverFactory;
		private readonly IMessagingService messagingService;
        private readonly IExternalToolsService externalToolsService;

		public FileCaptureDestination(
            Func<IImageSaver> imageSaverFactory, 
            IMessagingService messagingService,
            IExternalToolsService externalToolsService)
		{
			this.imageSaverFactory = imageSaverFactory;
			this.messagingService = messagingService;
            this.externalToolsService = externalToolsService;
		}

		public void Receive(ProcessorContext context)
		{
			try
			{
				SaveCapture(context);
			}
	 		catch (DirectoryCreateException ex)
			{
				Log.Error(ex.ToString());
				messagingService.Error(ex.Message);
			}
		}


		private void SaveCapture(ProcessorContext context)
		{
			IImageSaver saver = imageSaverFactory();

			switch (Settings.Default.ResultImageSavingOption)
			{
				case ResultImageSavingOption.OriginalImageOnly:
                    // Post-processing runs only when Save yields a file name.
                    saver.Save(context.Preview, context)
                        .Do(LaunchPostProcessors);					
					break;
				case ResultImageSavingOption.ImageWithAnnotationsOnly:
					// Bind chains the save onto the optional annotated image, so post-processing
					// is skipped when there is no annotated image or when the save yields no name.
					context.Extra.ToMaybe()
						.Bind(image => saver.Save(image, context))
						.Do(LaunchPostProcessors);
					break;
				case ResultImageSavingOption.SaveBoth:
                    // The annotated copy depends on the preview path. If the preview save yields
                    // no name, nothing is written and no tools run.
                    saver.Save(context.Preview, context).Do((previewName) =>
					{
						string[] files =
                            context.Extra.ToMaybe()
                            .Map(image =>
                            {
                                string name = GetImageNameForExtraFile(previewName);
							    // This copy is written directly with Image.Save, bypassing the
							    // saver, and is always BMP whatever format the preview used.
							    image.Save(name, ImageFormat.Bmp);
							    return name;
                            })
						    .Match(resultedName => new[] { previewName, resultedName }, 
						            () => new[] { previewName });

					    externalToolsService.ExecutePostProcess(files);
				    });
					break;
				default:
                    throw new ArgumentOutOfRangeException();
			}
        }

	    private void LaunchPostProcessors(string file)
	    {
	        externalToolsService.ExecutePostProcess(new[] {file});
	    }

	    /// <summary>
	    /// Keeps the directory, drops the extension and appends a suffix. For example,
	    /// C:\shots\img001.jpg becomes C:\shots\img001-resulted.bmp.
	    /// </summary>
	    internal static string GetImageNameForExtraFile(string file)
		{
            string extraName = Path.GetFileNameWithoutExtension(file) + "-resulted.bmp";
			return Path.Combine(Path.GetDirectoryName(file), extraName);
		}
	}
}
