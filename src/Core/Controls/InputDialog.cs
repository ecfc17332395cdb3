/*
 * Modal input dialog that puts a caller-supplied control under a description label and reports
 * whether OK was pressed. The string overload wraps a TextBox and returns its text only on OK.
 */
using System.Windows.Forms;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Controls
{
	public partial class InputDialog : Form
	{
		public InputDialog()
		{
			InitializeComponent();
		}

		public static Maybe<string> ShowDialog(string title, string description, string value)
		{
			var input = new TextBox { Text = value };
			// Cancel gives Nothing, while OK gives the text, even when it is empty.
			return ShowDialog(title, description, input) ? input.Text : Maybe<string>.Nothing;
		}

		/// <summary>Shows the dialog around the given input control; true on OK.</summary>
		internal static bool ShowDialog(string title, string description, Control input)
		{
			using (var dlg = new InputDialog { Text = title })
			{
				dlg.lblDescription.Text = description;
				// Fixed position and size just below the description label.
				input.Location = new System.Drawing.Point(12, 32);
				input.Size = new System.Drawing.Size(260, 20);
				dlg.Controls.Add(input);
				input.Select();
				return dlg.ShowDialog() == DialogResult.OK;
			}
		}
	}
}
