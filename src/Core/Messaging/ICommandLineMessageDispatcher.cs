/*
 * Internal contract for dispatching a received command-line message.
 */
namespace Mars.inPhoto.Core.Messaging
{
	internal interface ICommandLineMessageDispatcher
	{
		void Dispatch(CommandLineMessage message);
	}
}
