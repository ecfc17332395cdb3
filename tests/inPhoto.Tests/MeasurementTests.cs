/*
 * Tests of the measurement items in the live view's overlay menu: creating a calibration from a
 * dragged line, managing calibrations, the ruler and scale bar, and the line tool. Scripts open
 * dialogs with BeginInvoke and wait for them with Shown, so that a modal loop never blocks the
 * test thread. After Closed they read stored calibrations back through MainMeasurementSettings.
 * Preview colours are sampled with Painted at fractions of the image's bounds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mars.inPhoto.Core.Overlay;
using Mars.inPhoto.Core.Overlay.Rulers;
using Mars.inPhoto.Core.Profiles;
using Xunit;
using static Mars.inPhoto.Tests.Ui;

namespace Mars.inPhoto.Tests
{
	public class MeasurementTests
	{
		[Fact]
		public void NewCalibrationFromALineIsSavedSelectedAndChecked()
		{
			using var inPhoto = new InPhoto(Color.Navy, 400, 300);
			inPhoto.Remote.Drive(window =>
			{
				// Samples the top centre before and after choosing New calibration, and the test
				// expects less blue there afterwards.
				var before = Painted(window, 0.5f, 0.01f);
				Click(window, Item(window, "New calibration"));
				Thread.Sleep(300);
				var hint = Painted(window, 0.5f, 0.01f);
				// On a 400-pixel-wide image, dragging from 25% to 75% spans 200 pixels. Entered as
				// 50, this makes the full 400-pixel width read 100 units, formatted below as
				// "100µm".
				var dialog = Line(window, 0.25f, 0.75f, 0.5f, "NewCalibrationDialog");
				On(dialog, () =>
				{
					Field<TextBox>(dialog, "txtName").Text = "fifty";
					Field<NumericUpDown>(dialog, "udLength").Value = 50;
					Field<Button>(dialog, "btnOk").PerformClick();
					return 0;
				});
				// Closed waits until the dialog's closing has run, so the new calibration can be
				// read back.
				Closed(dialog, null);
				var calibration = On(window, () => new MainMeasurementSettings().LoadCalibration());
				var width = calibration.Format(calibration.PixelsToUnits(new Rectangle(0, 0, 400, 300), new SizeF(400, 0)).Width);
				// A "*" marks a checked item, so "fifty*" means the new calibration is the only
				// one listed and is selected.
				var check = On(window, () => string.Join(",", Item(window, "Set calibration").DropDownItems.Cast<ToolStripMenuItem>().Select(x => x.Text + (x.Checked ? "*" : ""))));
				return string.Join("|", hint.B < before.B, width, check);
			});

			inPhoto.Run("-window", "normal");

			Assert.Equal("True|100µm|fifty*", inPhoto.Remote.Result);
			Assert.Equal(0, inPhoto.Remote.Get("CalibrationIndex"));
		}

		[Fact]
		public void CalibrationManagerRenamesChangesPrecisionAndGraduationAndDeletes()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			// Two calibrations are stored before the window opens, so the manager lists "first"
			// and "second".
			inPhoto.Remote.Call(() =>
			{
				var settings = new MainMeasurementSettings();
				foreach (var name in new[] { "first", "second" })
				{
					var calibration = Calibration.Create();
					calibration.Name = name;
					settings.AddCalibration(calibration);
				}
				return null;
			});
			inPhoto.Remote.Drive(window =>
			{
				var manager = Open(window, () => Item(window, "Calibration manager..."), "CalibrationManagerForm");
				On(manager, () => Field<ListBox>(manager, "lstCalibrations").SelectedIndex = 1);
				// A blank name is refused, so the selection still reads "second".
				Input(manager, "btnRename", " ");
				var refused = On(manager, () => Field<ListBox>(manager, "lstCalibrations").SelectedItem.ToString());
				Input(manager, "btnRename", "renamed");
				Input(manager, "btnPrecision", 2);
				// BeginInvoke is used because the graduation dialog is modal, and a blocking
				// Invoke would not return until it closed.
				manager.BeginInvoke(new Action(() => Press(manager, "btnGraduation")));
				var graduation = Shown("GraduationDialog");
				On(graduation, () =>
				{
					Field<NumericUpDown>(graduation, "udScale").Value = 20;
					return Press(graduation, "btnOk");
				});
				Closed(graduation, null);
				var saved = On(window, () => new MainMeasurementSettings().LoadCalibration());
				var drawn = On(window, () => Drawn(window));
				// The last part checks that the live view draws with the saved calibration, whose
				// scale bar label is formatted for 20.
				var changed = string.Join(":", saved.Name, saved.Precision, saved.Graduation.Scale, drawn == saved.Name + saved.Format(20));

				// Deletes the selected, renamed calibration, leaving only "first".
				Answer(manager, "btnDelete", DialogResult.OK);
				On(manager, () => Press(manager, "btnClose"));
				Closed(manager, null);
				var left = string.Join(",", new MainMeasurementSettings().LoadCalibrations().Select(x => x.Name));
				// After the deletion, the live view is expected to draw with Calibration.Default
				// and a scale of 1, and CalibrationIndex becomes -1.
				return string.Join("|", refused, changed, left, On(window, () => Drawn(window)) == Calibration.Default.Name + Calibration.Default.Format(1));
			});

			inPhoto.Run("-window", "normal");

			Assert.Equal("second|renamed:2:20:True|first|True", inPhoto.Remote.Result);
			Assert.Equal(-1, inPhoto.Remote.Get("CalibrationIndex"));
		}

		[Fact]
		public void RulerAndScaleBarAreDrawnAndKept()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Drive(window =>
			{
				Choose(window, "Set ruler...", "Edges", Color.Yellow, "btnOK");
				Choose(window, "Set scale bar...", "Bottom right", Color.Yellow, "btnOK");
				return null;
			});
			inPhoto.Run("-window", "normal");
			// Set between runs, so the plain Run that follows saves the image with its
			// annotations.
			inPhoto.Remote.Set("ResultImageSavingOption", ResultImageSavingOption.ImageWithAnnotationsOnly);

			inPhoto.Run();

			using (var image = new Bitmap(Path.Combine(inPhoto.Images, "Image0001.jpg")))
			{
				// The ruler on the edges should put yellow within the first 20 pixels of row 2.
				Assert.Contains(Enumerable.Range(0, 20), x => IsYellow(image.GetPixel(x, 2)));
				// The scale bar at the bottom right should show yellow 20 pixels from the right
				// and 10 from the bottom.
				Assert.True(IsYellow(image.GetPixel(image.Width - 20, image.Height - 10)));
			}
		}

		[Fact]
		public void LineToolDrawsLinesWithTheirLengthUntilNone()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Drive(window =>
			{
				var tool = Item(window, "Live view tool");
				Click(window, tool.DropDownItems.Cast<ToolStripItem>().First(x => x.Text == "Line"));
				Line(window, 0.2f, 0.8f, 0.25f);
				Thread.Sleep(300);
				bool line = IsYellow(Painted(window, 0.5f, 0.25f));
				// Searches up to 20/300 of the image height below the line, just right of centre,
				// for the yellow length label.
				bool label = Enumerable.Range(1, 20).Any(y => IsYellow(Painted(window, 0.52f, 0.25f + y / 300f)));
				Click(window, tool.DropDownItems.Cast<ToolStripItem>().First(x => x.Text == "None"));
				Thread.Sleep(300);
				// After choosing "None", the centre of the line is expected to be no longer
				// yellow.
				return string.Join(",", line, label, IsYellow(Painted(window, 0.5f, 0.25f)));
			});

			inPhoto.Run("-window", "normal");

			Assert.Equal("True,True,False", inPhoto.Remote.Result);
		}

		/// <summary>The name of the calibration that the live view draws with, and its scale bar's label.</summary>
		private static string Drawn(Form window)
		{
			// The second entry of the overlay's private list is cast to the measurements
			// controller.
			var measurements = (MeasurementsOverlayController)Field<System.Collections.IList>(Field<object>(window, "overlay"), "overlays")[1];
			return measurements.Calibration.Name + measurements.Calibration.Format(measurements.Calibration.Graduation.Scale);
		}

		private static bool IsYellow(Color color)
		{
			// The loose thresholds tolerate JPEG loss and blending; pure yellow (255, 255, 0)
			// passes, and navy (0, 0, 128) does not.
			return color.R > 150 && color.G > 150 && color.B < 100;
		}
	}
}
