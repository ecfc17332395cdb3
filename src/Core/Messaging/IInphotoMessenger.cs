/*
 * Messenger between instances, used by ConsoleBootstrapper to detect another instance, send it
 * command lines and ask whether it is the CLI.
 */
using Mars.Common.Messaging;
using Mars.inPhoto.Core.CommandLine;

namespace Mars.inPhoto.Core.Messaging
{
	public interface IInphotoMessenger : IMessageListener, IService
	{
		bool IsSecondaryInstance();
		void SendCommandLine(CommandLineParameters cmdLine);
		bool RequestIsCli();
	}
}
