/*
 * Drives one camera and the worker's frame-processing pipeline, and reports events through Rx
 * observables. Initialize adds the processors to the worker, and ConsoleApplication calls it
 * before ConnectCamera. Camera frames go to the worker, and the worker's processed frames come
 * back as NextPreviewFrame. CaptureImage saves the worker's last frame to a temporary PNG and
 * passes it to the worker's capture processing. Rotation and face-detection settings come from the
 * settings store, and every rotation change is saved back at once.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Mars.Common;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Processors;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Protection;

namespace Mars.inPhoto.Core
{
	public class ApplicationController : IApplicationController
	{
		/// <summary>
		/// Passed to the face detection processor each time face-detection settings are applied.
		/// </summary>
		private const int FaceTrackingSpeed = 5;

		private readonly Worker worker;
		private readonly Func<ICameraInfo, ICamera> cameraFactory;
		private readonly ImageProcessorFactory imageProcessorFactory;
		private readonly StillPreviewProcessor stillPreview;
		private readonly OverlayProcessor overlay;
		// The still preview and the rotation act on the preview's source, which is what a capture saves:
		// turning the captured file again would turn it twice.
		private readonly RotateProcessor rotate = new RotateProcessor();
		private readonly FaceDetectionProcessor faceDetection = new FaceDetectionProcessor();
		private readonly FaceDrawingProcessor faceDrawing = new FaceDrawingProcessor();
		/// <summary>
		/// Exposure control starts off and is switched only through EnableExposureControl.
		/// </summary>
		private readonly ExposureControlProcessor exposureControl = new ExposureControlProcessor { IsEnabled = false };

		private readonly Subject<Unit> previewStarted = new Subject<Unit>();
		private readonly Subject<CaptureResult> captureCompleted = new Subject<CaptureResult>();
		private readonly Subject<bool> cameraConnected = new Subject<bool>();
		private readonly Subject<Unit> imageCaptureRequested = new Subject<Unit>();
		/// <summary>
		/// The frame is emitted just before it is disposed, so subscribers must use or copy it
		/// within their handler.
		/// </summary>
		private readonly Subject<Bitmap> imageCaptured = new Subject<Bitmap>();

		private ICamera camera;

		public ApplicationController(Worker worker, Func<ICameraInfo, ICamera> cameraFactory,
			ImageProcessorFactory imageProcessorFactory, StillPreviewProcessor stillPreview, OverlayProcessor overlay)
		{
			this.worker = worker;
			this.cameraFactory = cameraFactory;
			this.imageProcessorFactory = imageProcessorFactory;
			this.stillPreview = stillPreview;
			this.overlay = overlay;
			// Wraps the worker's NextFrame event; each subscription attaches its own handler to
			// that event.
			NextPreviewFrame = Observable.FromEvent<WorkerResultHandler, Bitmap>(
				handler => worker.NextFrame += handler, handler => worker.NextFrame -= handler);
			// This subscription keeps PreviewFrameSize equal to the size of the latest processed
			// frame.
			NextPreviewFrame.Subscribe(frame => PreviewFrameSize = frame.Size);
		}

		public string CurrentCameraID
		{
			// Null when no camera is connected.
			get { return camera?.ID; }
		}

		public bool IsCameraConnected
		{
			get { return camera != null && camera.IsRunning; }
		}

		public Size PreviewFrameSize { get; private set; }
		public IObservable<Bitmap> NextPreviewFrame { get; private set; }
		public IObservable<Unit> PreviewStarted => previewStarted;
		public IObservable<CaptureResult> CaptureCompleted => captureCompleted;
		public IObservable<bool> CameraConnected => cameraConnected;
		/// <summary>
		/// Never emits, because this controller never asks to reconnect.
		/// </summary>
		public IObservable<Unit> ReconnectRequested => Observable.Never<Unit>();
		public IObservable<Unit> ImageCaptureRequested => imageCaptureRequested;
		public IObservable<Bitmap> ImageCaptured => imageCaptured;

		public void Initialize()
		{
			// Processors are added in this fixed order, and the optional overlay and demo text go
			// last.
			worker.AddProcessor(stillPreview);
			worker.AddProcessor(rotate);
			worker.AddProcessor(faceDetection);
			worker.AddProcessor(faceDrawing);
			worker.AddProcessor(exposureControl);
			// The overlay is added only in capture mode, and only for post-processing of captures.
			if (AppInfo.IsCapture)
			{
				overlay.Mode = ProcessorMode.CapturingPostProcess;
				worker.AddProcessor(overlay);
			}
			// In demo mode the text is stamped on both the preview and the processed captures.
			if (ProtectionStatus.DemoMode)
			{
				worker.AddProcessor(new DemoTextProcessor
				{
					Mode = ProcessorMode.Preview | ProcessorMode.CapturingPostProcess,
					Text = Resources.DemoText
				});
			}
			// Stored settings are applied after the processors have been added to the worker.
			ApplyRotationSettings();
			ApplyFaceDetectionSettings();
		}

		public void ConnectCamera(ICameraInfo cameraInfo)
		{
			// Disposing the previous camera first keeps at most one camera open.
			camera?.Dispose();
			camera = cameraFactory(cameraInfo);
			// Each camera frame is handed straight to the worker.
			camera.NewFrame += (sender, e) => worker.CameraNextFrame(e.Frame);
			camera.PlayingStarted += (sender, e) =>
			{
				worker.CameraPlayingStarted();
				previewStarted.OnNext(Unit.Default);
			};
			// cameraConnected signals true as soon as Start returns, while previewStarted follows
			// separately when the camera reports playing.
			camera.Start();
			cameraConnected.OnNext(true);
		}

		public void EnableExposureControl(bool enable)
		{
			exposureControl.IsEnabled = enable;
		}

		public void Stop()
		{
			camera?.Dispose();
			camera = null;
			// Signals false even when no camera was connected.
			cameraConnected.OnNext(false);
		}

		public bool CaptureImage(ICaptureDestination destination)
		{
			// The request is signalled even when there is no frame and false is returned.
			imageCaptureRequested.OnNext(Unit.Default);
			// GetLastFrame gives Nothing before any frame has arrived; in that case nothing is
			// saved and the result is false.
			return worker.GetLastFrame().Match(frame =>
			{
				// A new GUID name in the product's temp folder keeps captures from overwriting
				// each other.
				string file = Path.Combine(AppInfo.TempDir, Guid.NewGuid() + ".png");
				using (frame)
				{
					frame.Save(file, ImageFormat.Png);
					imageCaptured.OnNext(frame);
				}
				// The worker processes the saved file after the frame is disposed, and its result
				// reaches CaptureCompleted subscribers before CaptureImage returns.
				captureCompleted.OnNext(worker.ProcessCaptured(file, destination));
				return true;
			}, () => false);
		}

		public void ApplyFaceDetectionSettings()
		{
			// Detection and face drawing are switched on and off together by one setting.
			faceDetection.IsEnabled = faceDrawing.IsEnabled = Settings.Default.EnableFaceDetection;
			// A new image processor is created on every call.
			faceDetection.ImageProcessor = imageProcessorFactory.Create();
			faceDetection.FaceTrackingSpeed = FaceTrackingSpeed;
			faceDrawing.ShowFaceFrame = Settings.Default.ShowFaceFrame;
		}

		public void ApplyRotationSettings()
		{
			rotate.Rotation = Settings.Default.Rotation;
		}

		public void RotateLeft()
		{
			// Each rotation change is stored in settings at once.
			rotate.RotateLeft();
			SaveRotation();
		}

		public void RotateRight()
		{
			rotate.RotateRight();
			SaveRotation();
		}

		public void RotationReset()
		{
			rotate.ResetRotation();
			SaveRotation();
		}

		public void UpdateAeAf()
		{
			// The camera has no automatic exposure or focus to update.
		}

		public void Pause()
		{
			camera?.Pause(true);
		}

		public void Resume()
		{
			camera?.Pause(false);
		}

		public void ApplyBackgroundProcessingSettings()
		{
			// No background processor exists.
		}

		private void SaveRotation()
		{
			Settings.Default.Rotation = rotate.Rotation;
			Settings.Default.Save();
		}
	}
}
