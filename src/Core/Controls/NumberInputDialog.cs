/*
 * Asks for an integer within a range through a NumericUpDown in the shared dialog, giving Nothing
 * on cancel.
 */
using System.Windows.Forms;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Controls
{
	public static class NumberInputDialog
	{
		public static Maybe<int> ShowDialog(string title, string description, int minValue, int maxValue, int value)
		{
			// NumericUpDown throws if the initial value lies outside minValue to maxValue.
			var input = new NumericUpDown { Minimum = minValue, Maximum = maxValue, Value = value };
			return InputDialog.ShowDialog(title, description, input) ? (int)input.Value : Maybe<int>.Nothing;
		}
	}
}
