/*
 * Logs unhandled exceptions from the AppDomain and from the Windows Forms thread, together with
 * the configuration file list given to Start. Start and Stop attach and detach the same two static
 * handlers, so calling Start twice attaches them twice and each exception is logged twice.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Mars.Common.Logging;

namespace Mars.Common.Exceptions
{
	public static class UnhandledExceptionsHandler
	{
		private static string[] configFiles = new string[0];

		public static void Start(string[] files)
		{
			configFiles = files;
			AppDomain.CurrentDomain.UnhandledException += OnDomainException;
			Application.ThreadException += OnThreadException;
		}

		public static void Stop()
		{
			AppDomain.CurrentDomain.UnhandledException -= OnDomainException;
			Application.ThreadException -= OnThreadException;
		}

		private static void OnDomainException(object sender, UnhandledExceptionEventArgs e)
		{
			Report(e.ExceptionObject);
		}

		private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Report(e.Exception);
		}

		/// <summary>
		/// Writes nothing until Log.Init has run, because Log drops messages while it has no file
		/// name.
		/// </summary>
		private static void Report(object error)
		{
			Log.ErrorFormat("Unhandled exception: {0}{1}Configuration: {2}",
				error, Environment.NewLine, string.Join(", ", configFiles));
		}
	}
}
