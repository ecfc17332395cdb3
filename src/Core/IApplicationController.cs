/*
 * Contract for the camera controller. It covers connecting a camera, starting, pausing and
 * stopping the preview, capturing to a destination, and rotation, face-detection, exposure and
 * background-processing settings. Changes such as new preview frames, capture results, camera
 * connection and reconnect or capture requests are published as observables.
 */
using System;
using System.Drawing;
using System.Reactive;
using Mars.inPhoto.Core.Processing;

namespace Mars.inPhoto.Core
{
	public interface IApplicationController
	{
		void ConnectCamera(ICameraInfo cameraInfo);
		string CurrentCameraID { get; }
		bool IsCameraConnected { get; }
		Size PreviewFrameSize { get; }
		void Initialize();
		void EnableExposureControl(bool enable);
		void Stop();
		bool CaptureImage(ICaptureDestination destination);
		IObservable<Bitmap> NextPreviewFrame { get; }
		IObservable<Unit> PreviewStarted { get; }
		IObservable<CaptureResult> CaptureCompleted { get; }
		IObservable<bool> CameraConnected { get; }
		IObservable<Unit> ReconnectRequested { get; }
		IObservable<Unit> ImageCaptureRequested { get; }
		IObservable<Bitmap> ImageCaptured { get; }

		void ApplyFaceDetectionSettings();
		void ApplyRotationSettings();
		void RotateLeft();
		void RotateRight();
		void RotationReset();
		void UpdateAeAf();
		void Pause();
		void Resume();
        void ApplyBackgroundProcessingSettings();
	}
}
