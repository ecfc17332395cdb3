/*
 * Holds the parsed command-line parameters passed as one message object.
 */
using Mars.inPhoto.Core.CommandLine;

namespace Mars.inPhoto.Core.Messaging
{
	public class CommandLineMessage
	{
		public CommandLineParameters Parameters { get; set; }
	}
}
