/*
 * Entry point: builds the application, adds the main module, and runs it with the console
 * bootstrapper and the command-line arguments, on a single-threaded apartment thread as Windows
 * Forms requires.
 */
using System;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.Cli;

namespace Mars.inPhoto
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			var application = new InphotoApplication();
			application.AddModule(new InphotoModule());
			application.Run<ConsoleBootstrapper>(args);
		}
	}
}
