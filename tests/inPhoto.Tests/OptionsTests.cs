/*
 * Tests of the Options dialog: its tabs, OK, Cancel and Reset, a file prefix that is not valid,
 * the language list and the processing switches. Scripts open the form from miOptions, reach each
 * page's control by the page's type name, change values on the form's thread, and answer message
 * boxes with Answer. Stored settings and the files later captures write show whether a choice was
 * kept. Some steps give Remote.Drive the form name "OptionsForm", so that the script works the
 * options form a plain Run shows instead of the main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mars.Common.Options;
using Mars.inPhoto.Core.Options;
using Xunit;
using static Mars.inPhoto.Tests.Ui;

namespace Mars.inPhoto.Tests
{
	public class OptionsTests
	{
		[Fact]
		public void OkSavesCancelSavesNothingAndResetAsksFirst()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Drive(window =>
			{
				var options = Open(window, "miOptions", "OptionsForm");
				var file = Page(options, "FileOptionsPage");
				// Tab titles are expected in the order General, File, Processing, Language.
				var tabs = On(options, () => string.Join(",", Field<TabControl>(options, "tabControl").TabPages.Cast<TabPage>().Select(x => x.Text)));
				On(options, () =>
				{
					Field<TextBox>(file, "txtPrefix").Text = "renamed";
					// Format index 3 is chosen here, and the test expects the later capture to be
					// written as "renamed0001.png".
					Field<ComboBox>(file, "cbFormat").SelectedIndex = 3;
					return Press(options, "btnOK");
				});
				Closed(options, null);

				options = Open(window, "miOptions", "OptionsForm");
				file = Page(options, "FileOptionsPage");
				On(options, () => Field<TextBox>(file, "txtPrefix").Text = "cancelled");
				// Reset, confirmed with OK, restores the prefix to "Image". Cancel then discards
				// both changes, so the stored prefix stays "renamed".
				Answer(options, "btnReset", DialogResult.OK);
				var reset = On(options, () => Field<TextBox>(file, "txtPrefix").Text);
				On(options, () => Press(options, "btnCancel"));
				Closed(options, null);

				Click(window, "miCaptureToFile");
				SpinWait.SpinUntil(() => window.IsDisposed, 5000);
				return tabs + "|" + reset;
			});

			inPhoto.Run("-window", "normal");

			Assert.Equal("General,File,Processing,Language|Image", inPhoto.Remote.Result);
			Assert.Equal("renamed", inPhoto.Remote.Get("ImagePrefix"));
			Assert.True(File.Exists(Path.Combine(inPhoto.Images, "renamed0001.png")));
		}

		[Fact]
		public void InvalidEntryTurnsOkOffAndACaptureAsksForTheFilePageUntilFixedOrCancelled()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Drive(window =>
			{
				var options = Open(window, "miOptions", "OptionsForm");
				var file = Page(options, "FileOptionsPage");
				var ok = Field<Button>(options, "btnOK");
				// Wrapping the result in Closed makes the script wait for the dialog to close
				// before returning.
				return Closed(options, On(options, () =>
				{
					// The slash must turn OK off; a valid name turns it back on.
					Field<TextBox>(file, "txtPrefix").Text = "a/b";
					bool prefix = ok.Enabled;
					Field<TextBox>(file, "txtPrefix").Text = "valid";
					bool valid = ok.Enabled;
					Field<CheckBox>(Page(options, "ProcessingOptionsPage"), "cbEnableFaceDetection").Checked = true;
					Press(options, "btnOK");
					return string.Join(",", prefix, valid);
				}));
			});
			inPhoto.Run("-window", "normal");
			Assert.Equal("False,True", inPhoto.Remote.Result);
			Assert.Equal("valid", inPhoto.Remote.Get("ImagePrefix"));
			Assert.Equal(true, inPhoto.Remote.Get("EnableFaceDetection"));

			// The bad prefix is stored directly, bypassing the dialog's check.
			inPhoto.Remote.Set("ImagePrefix", "a/b");
			// The expected "1,False0" means one page is shown, OK is off, and Press returned 0.
			// Cancelling leaves no image folder behind.
			inPhoto.Remote.Drive(options => On(options, () => Field<List<IOptionPage>>(options, "pages").Count + "," + Field<Button>(options, "btnOK").Enabled + Press(options, "btnCancel")), "OptionsForm");
			inPhoto.Run();
			Assert.Equal("1,False0", inPhoto.Remote.Result);
			Assert.False(Directory.Exists(inPhoto.Images));

			inPhoto.Remote.Drive(window =>
			{
				var service = On(window, () => Field<Func<IOptionsService>>(window, "optionsServiceFactory")());
				string shown = null;
				// Show is called twice on the window's thread through BeginInvoke, because each
				// call blocks while its form is modal. Both calls are expected to return False.
				window.BeginInvoke(new Action(() => shown = service.Show() + "," + service.Show()));
				var first = Shown("OptionsForm");
				On(first, () => Press(first, "btnCancel"));
				Closed(first, null);
				var second = Shown("OptionsForm");
				// Pressing OK on the second form should bring up a message that names the bad
				// prefix. The message is answered, and the form is then cancelled.
				string warning = Answer(second, "btnOK", DialogResult.OK);
				On(second, () => Press(second, "btnCancel"));
				return Closed(second, warning) + "|" + shown;
			});
			inPhoto.Run("-window", "normal");
			Assert.Equal("The name prefix \"a/b\" holds characters that a file name cannot hold.|False,False", inPhoto.Remote.Result);

			inPhoto.Remote.Drive(options => On(options, () =>
			{
				// With a valid prefix the capture goes ahead, writing "fixed0001.jpg".
				Field<TextBox>(Page(options, "FileOptionsPage"), "txtPrefix").Text = "fixed";
				return Press(options, "btnOK");
			}), "OptionsForm");
			inPhoto.Run();
			Assert.True(File.Exists(Path.Combine(inPhoto.Images, "fixed0001.jpg")));
		}

		[Fact]
		public void LanguagePageListsTheLanguagesAndNotesThatAChangeAppliesAfterARestart()
		{
			// An empty satellite resource file in a "de" folder next to the test binaries makes
			// the page list Deutsch. The finally block removes the folder again.
			string german = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "de");
			Directory.CreateDirectory(german);
			File.WriteAllText(Path.Combine(german, "inPhoto.resources.dll"), "");
			try
			{
				using var inPhoto = new InPhoto(Color.Navy);
				inPhoto.Remote.Drive(window =>
				{
					var options = Open(window, "miOptions", "OptionsForm");
					var list = Field<ListBox>(Page(options, "LanguageOptionsPage"), "listLanguages");
					var listed = On(options, () => string.Join(",", list.Items.Cast<object>()) + ":" + list.SelectedItem);
					// Index 1 is Deutsch. Confirming with OK stores "de" and shows the restart
					// note.
					On(options, () => list.SelectedIndex = 1);
					return Closed(options, listed + "|" + Answer(options, "btnOK", DialogResult.OK));
				});

				inPhoto.Run("-window", "normal");

				Assert.Equal("English,Deutsch:English|The language changes when the program starts again.", inPhoto.Remote.Result);
				Assert.Equal("de", inPhoto.Remote.Get("Language"));
			}
			finally
			{
				Directory.Delete(german, true);
			}
		}

		[Fact]
		public void ProcessingPageTurnsOnTheImageProcessingAndTheFaceFrame()
		{
			using var inPhoto = new InPhoto(Color.Navy);
			inPhoto.Remote.Drive(window =>
			{
				var options = Open(window, "miOptions", "OptionsForm");
				var page = Page(options, "ProcessingOptionsPage");
				On(options, () =>
				{
					Field<CheckBox>(page, "cbEnableImageProcessing").Checked = true;
					Field<CheckBox>(page, "cbEnableFaceDetection").Checked = true;
					return Press(options, "btnOK");
				});
				Closed(options, null);
				// Gives the live view time to process frames with the new switches.
				Thread.Sleep(1000);
				// Pixel (20, 22) of the window's current frame should be the face frame's yellow.
				var faceFrame = On(window, () => Field<Bitmap>(window, "frame").GetPixel(20, 22));
				Click(window, "miCaptureToFile");
				SpinWait.SpinUntil(() => window.IsDisposed, 5000);
				return faceFrame.ToArgb() == Color.Yellow.ToArgb();
			});
			// The captured log output must show that image processing ran.
			string logged = InPhoto.Logged(() => inPhoto.Run("-window", "normal"));

			Assert.Equal(true, inPhoto.Remote.Result);
			Assert.Contains("IDImageProcessing:", logged);
		}
	}
}
