/*
 * Checks rules that need no window: how command-line arguments fill CommandLineParameters, how
 * image file names are built from the date and counter, and how the size limit affects a saved
 * JPEG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Processing;
using Xunit;

namespace Mars.inPhoto.Tests
{
	public class RuleTests
	{
		[Fact]
		public void CommandLineFillsTheParameters()
		{
			var parameters = new CommandLineService<CommandLineParameters>(
				new[] { "-profile", "studio", "-capture", "twain", "-window", "Compact", "-shutdown" }).Parameters;

			Assert.Equal("studio", parameters.Profile);
			Assert.Equal("twain", parameters.Capture);
			Assert.Equal(WindowMode.Compact, parameters.Window);
			Assert.True(parameters.Shutdown);
			// An unrecognised "-window" value still leaves Capture at its default "file".
			Assert.Equal("file", new CommandLineService<CommandLineParameters>(new[] { "-window", "huge" }).Parameters.Capture);
		}

		[Fact]
		public void FileNamesHoldTheDateAsFoldersOrFlattened()
		{
			var today = DateTime.Today;
			var name = new FileNameGenerator.Params(false)
			{
				ImagePrefix = "img", UseImageCounter = true, ImageCounter = 12,
				SeparateYear = true, SeparateMonth = true, SeparateDay = true
			};

			// Counter 12 is padded to "img0012.png" and placed under year, month and day folders.
			// With FlattenDate, a single "yy-MM-dd" folder is used instead.
			Assert.Equal(Path.Combine(today.ToString("yy"), today.ToString("MM"), today.ToString("dd"), "img0012.png"),
				FileNameGenerator.GetCurrentName(ImageFormat.Png, name));
			name.FlattenDate = true;
			Assert.Equal(Path.Combine(today.ToString("yy-MM-dd"), "img0012.png"), FileNameGenerator.GetCurrentName(ImageFormat.Png, name));
		}

		[Fact]
		public void SizeLimitRaisesTheCompressionOrReportsThatTheImageCannotFit()
		{
			using var inPhoto = new InPhoto(Color.Navy, 640, 480);
			inPhoto.Remote.Set("LimitImageSize", true);
			inPhoto.Remote.Set("ImageSizeLimit", 8);

			inPhoto.Run();
			// A limit of 8 is checked as 8 × 1024 = 8192 bytes.
			Assert.InRange(new FileInfo(Path.Combine(inPhoto.Images, "Image0001.jpg")).Length, 1, 8 * 1024);

			inPhoto.Remote.Set("ImageSizeLimit", 0);
			// A limit of 0 cannot be met, so an error is reported and no second file is written.
			Assert.Contains("Error: The image does not fit the size limit", inPhoto.Run());
			Assert.Single(Directory.GetFiles(inPhoto.Images));
		}
	}
}
