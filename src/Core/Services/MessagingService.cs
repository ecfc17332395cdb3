/*
 * Shows messages and input prompts either as dialogs run through the UI scheduler or, when the
 * application has no open form, on the console. Each dialog's result is read back from the
 * scheduled call and mapped to a bool or a Maybe. Without a form, questions answer false and input
 * prompts return Nothing.
 */
using System;
using System.Reactive.Concurrency;
using System.Windows.Forms;
using Mars.Common;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Concurrency;

namespace Mars.inPhoto.Core.Services
{
	public class MessagingService : IMessagingService
	{
		private readonly IScheduler uiScheduler;

		public MessagingService(IScheduler uiScheduler)
		{
			this.uiScheduler = uiScheduler;
		}

		public bool Info(string message, bool cancellable = false)
		{
			if (!HasWindow)
			{
				Console.WriteLine(message);
				// On the console, a cancellable message waits for a line, and end of input
				// (ReadLine returning null) counts as cancel.
				return !cancellable || Console.ReadLine() != null;
			}
			var buttons = cancellable ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
			// Only OK gives true; Cancel or closing the box gives false.
			return Show(message, buttons, MessageBoxIcon.Information) == DialogResult.OK;
		}

		public void Error(string message)
		{
			Notify("Error: ", message, MessageBoxIcon.Error);
		}

		public void Warn(string message)
		{
			Notify("Warning: ", message, MessageBoxIcon.Warning);
		}

		public void Exclamation(string message)
		{
			Notify(string.Empty, message, MessageBoxIcon.Exclamation);
		}

		public bool QuestionDialog(string message)
		{
			return Ask(message, MessageBoxIcon.Question);
		}

		public bool ErrorDialog(string message)
		{
			return Ask(message, MessageBoxIcon.Error);
		}

		public bool WarnDialog(string message)
		{
			return Ask(message, MessageBoxIcon.Warning);
		}

		public Maybe<string> InputDialog(string title, string description)
		{
			return HasWindow
				? uiScheduler.ScheduleAndWait(() => Controls.InputDialog.ShowDialog(title, description, string.Empty)).Ok
				: Maybe<string>.Nothing;
		}

		public Maybe<int> NumberInputDialog(string title, string description, int minValue, int maxValue, int value)
		{
			return HasWindow
				? uiScheduler.ScheduleAndWait(() => Controls.NumberInputDialog.ShowDialog(title, description, minValue, maxValue, value)).Ok
				: Maybe<int>.Nothing;
		}

		private static bool HasWindow
		{
			// Counts any open form, not just one window, and this test decides between dialog and
			// console on every call.
			get { return Application.OpenForms.Count > 0; }
		}

		private void Notify(string prefix, string message, MessageBoxIcon icon)
		{
			if (HasWindow)
				Show(message, MessageBoxButtons.OK, icon);
			else
				Console.WriteLine(prefix + message);
		}

		private bool Ask(string message, MessageBoxIcon icon)
		{
			if (HasWindow)
				return Show(message, MessageBoxButtons.YesNo, icon) == DialogResult.Yes;
			Console.WriteLine(message);
			// The console path never reads an answer, so every question is answered no.
			return false;
		}

		private DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Every message box has the product name as its title.
			return uiScheduler.ScheduleAndWait(() => MessageBox.Show(message, AppInfo.ProductName, buttons, icon)).Ok;
		}
	}
}
