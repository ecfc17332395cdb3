/*
 * Contract for a component that can be started and stopped.
 */
namespace Mars.Common.Messaging
{
	public interface IMessageListener
	{
		void Start();
		void Stop();
	}
}
