/*
 * Capture commands to file, TWAIN and clipboard, with enable flags for file and TWAIN and
 * observables for capturing state and completion.
 */
using System;
using System.Reactive;

namespace Mars.inPhoto.Core.UI
{
	public interface ICaptureCommandsHandler
	{
		IObservable<bool> IsCapturing { get; }
        IObservable<Unit> CaptureCompleted { get; }

		void CaptureToFile();
		bool IsCaptureToFileEnabled { get; }		
		void CaptureToTwain();
		bool IsCaptureToTwainEnabled { get; }
		void CaptureToClipboard();
	}
}
