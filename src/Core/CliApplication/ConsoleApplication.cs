/*
 * Runs the program from the command line. It applies an optional profile and connects the first
 * camera found. It then either captures one image to a named destination or shows a preview window
 * until that window closes. Errors are logged and also shown through the messaging service, and
 * once the camera is connected the controller is stopped however the run ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mars.Common.Logging;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Services;
using Mars.inPhoto.Core.UI;

namespace Mars.inPhoto.Core.Cli
{
	public class ConsoleApplication
	{
		private readonly IProfilesService profiles;
		private readonly IApplicationController controller;
		private readonly ICameraList cameras;
		private readonly IEnumerable<ICaptureDestination> destinations;
		private readonly Func<PreviewWindow> previewWindowFactory;
		private readonly IMessagingService messaging;
		private readonly IScheduler uiScheduler;

		public ConsoleApplication(
			IProfilesService profiles,
			IApplicationController controller,
			ICameraList cameras,
			IEnumerable<ICaptureDestination> destinations,
			Func<PreviewWindow> previewWindowFactory,
			IMessagingService messaging,
			IScheduler uiScheduler)
		{
			this.profiles = profiles;
			this.controller = controller;
			this.cameras = cameras;
			this.destinations = destinations;
			this.previewWindowFactory = previewWindowFactory;
			this.messaging = messaging;
			this.uiScheduler = uiScheduler;
		}

		public void Run(CommandLineParameters parameters)
		{
			if (!string.IsNullOrEmpty(parameters.Profile))
			{
				// An unknown profile ends the run before any camera is touched.
				if (!profiles.Profiles.Contains(parameters.Profile))
				{
					Report(string.Format("Profile \"{0}\" is not found.", parameters.Profile));
					return;
				}
				profiles.Apply(parameters.Profile);
			}

			// Only the first listed camera is used; if there is none, the controller is never
			// initialized.
			var camera = cameras.Get().FirstOrDefault();
			if (camera == null)
			{
				Report("No camera is found.");
				return;
			}

			// Initialize comes before ConnectCamera so the worker has its processors before any
			// frame arrives.
			controller.Initialize();
			controller.ConnectCamera(camera);
			try
			{
				// The default window mode shows no window: it captures once and returns.
				if (parameters.Window == WindowMode.Default)
				{
					CaptureOnce(parameters.Capture);
				}
				else
				{
					var window = previewWindowFactory();
					// Any other window mode opens a preview, and Compact selects the compact
					// layout.
					window.SetCompactMode(parameters.Window == WindowMode.Compact);
					Application.Run(window);
				}
			}
			finally
			{
				controller.Stop();
			}
		}

		private void CaptureOnce(string capture)
		{
			// The destination is matched by type name, ignoring case, so capture "file" selects
			// FileCaptureDestination.
			var destination = destinations.FirstOrDefault(
				x => x.GetType().Name.Equals(capture + "CaptureDestination", StringComparison.OrdinalIgnoreCase));
			if (destination == null)
			{
				Report(string.Format("Unknown capture destination: {0}", capture));
				return;
			}

			// A message loop runs on this thread while the capture runs on a pool thread; the loop
			// ends when the continuation schedules ExitThread.
			using (var context = new ApplicationContext())
			{
				Task.Run(() =>
				{
					// Blocks until the pipeline has produced its first processed frame, so the
					// capture does not start on an empty pipeline.
					controller.NextPreviewFrame.Take(1).Wait();
					// The subscription exists before CaptureImage and is disposed after it, so the
					// result emitted during the call is printed.
					using (controller.CaptureCompleted.Subscribe(result => Console.WriteLine("Capture result: {0}", result)))
						controller.CaptureImage(destination);
				}).ContinueWith(task =>
				{
					if (task.IsFaulted)
					{
						Log.Error(task.Exception.ToString());
						// Shows the message of the first exception the task raised.
						messaging.Error(task.Exception.InnerException.Message);
					}
					// ExitThread runs through the UI scheduler so the loop ends on its own thread,
					// whether or not the task failed.
					uiScheduler.Schedule(context.ExitThread);
				});
				Application.Run(context);
			}
		}

		private void Report(string message)
		{
			Log.Error(message);
			messaging.Error(message);
		}
	}
}
