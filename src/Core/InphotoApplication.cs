/*
 * Builds an Autofac container from the added modules, the command-line service and this
 * application, then resolves and runs the given bootstrapper. Modules must be added before Run is
 * called. The container and everything it owns are disposed once the bootstrapper's Run returns.
 */
using System.Collections.Generic;
using System.Reactive.Concurrency;
using Autofac;
using Autofac.Core;
using Mars.inPhoto.Core.CommandLine;

namespace Mars.inPhoto.Core
{
	public class InphotoApplication : IApplication
	{
		private readonly List<IModule> modules = new List<IModule>();

		public bool IsCli { get; set; }
		public bool AllowUIwithCli { get; set; }

		public void AddModule(IModule module)
		{
			modules.Add(module);
		}

		public void Run<TBootstrapper>(string[] args) where TBootstrapper : IBootstrapper
		{
			// Set before resolution so every resolved component sees the command-line flag.
			IsCli = true;
			var builder = new ContainerBuilder();
			modules.ForEach(module => builder.RegisterModule(module));
			builder.RegisterInstance(new CommandLineService<CommandLineParameters>(args))
				.As<ICommandLineService<CommandLineParameters>>();
			builder.RegisterInstance(this).As<IApplication>();
			builder.RegisterType<TBootstrapper>();
			using (var container = builder.Build())
			{
				// The UI scheduler belongs to the thread that runs the message loop: this one.
				container.Resolve<IScheduler>();
				container.Resolve<TBootstrapper>().Run();
			}
		}
	}
}
