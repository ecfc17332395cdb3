/*
 * Tests of the clipboard, TWAIN and file destinations and of which image each receives under
 * ResultImageSavingOption. Annotated draws a red grid over the navy picture, and HasGrid tells the
 * annotated image apart from the original by looking for red pixels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mars.inPhoto.Core.Profiles;
using Xunit;

namespace Mars.inPhoto.Tests
{
	public class DestinationTests
	{
		[Fact]
		public void ClipboardHoldsTheOriginalOrTheImageWithAnnotations()
		{
			using var inPhoto = Annotated();
			inPhoto.Run("-capture", "clipboard");
			// Under the default saving option the clipboard gets the original image, so no grid is
			// found.
			Assert.False(HasGrid(inPhoto.Remote.ClipboardImage()));

			inPhoto.Remote.Set("ResultImageSavingOption", ResultImageSavingOption.ImageWithAnnotationsOnly);
			inPhoto.Run("-capture", "clipboard");
			Assert.True(HasGrid(inPhoto.Remote.ClipboardImage()));

			inPhoto.Remote.Set("ResultImageSavingOption", ResultImageSavingOption.SaveBoth);
			inPhoto.Remote.Input("");
			Assert.Contains("The original image is in the clipboard.", inPhoto.Run("-capture", "clipboard"));
			Assert.False(HasGrid(inPhoto.Remote.ClipboardImage()));
			// With an empty console input the prompt reads no line and the original stays in the
			// clipboard; a newline counts as a pressed Enter, so the image with annotations
			// replaces it.
			inPhoto.Remote.Input(Environment.NewLine);
			inPhoto.Run("-capture", "clipboard");
			Assert.True(HasGrid(inPhoto.Remote.ClipboardImage()));
		}

		[Fact]
		public void TwainReceivesTheImageFileAndThenClose()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			using var twain = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)) { Client = { ReceiveTimeout = 10000 } };
			// Port 0 takes a free loopback port, which becomes TwainPort; the 10-second
			// ReceiveTimeout makes Receive throw instead of hanging.
			inPhoto.Remote.Set("TwainPort", ((IPEndPoint)twain.Client.LocalEndPoint).Port);
			// The start time is set one second back, so a file written within the same second
			// still counts as newer.
			var started = DateTime.Now.AddSeconds(-1);

			inPhoto.Run("-capture", "twain");

			var remote = new IPEndPoint(IPAddress.Any, 0);
			Assert.Equal("transfer", Encoding.ASCII.GetString(twain.Receive(ref remote)));
			Assert.Equal("close", Encoding.ASCII.GetString(twain.Receive(ref remote)));
			Assert.True(File.GetLastWriteTime(Path.Combine(Path.GetTempPath(), "inPhoto", "twain.png")) > started);
		}

		[Fact]
		public void FileGetsTheImageWithAnnotationsOrBothImages()
		{
			using var inPhoto = Annotated();
			string copies = Directory.CreateDirectory(Path.Combine(inPhoto.Folder, "copies")).FullName;
			inPhoto.Remote.Set("ExternalTools", "[{\"Path\":\"/bin/cp\",\"Arguments\":\"-t " + copies + "\",\"PostProcess\":true}]");
			inPhoto.Remote.Set("ResultImageSavingOption", ResultImageSavingOption.ImageWithAnnotationsOnly);
			inPhoto.Run();
			Assert.True(HasGrid(Image.FromFile(Path.Combine(inPhoto.Images, "Image0001.jpg"))));

			inPhoto.Remote.Set("ResultImageSavingOption", ResultImageSavingOption.SaveBoth);
			inPhoto.Run();
			Assert.False(HasGrid(Image.FromFile(Path.Combine(inPhoto.Images, "Image0002.jpg"))));
			Assert.True(HasGrid(Image.FromFile(Path.Combine(inPhoto.Images, "Image0002-resulted.bmp"))));
			Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(copies, "Image0002-resulted.bmp")), 5000));
			// Under SaveBoth the original is written as Image0002.jpg and the annotated image as
			// Image0002-resulted.bmp, and the tool copies both; the test waits for the copy of the
			// bmp, then checks for the jpg.
			Assert.True(File.Exists(Path.Combine(copies, "Image0002.jpg")));
		}

		private static InPhoto Annotated()
		{
			var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Set("Grid", 1);
			inPhoto.Remote.Set("GridColor", Color.Red);
			return inPhoto;
		}

		private static bool HasGrid(Image image)
		{
			using (var bitmap = new Bitmap(image))
				return Enumerable.Range(bitmap.Width / 3 - 2, 5).Any(x => bitmap.GetPixel(x, 10).R > bitmap.GetPixel(x, 10).B);
		}
	}
}
