/*
 * Window layout choices: default, normal or compact.
 */
namespace Mars.inPhoto.Core.CommandLine
{
	public enum WindowMode
	{
		Default,
		Normal,
		Compact
	}
}
