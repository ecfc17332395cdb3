/*
 * Members an options page exposes: caption, control, index, settings load, save and reset, and two
 * texts.
 */
using System.Windows.Forms;

namespace Mars.Common.Options
{
	public interface IOptionPage
	{
		string Caption { get; }
		Control Control { get; }
		int Index { get; }
		void LoadFromSettings();
		void SaveToSettings();
		void Reset();
		string ErrorText { get; }
		string ApplyAfterRestartText { get; }
	}
}
