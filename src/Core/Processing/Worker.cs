/*
 * Runs the processing pipeline for the live camera feed and for captured files. Each live frame
 * becomes a new context, processed in Preview mode and published through NextFrame. A captured
 * file goes through the Capturing processors, optional image processing on the UI scheduler, and
 * the CapturingPostProcess processors, and is then handed to the destination. Public entry points
 * serialize on one lock, and Synchronize lets callers run code under it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reactive.Concurrency;
using System.Runtime.InteropServices;
using ExifUtils.Exif;
using Mars.Common.Logging;
using Mars.Common.Processing;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Concurrency;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.Processing
{
	public class Worker
	{
		private readonly IAuthorizationService authService;
		private readonly IMessagingService messagingService;
		private readonly IScheduler uiScheduler;
		private readonly Func<IImageProcessorService> imageProcessorService;
		/// <summary>
		/// Guards the processors and previewContext across camera, capture and caller threads.
		/// </summary>
		private readonly object syncRoot = new object();

		private readonly Settings coreSettings = Settings.Default;

		private readonly ProcessorList processors = new ProcessorList();
		private ProcessorContext previewContext;

		/// <summary>
		/// Starts with a no-op handler, so raising the event needs no null check.
		/// </summary>
		public event WorkerResultHandler NextFrame = _ => { };

		public Worker(
			IAuthorizationService authService,
			IMessagingService messagingService,
			IScheduler uiScheduler,
			Func<IImageProcessorService> imageProcessorService)
		{
			this.authService = authService;
			this.messagingService = messagingService;
			this.uiScheduler = uiScheduler;
			this.imageProcessorService = imageProcessorService;
		}

		public void CameraPlayingStarted()
		{
			processors.ResetAll();
		}

		public void CameraNextFrame(Bitmap frame)
		{
			lock (syncRoot)
			{
				// The previous context and its bitmaps are disposed here. That is why subscribers
				// receive a clone and never the context's own preview.
				previewContext?.Dispose();

				// The incoming frame is cloned, so the context owns its bitmap and the caller
				// keeps its frame.
				previewContext = new ProcessorContext((Bitmap)frame.Clone());
				processors.Apply(previewContext, ProcessorMode.Preview);
				NextFrame((Bitmap)previewContext.Preview.Clone());
			}
		}

		public void Synchronize(Action action)
		{
			lock (syncRoot)
			{
				action();
			}
		}

		public void AddProcessor(ProcessorBase processor)
		{
			lock (syncRoot)
			{
				processors.Add(processor);
			}
		}

		public Maybe<Bitmap> GetLastFrame()
		{
			lock (syncRoot)
			{
				// Returns a copy of the last raw frame that the caller owns, or null if no frame
				// has arrived yet.
				return (Bitmap)previewContext?.Source?.Clone();
			}
		}

		public CaptureResult ProcessCaptured(string fileName, ICaptureDestination destination)
		{
			lock (syncRoot)
			{
				try
				{
					// Builds the preview copy's path, for example "a.jpg" becomes "a.prw".
					// File.Copy does not overwrite, so an existing .prw throws. In that case the
					// outer finally still deletes the captured file.
					string previewFileName = Path.ChangeExtension(fileName, ".prw");

					File.Copy(fileName, previewFileName);

					try
					{
						// Image.FromFile keeps a file open until disposal. These using
						// declarations end with the try block, before the finally blocks delete
						// both files.
						using var previewImage = (Bitmap)Image.FromFile(previewFileName);
						using var sourceImage = (Bitmap)Image.FromFile(fileName);

						var context = new ProcessorContext(sourceImage, previewImage);
						processors.Apply(context, ProcessorMode.Capturing);

						if (coreSettings.EnableImageProcessing)
						{
							var processImageResult = ProcessCapturedImage(context, fileName);
							if (!processImageResult.IsSuccessful())
							{
								// Returning early skips post-processing and the destination. Both
								// finally blocks still delete the files.
								return processImageResult;
							}
						}

						processors.Apply(context, ProcessorMode.CapturingPostProcess);

						destination.Receive(context);
					}
					catch (ExternalException)
					{
						// A GDI+ failure while loading or processing is reported to the user, and
						// the method then returns Success.
						messagingService.Error(Resources.LoadFileError);
					}
					finally
					{
						DeleteFile(previewFileName);
					}
				}
				finally
				{
					DeleteFile(fileName);
				}
			}

			return CaptureResult.Success;
		}

		/// <summary>
		/// Runs only when face detection is enabled or the processing window mode is Automatic;
		/// otherwise it returns Success with the context unchanged. The service is run on the UI
		/// scheduler and awaited. A failure or a null image gives Fail, a Closed outcome gives
		/// CloseApp, any other outcome except None gives Fail, and None updates the context.
		/// </summary>
		CaptureResult ProcessCapturedImage(ProcessorContext context, string sourceFile)
		{
			var processorMode = (ImageProcessorMode)coreSettings.ProcessingWindowMode;
			if (coreSettings.EnableFaceDetection || processorMode == ImageProcessorMode.Automatic)
			{
				// The service is resolved through the factory at call time, inside the scheduled
				// call.
				Func<ImageProcessorResult> processorFn = () => imageProcessorService()
					.ProcessImage(context.Preview, sourceFile, processorMode, authService.LockedMode);

				Result<ImageProcessorResult> processingResult = uiScheduler.ScheduleAndWait(processorFn);
				if (processingResult.IsError)
				{
					Log.ErrorFormat("ProcessCapturedImage: processing failed. {0}", processingResult.Error.ToString());
					return CaptureResult.Fail;
				}

				var processed = processingResult.Ok;

				if (processed.Image == null)
				{
					Log.Warn("ProcessCapturedImage: processed.Image == null");
					return CaptureResult.Fail;
				}

				if (processed.Outcome != ImageProcessingOutcome.None)
				{
					if (processed.Outcome == ImageProcessingOutcome.Closed)
					{
						return CaptureResult.CloseApp;
					}

					return CaptureResult.Fail;
				}

				// Replaces the preview and extra images, appends the returned tags and stores the
				// effective DPI.
				context.Preview = processed.Image;
				context.Extra = processed.ExtraImage;
				context.Tags.AddRange(processed.Tags);
				context.Dpi = Resolution.GetEffectiveDpi(processed.Dpi);
			}
			
			return CaptureResult.Success;
		}

		/// <summary>
		/// Never throws. A failed delete is logged and shown to the user as an error.
		/// </summary>
		private void DeleteFile(string fileName)
		{
			if (!IOUtils.TryDeleteFile(fileName))
			{
				Log.Warn("Cann't delete file: " + fileName);
				string text = string.Format(Resources.Common_CannotDeleteFileError, fileName);
				messagingService.Error(text);
			}
		}
	}
}
