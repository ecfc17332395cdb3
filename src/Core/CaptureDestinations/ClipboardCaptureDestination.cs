/*
 * Copies a finished capture to the Windows clipboard, choosing the original preview, the annotated
 * extra image or both, according to the saved result-image option. Receive picks the branch, and
 * each branch ends in SendToClipboard, which hands Clipboard.SetImage to the injected scheduler.
 * For the both option the original goes to the clipboard first. The annotated image follows only
 * if a cancellable info message returns true, and since the clipboard holds one image it then
 * replaces the original.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mars.Common;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Concurrency;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;

using System.Reactive.Concurrency;

namespace Mars.inPhoto.Core.CaptureDestinations
{
	public class ClipboardCaptureDestination : ICaptureDestination, IService
	{
	    private readonly IScheduler scheduler;
	    private readonly IMessagingService messaging;

		public ClipboardCaptureDestination(IScheduler scheduler, IMessagingService messaging)
		{
		    this.scheduler = scheduler;
		    this.messaging = messaging;
		}

		/// <summary>
		/// The setting is read on every call, so a changed option applies to the next capture
		/// without rebuilding this object.
		/// </summary>
		public void Receive(ProcessorContext context)
		{
			switch (Settings.Default.ResultImageSavingOption)
			{
				case ResultImageSavingOption.OriginalImageOnly:
					SendOriginalImageToClipboard(context);
					break;
				case ResultImageSavingOption.ImageWithAnnotationsOnly:
					SendImageWithAnnotationsToClipboard(context);
					break;
				case ResultImageSavingOption.SaveBoth:
					SendOriginalImageToClipboard(context);
					// The message goes out after the original is on the clipboard and before the
					// annotated image is sent.
					if (messaging.Info(Resources.ClipboardCaptureDestination_PasteOriginalImage, true))
					{
						SendImageWithAnnotationsToClipboard(context);
					}
					break;
				// Any option value outside the three known ones throws, and nothing is copied.
				default:
                    throw new ArgumentOutOfRangeException();
			}
		}

	    /// <summary>
	    /// Every clipboard write in this class funnels through here, so it always goes through the
	    /// injected scheduler and never runs directly on the calling thread.
	    /// </summary>
	    public void SendToClipboard(Image image)
	    {
	        scheduler.ScheduleAndWait(() => Clipboard.SetImage(image));
	    }

		private void SendOriginalImageToClipboard(ProcessorContext c)
		{
			SendToClipboard(c.Preview);
		}

	    private void SendImageWithAnnotationsToClipboard(ProcessorContext c)
		{
			// Extra is wrapped with ToMaybe and used through Do, so the annotated image is sent
			// only when the context provides one.
			c.Extra.ToMaybe().Do(SendToClipboard);
		}
	}
}
