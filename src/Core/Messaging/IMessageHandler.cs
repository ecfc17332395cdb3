/*
 * Actions an incoming message can trigger: TWAIN mode, activation, capture, shutdown and compact
 * mode.
 */
namespace Mars.inPhoto.Core.Messaging
{
	public interface IMessageHandler
	{
		void SetTwainMode();
		void Activate();
		void Capture(string source);
		void Shutdown();
		void SetCompactMode(bool isCompactMode);
	}
}
