/*
 * Runs the application through a chosen bootstrapper type, accepts Autofac modules and carries the
 * CLI and UI-with-CLI flags.
 */
using Autofac.Core;

namespace Mars.inPhoto.Core
{
	public interface IApplication
	{
		void Run<TBootstrapper>(string[] args) where TBootstrapper : IBootstrapper;
		void AddModule(IModule module);
		bool IsCli { get; set; }
		bool AllowUIwithCli { get; set; }
	}
}
