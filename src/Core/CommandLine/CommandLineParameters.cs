/*
 * Switches the command line can set; the capture destination defaults to "file".
 */
namespace Mars.inPhoto.Core.CommandLine
{
	public class CommandLineParameters
	{
		public string Profile { get; set; }
		public string Capture { get; set; } = "file";
		public WindowMode Window { get; set; }
		public bool Shutdown { get; set; }
	}
}
