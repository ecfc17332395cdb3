/*
 * Tests of the live view window, driven through the Ui helpers. Each test sets stored settings
 * with Remote.Set and hands Remote.Drive a script that works the window from the test thread
 * through Invoke. It then starts the program with Run and checks what the script returned, read
 * from Remote.Result, along with what was stored or saved. The first test reads the rotated
 * preview, the second captures from the menu, and the third starts a second process while the
 * window is open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mars.inPhoto.Core.Processors;
using Xunit;
using static Mars.inPhoto.Tests.Ui;

namespace Mars.inPhoto.Tests
{
	public class LiveViewTests
	{
		[Fact]
		public void LiveViewShowsTurnedFramesWithDemoTextZebraAndFaceFrame()
		{
			using var inPhoto = new InPhoto(Color.Black, 320, 240);
			// The right half is filled white and the left half keeps the new bitmap's initial
			// pixels, so the saved picture has two distinct halves.
			using (var picture = new Bitmap(320, 240))
			{
				using (var g = Graphics.FromImage(picture))
					g.FillRectangle(Brushes.White, 160, 0, 160, 240);
				picture.Save(Path.Combine(inPhoto.Folder, "camera.png"));
			}
			inPhoto.Remote.Set("Rotation", Rotation.Rotate90);
			inPhoto.Remote.Set("EnableFaceDetection", true);
			inPhoto.Remote.Drive(window =>
			{
				var menu = On(window, () => Field<Control>(window, "pbPreview").ContextMenuStrip);
				On(window, () =>
				{
					menu.Show(window, Point.Empty);
					return 0;
				});
				// Only visible items with a real height are joined, so hidden entries stay out of
				// the expected list.
				var items = On(window, () => string.Join(",", menu.Items.Cast<ToolStripItem>().Where(x => x.Visible && x.Bounds.Height > 0).Select(x => x.Text)));
				// Clicks the last entry in the submenu of the menu's second item.
				Click(window, ((ToolStripMenuItem)menu.Items[1]).DropDownItems.Cast<ToolStripItem>().Last());
				// Gives the preview time to repaint before it is copied.
				Thread.Sleep(500);
				return On(window, () =>
				{
					var preview = Field<Control>(window, "pbPreview");
					var shown = new Bitmap(preview.Width, preview.Height);
					preview.DrawToBitmap(shown, preview.ClientRectangle);
					return new object[] { shown, Field<Rectangle>(window, "imageBounds"), items };
				});
			});

			inPhoto.Run("-window", "compact");

			var result = Assert.IsType<object[]>(inPhoto.Remote.Result);
			var shown = (Bitmap)result[0];
			var bounds = (Rectangle)result[1];
			// After a 90° turn the 320 x 240 frame is 240 wide and 320 tall, so At takes
			// coordinates in the turned frame. For example, a 480-pixel-wide preview gives a scale
			// of 2, and At(200, 310) reads bounds.X + 400, bounds.Y + 620.
			float scale = bounds.Width / 240f;
			Assert.Equal(4 / 3.0, bounds.Height / (double)bounds.Width, 1);
			Color At(float x, float y) => shown.GetPixel(bounds.X + (int)(x * scale), bounds.Y + (int)(y * scale));
			Assert.Equal(Color.Blue.ToArgb(), At(200, 10).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), At(200, 310).ToArgb());
			Assert.NotEqual(Color.Blue.ToArgb(), At(120, 155).ToArgb());
			// Twelve samples in half-unit steps from x = 19 to 24.5 tolerate the face frame's edge
			// landing a pixel or two off after scaling.
			Assert.Contains(Enumerable.Range(0, 12), x => At(19 + x / 2f, 22).G > 100);
			Assert.Equal("Capture,Image,Overlay,Options...", result[2]);
		}

		[Fact]
		public void MenuCapturesAsTheCommandLineDoesAndKeepsRotations()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Set("CloseOnCapture", false);
			inPhoto.Remote.Drive(window =>
			{
				Click(window, "miRotateRight");
				Thread.Sleep(500);
				Click(window, "miCaptureToClipboard");
				Thread.Sleep(1000);
				// With CloseOnCapture off, the window must still be open after a capture, so false
				// is expected.
				return window.IsDisposed;
			});
			inPhoto.Run("-window", "normal");
			Assert.Equal(false, inPhoto.Remote.Result);
			// One right turn makes the 320 x 240 frame 240 x 320.
			Assert.Equal(new Size(240, 320), inPhoto.Remote.ClipboardImage().Size);
			Assert.Equal(Rotation.Rotate90, inPhoto.Remote.Get("Rotation"));

			inPhoto.Remote.Set("CloseOnCapture", true);
			inPhoto.Remote.Drive(window =>
			{
				Click(window, "miCaptureToFile");
				// SpinUntil returns true as soon as the window is disposed, and false if it is
				// still open after 5 s.
				return SpinWait.SpinUntil(() => window.IsDisposed, 5000);
			});
			inPhoto.Run("-window", "normal");
			Assert.Equal(true, inPhoto.Remote.Result);
			using (var image = new Bitmap(Path.Combine(inPhoto.Images, "Image0001.jpg")))
				Assert.Equal(new Size(240, 320), image.Size);
		}

		[Fact]
		public void SecondInstanceEndsWhileTheLiveViewIsOpen()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			// The script's result is the second process's text, and it must contain the
			// already-running message.
			inPhoto.Remote.Drive(window => InPhoto.RunProcess(out int exitCode));

			inPhoto.Run("-window", "normal");

			Assert.Contains("inPhoto CLI is already running. Exiting.", (string)inPhoto.Remote.Result);
		}
	}
}
