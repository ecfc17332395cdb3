/*
 * Lists the three modes the application can be in: standalone, TWAIN or terminating.
 */
namespace Mars.inPhoto.Core
{
	public enum ApplicationMode
	{
		Standalone,
		TWAIN,
		Terminating
	}
}
