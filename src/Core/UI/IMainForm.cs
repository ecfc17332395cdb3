/*
 * Abstraction of the main window. It mirrors standard form members such as visibility, handle,
 * icon, text, active control, wait cursor, lifecycle and resize events, and Show, Hide and Close.
 * It also exposes the application's own layout parts: the main menu, the tray icon and tray menu,
 * and the main, right, middle and bottom panels. On top of these it adds status updates, compact
 * mode, resetting the wait cursor and locking for settings protection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mars.Common.FormState;

namespace Mars.inPhoto.Core.UI
{
	public interface IMainForm : ISaveableForm
	{
		bool Visible { get; }
		IntPtr Handle { get; }
		bool IsHandleCreated { get; }

		Icon Icon { get; set; }
		string Text { get; set; }
		Control ActiveControl { get; set; }
		bool UseWaitCursor { get; set; }

		event EventHandler Load;
		event EventHandler Shown;
		event FormClosingEventHandler FormClosing;
		event FormClosedEventHandler FormClosed;
		event EventHandler VisibleChanged;
		event EventHandler SizeChanged;

		event EventHandler ResizeBegin;
		event EventHandler Resize;
		event EventHandler ResizeEnd;

		void Show();
		void Hide();
        void Close();

        MenuStrip MainMenu { get; }
        NotifyIcon TrayIcon { get; }
        ContextMenuStrip TrayMenu { get; }
        Panel MainPanel { get; }
        Panel RightPanel { get; }
        Panel MiddlePanel { get; }
        Panel BottomPanel { get; }

		void UpdateStatus(string status);
        void SetCompactMode(bool compactModeOn);

		void ResetWaitCursor();

		// settings protection
		void SetLocked(bool locked);
	}
}
