/*
 * Checks that a grid and crosshair chosen in the live view are kept and drawn on images saved with
 * annotations. A plain run first saves an image without them, then a window run chooses them, and
 * a final plain run saves an image that shows both.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mars.inPhoto.Core.Profiles;
using Xunit;
using static Mars.inPhoto.Tests.Ui;

namespace Mars.inPhoto.Tests
{
	public class OverlayTests
	{
		[Fact]
		public void GridAndCrossHairChosenInTheLiveViewAreKeptAndDrawnOnTheImageWithAnnotations()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Set("ResultImageSavingOption", ResultImageSavingOption.ImageWithAnnotationsOnly);
			inPhoto.Run();
			Assert.Equal("no grid, no cross", Lines(Path.Combine(inPhoto.Images, "Image0001.jpg")));

			inPhoto.Remote.Drive(window =>
			{
				Choose(window, "Set grid...", "3 x 3", Color.Red, "btnOK");
				Choose(window, "Set crosshair...", "Cross", Color.Lime, "btnOK");
				// A choice ended with Cancel must leave the 3 x 3 red grid in place, as the next
				// two asserts check.
				Choose(window, "Set grid...", "4 x 4", Color.Yellow, "btnCancel");
				return null;
			});
			inPhoto.Run("-window", "normal");
			Assert.Equal(1, inPhoto.Remote.Get("Grid"));
			Assert.Equal(Color.Red.ToArgb(), ((Color)inPhoto.Remote.Get("GridColor")).ToArgb());

			inPhoto.Run();
			Assert.Equal("grid, cross", Lines(Path.Combine(inPhoto.Images, "Image0002.jpg")));
		}

		/// <summary>Whether the 3 x 3 grid's first line (red) and the cross's vertical line (green) are drawn.</summary>
		private static string Lines(string file)
		{
			using (var image = new Bitmap(file))
			{
				// Five columns around a third of the width are sampled at row 10. On the navy
				// background, red outweighs blue only on a grid line; the cross test below
				// compares green with blue around the centre in the same way.
				bool grid = Enumerable.Range(image.Width / 3 - 2, 5).Any(x => image.GetPixel(x, 10).R > image.GetPixel(x, 10).B);
				bool cross = Enumerable.Range(image.Width / 2 - 2, 5).Any(x => image.GetPixel(x, 10).G > image.GetPixel(x, 10).B);
				return (grid ? "grid" : "no grid") + ", " + (cross ? "cross" : "no cross");
			}
		}
	}
}
