/*
 * Exposes parsed command-line parameters of a default-constructible type, together with the
 * command-line string.
 */
namespace Mars.inPhoto.Core.CommandLine
{
	public interface ICommandLineService<out TParameters> where TParameters : new()
	{
        TParameters Parameters { get; }
        string CommandLine { get; }
	}
}
