/*
 * End-to-end capture tests: apart from the first, each test starts inPhoto through the InPhoto
 * helper, whose camera stub shows a plain navy picture file. The test writes settings in inPhoto's
 * own application domain through Remote, runs the program with command-line arguments, and then
 * checks the console output, the saved settings and the image files. The first test instead starts
 * a separate mono process without the camera image variable. Disposing each InPhoto unloads its
 * domain and deletes its folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Mars.Common;
using Mars.inPhoto.Core.Messaging;
using Mars.inPhoto.Core.Processors;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;
using Xunit;

namespace Mars.inPhoto.Tests
{
	public class CaptureTests
	{
		[Fact]
		public void StartLogsRunsTheLicenceCheckAndEnds()
		{
			string output = null;
			int exitCode = -1;
			// Logged returns only the log text appended while the process ran, so lines left by
			// earlier runs can't satisfy these asserts.
			string logged = InPhoto.Logged(() => output = InPhoto.RunProcess(out exitCode));

			Assert.Equal(0, exitCode);
			// The Guardant stub refuses every licence, so the run is expected to report an
			// unregistered copy.
			Assert.Contains("Application copy is unregistered.", output);
			Assert.Contains("INFO Started", logged);
			Assert.Contains("Localizations found: English", logged);
		}

		[Fact]
		public void CaptureToFileSavesThePictureWithDemoTextAndRunsThePostProcessTools()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Set("ImagePrefix", "shot");
			inPhoto.Remote.Set("ImageCounter", 7);
			inPhoto.Remote.Set("DestinationFormat", 3);
			string copies = Directory.CreateDirectory(Path.Combine(inPhoto.Folder, "copies")).FullName;
			// The tool runs /bin/cp with -t copies on the saved file as a post-process step, so a
			// copy should appear in that folder.
			inPhoto.Remote.Set("ExternalTools", "[{\"Name\":\"copy\",\"Path\":\"/bin/cp\",\"Arguments\":\"-t " + copies + "\",\"PostProcess\":true}]");

			string output = inPhoto.Run();

			// Prefix shot and counter 7 are expected to give shot0007.png, with the counter
			// advanced to 8 after the capture.
			string file = Path.Combine(inPhoto.Images, "shot0007.png");
			Assert.Contains("Capture result: Success", output);
			Assert.Equal(8, inPhoto.Remote.Get("ImageCounter"));
			using (var image = new Bitmap(file))
			{
				Assert.Equal(new Size(320, 240), image.Size);
				Assert.True(IsNavy(image.GetPixel(2, 2)));
				// The corner pixel stays navy, but at least one pixel along row 120 must differ,
				// which shows that the demo text was drawn over the picture.
				Assert.Contains(Enumerable.Range(0, 320), x => !IsNavy(image.GetPixel(x, 120)));
			}
			// The copy may finish after the program returns, so the test polls for up to 5
			// seconds.
			Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(copies, "shot0007.png")), 5000));
		}
	

		[Fact]
		public void ProfileIsAppliedBeforeTheCaptureAndAnUnknownOneIsReported()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Set("ImagePrefix", "profiled");
			// The profile is created while the prefix is profiled, and the prefix is changed only
			// afterwards.
			inPhoto.Remote.CreateProfile("studio");
			inPhoto.Remote.Set("ImagePrefix", "plain");

			inPhoto.Run("-profile", "studio");
			Assert.Equal("studio", inPhoto.Remote.Get("Profile"));
			Assert.True(File.Exists(Path.Combine(inPhoto.Images, "profiled0001.jpg")));

			inPhoto.Remote.Set("ImagePrefix", "plain");
			inPhoto.Run();
			// Even with the prefix set back to plain, a run without -profile is expected to keep
			// using the selected studio profile, and its counter goes on to 2.
			Assert.True(File.Exists(Path.Combine(inPhoto.Images, "profiled0002.jpg")));

			string output = inPhoto.Run("-profile", "missing");
			Assert.Contains("Profile \"missing\" is not found.", output);
			// An unknown profile is expected to stop the capture, so the folder still holds only
			// the two earlier files.
			Assert.Equal(2, Directory.GetFiles(inPhoto.Images).Length);
		}

		[Fact]
		public void SecondInstanceEndsWhenACliIsRunning()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			// The test listens as a running CLI would, so the separate process is expected to exit
			// before capturing; the finally block stops the listener whatever the outcome.
			inPhoto.Remote.Listen(true);
			try
			{
				string output = InPhoto.RunProcess(out int exitCode);

				Assert.Contains("inPhoto CLI is already running. Exiting.", output);
				Assert.DoesNotContain("Capture result", output);
			}
			finally
			{
				inPhoto.Remote.Listen(false);
			}
		}

		[Fact]
		public void CaptureIsRotatedAndPassesThroughTheImageProcessing()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Set("Rotation", Rotation.Rotate90);
			inPhoto.Remote.Set("EnableImageProcessing", true);
			inPhoto.Remote.Set("ProcessingWindowMode", 1);

			Assert.Contains("Capture result: Success", inPhoto.Run());
			using (var image = new Bitmap(Path.Combine(inPhoto.Images, "Image0001.jpg")))
				Assert.Equal(new Size(240, 320), image.Size);
		}

		[Fact]
		public void FolderThatCannotBeCreatedIsReported()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			// camera.png is a file, so no folder can be created beneath it.
			inPhoto.Remote.Set("ImageFolder", Path.Combine(inPhoto.Folder, "camera.png", "images"));

			Assert.Contains("Error: Cannot create the folder", inPhoto.Run());
		}

		private static bool IsNavy(Color color)
		{
			// Navy is red 0, green 0, blue 128; a tolerance below 8 per channel lets blue 124
			// still count.
			return color.R < 8 && color.G < 8 && Math.Abs(color.B - 128) < 8;
		}
	}
}
