using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mars.Common.Options;

namespace Mars.inPhoto.Tests
{
	/// <summary>What a user does with inPhoto's windows, done from a test's script.</summary>
	internal static class Ui
	{
		internal static T Field<T>(object owner, string name)
		{
			// Only fields declared on the runtime type itself are found; a missing name throws.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		internal static T On<T>(Form window, Func<T> action)
		{
			// Runs on the forms' thread and waits for the result.
			return (T)window.Invoke(action);
		}

		internal static void Click(Form window, string item)
		{
			On(window, () =>
			{
				Field<ToolStripItem>(window, item).PerformClick();
				return 0;
			});
		}

		/// <summary>Clicks an item that opens a modal form, and returns that form once it shows.</summary>
		internal static Form Open(Form window, string item, string form)
		{
			return Open(window, () => Field<ToolStripItem>(window, item), form);
		}

		internal static Form Open(Form window, Func<ToolStripItem> item, string form)
		{
			// Begun, not invoked: the modal form's loop would keep Invoke from returning.
			window.BeginInvoke(new Action(() => item().PerformClick()));
			return Shown(form);
		}

		/// <summary>Waits until the form has loaded and shown: Mono makes it visible before its Load.</summary>
		internal static Form Shown(string form)
		{
			var raised = typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance);
			Form shown = null;
			// Matches the form's name or its type name; null after five seconds.
			SpinWait.SpinUntil(() => (shown = Find(x => (x.Name == form || x.GetType().Name == form) && x.Visible && (bool)raised.GetValue(x))) != null, 5000);
			return shown;
		}

		/// <summary>An open form, read from another thread while the forms' thread may open or close one.</summary>
		private static Form Find(Func<Form, bool> match)
		{
			try
			{
				// The list can change while being read, which throws; null lets the caller try
				// again.
				return Application.OpenForms.Cast<Form>().FirstOrDefault(match);
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}

		/// <summary>
		/// Waits until the form is closed and its modal loop has ended (Mono runs invoked code inside that loop until
		/// a message comes): what its closing does has run when its thread answers again.
		/// </summary>
		internal static string Closed(Form form, string result)
		{
			// A modal form that is closed may only be hidden, not disposed.
			SpinWait.SpinUntil(() => form.IsDisposed || !form.Visible && !form.Modal, 5000);
			// An empty call returns only once that thread takes messages again.
			Find(x => x.Visible)?.Invoke(new Action(() => { }));
			return result;
		}

		internal static Control Page(Form options, string page)
		{
			// Throws if the form has no page of that type.
			return Field<List<IOptionPage>>(options, "pages").First(x => x.GetType().Name == page).Control;
		}

		internal static int Press(Form form, string button)
		{
			// Callers have to be on the form's thread already.
			Field<Button>(form, button).PerformClick();
			return 0;
		}

		/// <summary>Presses a button that opens an input dialog, and gives it the value.</summary>
		internal static void Input(Form form, string button, object value)
		{
			form.BeginInvoke(new Action(() => Press(form, button)));
			var dialog = Shown("InputDialog");
			On(dialog, () =>
			{
				// The input is taken to be the last control of the dialog.
				var input = dialog.Controls.OfType<Control>().Last();
				if (input is NumericUpDown number)
					number.Value = (int)value;
				else
					input.Text = (string)value;
				return Press(dialog, "btnOK");
			});
			Closed(dialog, null);
		}

		/// <summary>Presses a button that asks with a message box, answers it, and returns its text.</summary>
		internal static string Answer(Form form, string button, DialogResult answer)
		{
			// Begun, not invoked, because the message box blocks while it is open.
			form.BeginInvoke(new Action(() => Press(form, button)));
			var message = Shown("MessageBoxForm");
			return Closed(message, On(message, () =>
			{
				// Setting the result closes the message box; its text is read before it goes.
				message.DialogResult = answer;
				return Field<string>(message, "msgbox_text");
			}));
		}
		internal static void Choose(Form window, string item, string kind, Color color, string button)
		{
			var dialog = Open(window, () => Field<ToolStripMenuItem>(window, "miOverlay").DropDownItems.Cast<ToolStripItem>().First(x => x.Text == item), "OverlayOptionsForm");
			On(dialog, () =>
			{
				var list = Field<ListBox>(dialog, "itemList");
				list.SelectedItem = list.Items.Cast<object>().First(x => x.ToString() == kind);
				Field<Panel>(dialog, "panColor").BackColor = color;
				Field<Button>(dialog, button).PerformClick();
				return 0;
			});
			Closed(dialog, null);
		}

		internal static ToolStripMenuItem Item(Form window, string text)
		{
			return Field<ToolStripMenuItem>(window, "miOverlay").DropDownItems.OfType<ToolStripMenuItem>().First(x => x.Text == text);
		}

		internal static void Click(Form window, ToolStripItem item)
		{
			window.Invoke(new Action(item.PerformClick));
		}

		/// <summary>The colour that the live view paints at that fraction of the image.</summary>
		internal static Color Painted(Form window, float x, float y)
		{
			return On(window, () =>
			{
				var preview = Field<Control>(window, "pbPreview");
				var bounds = Field<Rectangle>(window, "imageBounds");
				using (var shown = new Bitmap(preview.Width, preview.Height))
				{
					preview.DrawToBitmap(shown, preview.ClientRectangle);
					// A fraction maps into the image's bounds: X 10, width 200 and x 0.5 give
					// column 110.
					return shown.GetPixel(bounds.X + (int)(x * bounds.Width), bounds.Y + (int)(y * bounds.Height));
				}
			});
		}

		/// <summary>Drags the mouse across the image at a fraction of its height, between two fractions of its width; returns the form that opens.</summary>
		internal static Form Line(Form window, float from, float to, float y, string opens = null)
		{
			Mouse(window, "OnMouseDown", from, y);
			Mouse(window, "OnMouseMove", to, y);
			// Begun, because releasing the mouse may open a modal form.
			window.BeginInvoke(new Action(() => Mouse(window, "OnMouseUp", to, y)));
			return opens == null ? null : Shown(opens);
		}

		internal static void Mouse(Form window, string method, float x, float y)
		{
			On(window, () =>
			{
				var bounds = Field<Rectangle>(window, "imageBounds");
				var e = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + (int)(x * bounds.Width), bounds.Y + (int)(y * bounds.Height), 0);
				// The protected handler is called directly, so no real mouse input is needed.
				return typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Control>(window, "pbPreview"), new object[] { e });
			});
		}
	}
}
