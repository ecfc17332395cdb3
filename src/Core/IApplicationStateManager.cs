/*
 * A single operation for asking the application to exit.
 */
namespace Mars.inPhoto.Core
{
	public interface IApplicationStateManager
	{
		void Exit();
	}
}
