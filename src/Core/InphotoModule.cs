/*
 * Registers the core components with Autofac: each concrete IService class in the assembly under
 * its interfaces, plus the option pages, worker, controller, console application and camera types.
 * ServiceMeta attributes on a service class or on any interface it implements can make it one
 * shared instance, or also resolvable as its own type.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reflection;
using System.Windows.Forms;
using Autofac;
using Mars.Common;
using Mars.Common.Options;
using Mars.Common.Processing;
using Mars.inPhoto.Core.Cli;
using Mars.inPhoto.Core.Options;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Stubs;

namespace Mars.inPhoto.Core
{
	public class InphotoModule : Autofac.Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			var services = ThisAssembly.GetTypes()
				.Where(type => type.IsClass && !type.IsAbstract && typeof(IService).IsAssignableFrom(type));
			foreach (var type in services)
			{
				var metas = type.GetCustomAttributes<ServiceMetaAttribute>()
					.Concat(type.GetInterfaces().SelectMany(x => x.GetCustomAttributes<ServiceMetaAttribute>()))
					.ToList();
				// Without a Shared attribute, every resolution creates a new instance.
				var registration = builder.RegisterType(type).AsImplementedInterfaces();
				if (metas.Any(x => x.Shared))
					registration.SingleInstance();
				if (metas.Any(x => x.RegisterSelf))
					registration.AsSelf();
			}

			builder.RegisterType<FileNameProvider>().As<IFileNameProvider>();
			builder.RegisterType<GeneralOptionsPage>().As<IOptionPage>();
			builder.RegisterType<FileOptionsPage>().As<IOptionPage>();
			builder.RegisterType<ProcessingOptionsPage>().As<IOptionPage>();
			builder.RegisterType<LanguageOptionsPage>().As<IOptionPage>();
			// The worker's Func<IImageProcessorService> parameter gets a factory that builds a
			// processor from a new ImageProcessorFactory on each call.
			builder.RegisterType<Worker>()
				.WithParameter(
					(parameter, context) => parameter.ParameterType == typeof(Func<IImageProcessorService>),
					(parameter, context) =>
					{
						var factory = context.Resolve<Func<ImageProcessorFactory>>();
						return new Func<IImageProcessorService>(() => factory().Create());
					});
			// One controller is shared by everything that resolves it, so the window and the
			// console work on the same camera.
			builder.RegisterType<ApplicationController>().As<IApplicationController>().SingleInstance();
			builder.RegisterType<ConsoleApplication>();
			builder.RegisterType<ImageProcessorFactory>();
			builder.RegisterType<ApplicationInformation>().SingleInstance();
			// One scheduler, bound to a hidden control made on the thread that first resolves it;
			// InphotoApplication resolves it on the message-loop thread.
			builder.Register(context => new ControlScheduler(CreateControl())).As<IScheduler>().SingleInstance();

			builder.RegisterType<CameraList>().As<ICameraList>();
			builder.RegisterType<Camera>().As<ICamera>();
			builder.RegisterType<IDImageProcessing>().As<IImageProcessorService>();
		}

		private static Control CreateControl()
		{
			var control = new Control();
			// Creates the window handle now, tying the control to the current thread so the
			// scheduler can marshal calls onto it.
			control.CreateControl();
			return control;
		}
	}
}
