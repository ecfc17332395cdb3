/*
 * Live preview form: it subscribes to the controller's preview frames, keeps the latest one, and
 * paints it scaled to fit and centred, with the composite overlay drawn over the same rectangle.
 * Menu clicks start captures on a worker task, rotate the image or open the options. Mouse events
 * go to an interaction controller, which in capture builds edits annotations. The image rectangle
 * computed while painting is shared with the measurements controller through a lambda, so that
 * controller reads the last painted bounds. Closing the form ends the frame subscription and
 * detaches the overlay from the processor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mars.Common;
using Mars.Common.Controls;
using Mars.Common.Logging;
using Mars.inPhoto.Core.CaptureDestinations;
using Mars.inPhoto.Core.Options;
using Mars.inPhoto.Core.Overlay;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Processors;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.UI
{
	/// <summary>The live view: the camera's frames scaled to fit, with the overlays over them.</summary>
	[ServiceMeta(RegisterSelf = true)]
	public partial class PreviewWindow : Form, IPreviewWindow
	{
		private readonly IApplicationController controller;
		private readonly Func<IOptionsService> optionsServiceFactory;
		private readonly OverlayProcessor overlayProcessor;
		private readonly BehaviorSubject<bool> isVisible = new BehaviorSubject<bool>(false);
		private readonly CompositeOverlay overlay;
		private readonly IInteractionController interaction;
		/// <summary>
		/// Subscription to preview frames, disposed when the form closes.
		/// </summary>
		private readonly IDisposable frames;
		/// <summary>
		/// Latest frame; the form owns it and disposes the previous one when a new one arrives.
		/// </summary>
		private Bitmap frame;
		/// <summary>
		/// Last painted image rectangle in client coordinates; it stays empty until the first paint
		/// with a frame.
		/// </summary>
		private Rectangle imageBounds;

		public PreviewWindow(
			IApplicationController controller,
			FileCaptureDestination fileDestination,
			ClipboardCaptureDestination clipboardDestination,
			TwainCaptureDestination twainDestination,
			Func<IOptionsService> optionsServiceFactory,
			Lazy<IProfilesService> profilesService,
			OverlayProcessor overlayProcessor)
		{
			InitializeComponent();
			Text = AppInfo.ProductName;
			this.controller = controller;
			this.optionsServiceFactory = optionsServiceFactory;
			this.overlayProcessor = overlayProcessor;

			miCaptureToFile.Click += (s, e) => CaptureTo(fileDestination);
			miCaptureToClipboard.Click += (s, e) => CaptureTo(clipboardDestination);
			miCaptureToTwain.Click += (s, e) => CaptureTo(twainDestination);

			// Capture builds get the measurements overlay and its annotation controller; other
			// builds get controllers that do nothing.
			var measurements = AppInfo.IsCapture
				? new MainMeasurementsOverlayController(() => imageBounds, profilesService)
				: new NoMeasurementsOverlayController();
			interaction = AppInfo.IsCapture ? measurements.AnnotationsController : (IInteractionController)new NoInteractionController();
			overlay = new CompositeOverlay(new OverlayController(), measurements);
			// The Overlay menu lists the overlay items, then a separator, then the measurement
			// items.
			var overlayItems = overlay.MenuItems.Concat(new[] { new MenuItemSeparator() }).Concat(measurements.MainMenuItems);
			miOverlay.DropDownItems.AddRange(overlayItems.Select(x => x.Item).ToArray());

			measurements.Changed += (s, e) => pbPreview.Invalidate();
			interaction.Refresh += pbPreview.Invalidate;
			interaction.SetCursor += cursor => pbPreview.Cursor = cursor;
			pbPreview.MouseDown += (s, e) => interaction.OnMouseDown(e);
			pbPreview.MouseMove += (s, e) => interaction.OnMouseMove(e);
			pbPreview.MouseUp += (s, e) => interaction.OnMouseUp(e);

			// Cleared again in OnFormClosed.
			overlayProcessor.Overlay = overlay;
			// Subscribed last, so frames arrive only after every handler and the overlay are in
			// place.
			frames = controller.NextPreviewFrame.Subscribe(ShowImage);
		}

		public IObservable<bool> IsVisible
		{
			get { return isVisible; }
		}

		public void SetVisible(bool visible)
		{
			Visible = visible;
		}

		public void ShowImage(Bitmap newFrame)
		{
			try
			{
				// BeginInvoke moves the swap and repaint onto the UI thread, where painting reads
				// frame.
				BeginInvoke(new Action(() =>
				{
					frame?.Dispose();
					frame = newFrame;
					pbPreview.Invalidate();
				}));
			}
			catch (InvalidOperationException)
			{
				// BeginInvoke throws this when the window has no handle, for example after it is
				// closed. No one else takes the frame then, so it is disposed here.
				newFrame.Dispose();
			}
		}

		/// <summary>In compact mode the menu bar is hidden and the same menu opens on right-click.</summary>
		public void SetCompactMode(bool compact)
		{
			// Only switching compact mode on does anything; false leaves the menu as it is.
			if (!compact)
				return;
			// Mono draws no items moved from a MenuStrip: new items share the submenus and forward the clicks.
			var menu = new ContextMenuStrip();
			foreach (ToolStripMenuItem item in menuStrip.Items)
			{
				var copy = new ToolStripMenuItem(item.Text);
				if (item.HasDropDownItems)
					copy.DropDown = item.DropDown;
				else
					copy.Click += (s, e) => item.PerformClick();
				menu.Items.Add(copy);
			}
			// The hidden strip keeps its items, so PerformClick still reaches their handlers.
			menuStrip.Visible = false;
			pbPreview.ContextMenuStrip = menu;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Pushes every visibility change to IsVisible subscribers; the subject starts at
			// false.
			isVisible.OnNext(Visible);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			frames.Dispose();
			overlayProcessor.Overlay = null;
			base.OnFormClosed(e);
		}

		private void CaptureTo(ICaptureDestination destination)
		{
			// The capture runs off the UI thread, closing is sent back through BeginInvoke, and
			// any exception is only logged.
			Task.Run(() =>
			{
				try
				{
					// Closes only when the capture reports success and CloseOnCapture is set.
					if (controller.CaptureImage(destination) && Settings.Default.CloseOnCapture)
						BeginInvoke(new Action(Close));
				}
				catch (Exception ex)
				{
					Log.ErrorFormat("Capture failed: {0}", ex);
				}
			});
		}

		private void PreviewPaint(object sender, PaintEventArgs e)
		{
			if (frame == null)
				return;
			var area = pbPreview.ClientRectangle;
			// Fits by the smaller ratio: an 800 x 600 frame in a 400 x 400 area gives min(0.5,
			// 0.667) = 0.5 and a size of 400 x 300.
			float scale = Math.Min((float)area.Width / frame.Width, (float)area.Height / frame.Height);
			var size = new Size((int)(frame.Width * scale), (int)(frame.Height * scale));
			// Centres the image: in the same example the offset is ((400-400)/2, (400-300)/2) =
			// (0, 50).
			imageBounds = new Rectangle(new Point((area.Width - size.Width) / 2, (area.Height - size.Height) / 2), size);
			e.Graphics.DrawImage(frame, imageBounds);
			// The overlay gets the same rectangle, so it lines up with the drawn image.
			overlay.DrawOverlay(e.Graphics, imageBounds);
		}

		private void RotateLeftClick(object sender, EventArgs e)
		{
			controller.RotateLeft();
		}

		private void RotateRightClick(object sender, EventArgs e)
		{
			controller.RotateRight();
		}

		private void ResetRotationClick(object sender, EventArgs e)
		{
			controller.RotationReset();
		}

		private void ExposureControlClick(object sender, EventArgs e)
		{
			controller.EnableExposureControl(miExposureControl.Checked);
		}

		private void OptionsClick(object sender, EventArgs e)
		{
			optionsServiceFactory().Show();
			// Runs after Show returns, so changed rotation and face-detection settings take
			// effect.
			controller.ApplyRotationSettings();
			controller.ApplyFaceDetectionSettings();
		}
	}
}
