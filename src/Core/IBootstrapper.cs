/*
 * Entry point a bootstrapper implements to start the application, as ConsoleBootstrapper does.
 */
namespace Mars.inPhoto.Core
{
	public interface IBootstrapper
	{
		void Run();
	}
}
