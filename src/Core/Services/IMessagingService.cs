/*
 * Shared user-messaging service offering message boxes, bool-returning dialogs, and text or
 * bounded-number input dialogs that return Maybe values.
 */
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Services
{
	[ServiceMeta(Shared = true)]
	public interface IMessagingService : IService
	{
		/// <summary>
		/// ClipboardCaptureDestination passes cancellable as true and goes on only when this
		/// returns true.
		/// </summary>
		bool Info(string message, bool cancellable = false);
		void Error(string message);
		void Warn(string message);
		void Exclamation(string message);

		bool QuestionDialog(string message);
		bool ErrorDialog(string message);
		bool WarnDialog(string message);

		Maybe<string> InputDialog(string title, string description);
		Maybe<int> NumberInputDialog(string title, string description, int minValue, int maxValue, int value);
	}
}
