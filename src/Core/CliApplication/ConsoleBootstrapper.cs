/*
 * Starts the command-line version of the application. It initializes application info and logging,
 * settles any conflict with an instance that is already running, and then sets up messaging,
 * language, protection and profile before running the console application with the parsed
 * parameters. The instance check is skipped for camera devices. If a CLI instance is already
 * running, this one exits. If a GUI instance is running, it is asked to shut down and given up to
 * five seconds. The messengers are stopped in a finally block, so TWAIN clients get the close
 * notice even when the run fails.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

using Mars.Common;
using Mars.Common.Exceptions;
using Mars.Common.Logging;
using Mars.Common.Profiles;
using Mars.Common.Tools;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Messaging;
using Mars.inPhoto.Core.Messaging.Twain;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Protection;

namespace Mars.inPhoto.Core.Cli
{
	public class ConsoleBootstrapper : IBootstrapper
	{
		private readonly ICommandLineService<CommandLineParameters> cmdLine;
		private readonly ApplicationInformation appInfo;
		/// <summary>
		/// Lazy, so the messenger is created on first use: by the instance check, or otherwise by
		/// Start.
		/// </summary>
		private readonly Lazy<IInphotoMessenger> messenger;
		private readonly Func<ConsoleApplication> applicationFactory;

		public ConsoleBootstrapper(
            ICommandLineService<CommandLineParameters> cmdLine, 
            Lazy<IInphotoMessenger> messenger, 
            ApplicationInformation appInfo, 
            Func<ConsoleApplication> applicationFactory)
		{
			this.cmdLine = cmdLine;
			this.messenger = messenger;
			this.appInfo = appInfo;
			this.applicationFactory = applicationFactory;
		}


        public void Run()
		{
			appInfo.Initialize();
			StartLog();

			// For camera devices the single-instance check is not made at all, so they never
			// contact or close another instance.
			if (AppInfo.Device != DeviceType.Camera && IsAlreadyRunning())
			{
				if (IsMasterIsCli())
				{
					string msg = string.Format("{0} CLI is already running. Exiting.", AppInfo.ProductName);
					Log.Error(msg);
					Console.WriteLine(msg);
					return;
				}
				else
				{
					string msg = string.Format("{0} GUI is already running. Closing running instance...", AppInfo.ProductName);
					Log.WarnFormat(msg);
					Console.WriteLine(msg);
					// Sends a shutdown command line to the running GUI instance and waits for it
					// to disappear, up to five seconds.
					if (!ShutdownMaster(5))
					{
						msg = string.Format("Can not close {0} GUI instance. Exiting.", AppInfo.ProductName);
						Log.ErrorFormat(msg);
						Console.WriteLine(msg);
						return;
					}
					else
					{
						msg = string.Format("{0} GUI was successfully closed.", AppInfo.ProductName);
						Log.InfoFormat(msg);
						Console.WriteLine(msg);
					}

				}
			}
            // Sets the working directory to the executable's folder, so relative paths resolve
            // from there regardless of where the command was launched.
            SetCurrentDirectory();
            UnhandledExceptionsHandler.Start(appInfo.ConfigFiles);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

		    // Both messengers start before the try block but are stopped in its finally block, so
		    // a failure in any later step still stops them.
		    TwainMessenger.Instance.Start();
		    messenger.Value.Start();
		    try
			{
				SetLanguage();
                // Must run before LogRegistrationInfo, which reports the DemoMode flag this step
                // sets.
                CheckProtection();

                LogRegistrationInfo();
                LogEnvironmentInfo();

				InitCmdLineProfile();

				// Runs with the command-line parameters after InitCmdLineProfile has had the
				// chance to fill in the profile.
				applicationFactory().Run(cmdLine.Parameters);
			}
			catch (Exception ex)
			{
				// Any exception from setup or from the run is logged and not rethrown, so Run
				// returns normally.
				Log.ErrorFormat("FATAL ERROR: {0}", ex.ToString());
			}
			finally
			{
			    messenger.Value.Stop();
				TwainMessenger.Instance.NotifyTwainClose();
				TwainMessenger.Instance.Stop();
				UnhandledExceptionsHandler.Stop();
			}
		}

		private bool ShutdownMaster(int timeoutSecs)
		{
			var param = new CommandLineParameters
			            	{
			            		Shutdown = true
			            	};
			messenger.Value.SendCommandLine(param);

			// The deadline is measured from after the shutdown command is sent. For example,
			// timeoutSecs 5 allows five seconds of polling.
			var exitTime = DateTime.Now + TimeSpan.FromSeconds(timeoutSecs);
			while (DateTime.Now < exitTime)
			{
				// IsAlreadyRunning is polled repeatedly with no delay between checks until the
				// deadline passes.
				if (!IsAlreadyRunning())
				{
					// Once no other instance is reported, it waits a further 500 ms before
					// reporting success.
					Thread.Sleep(500);
					return true;
				}
			}

			return false;
		}

		private static void StartLog()
		{
			Log.Init();
			Log.InfoFormat("Started");
			Log.InfoFormat("Product: {0} CLI v{1}, exe version {2}",
				AppInfo.ProductName,
				AppInfo.Version,
                System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString());
		}

		private static void LogRegistrationInfo()
		{
			String status = ProtectionStatus.DemoMode
				? "Application copy is unregistered."
				: "Application copy is activated.";
			Log.Info(status);
			Console.WriteLine(status);
		}

		private static void LogEnvironmentInfo()
		{
			// Reports the operating system's bitness, not this process's.
			var os = Environment.Is64BitOperatingSystem ? "x64" : "x32";
			Log.InfoFormat(@"OS: {0} - {1}", Environment.OSVersion.ToString(), os);
			Log.InfoFormat(@"Locale: {0} ({1})", CultureInfo.InstalledUICulture.EnglishName, CultureInfo.InstalledUICulture);
		}

		private static void SetLanguage()
		{
		    Languages.LoadList();
            var items = String.Join(", ", Languages.GetList().Select(a => a.ToString()));
            Log.InfoFormat("Localizations found: {0}", items);
            // The language comes from the saved setting first, then from the Language registry
            // value, and finally defaults to en when the registry value is missing, empty or
            // whitespace.
            string lang = Settings.Default.Language;
            if (string.IsNullOrEmpty(lang))
            {
                using (RegistryKey regKey = AppInfo.OpenAppRegKey())
                {
                    string regLang = regKey.GetValue("Language") as String;
                    lang = string.IsNullOrWhiteSpace(regLang) ? "en" : regLang;
                }
            }

		    Languages.SelectedId = lang;
		}

		private bool CheckProtection()
		{
		    // Starts in demo mode and leaves it to GuardantCheck.Handle to clear the flag.
		    ProtectionStatus.AppCode = appInfo.ProtectionCode;
		    ProtectionStatus.DemoMode = true;
            bool result = GuardantCheck.Handle();
            // Produces "DEMO Guardant Key Used" in demo mode and "Guardant Key Used" otherwise.
            AppInfo.SerialNumber = ProtectionStatus.DemoMode ? "DEMO " : "";
            AppInfo.SerialNumber += "Guardant Key Used";
            return result;
		}

		private static void SetCurrentDirectory()
		{
            Directory.SetCurrentDirectory(Application.StartupPath);
		}

		private void InitCmdLineProfile()
		{
			// A profile from settings fills in only when the command line named none, so an
			// explicit command-line profile wins.
			if (!String.IsNullOrEmpty(Settings.Default.Profile) && String.IsNullOrEmpty(cmdLine.Parameters.Profile))
			{
				cmdLine.Parameters.Profile = Settings.Default.Profile;
			}
		}


        /// <summary>
        /// True when the messenger reports this process as a secondary instance.
        /// </summary>
        private bool IsAlreadyRunning()
        {
            return messenger.Value.IsSecondaryInstance();
        }

	    private bool IsMasterIsCli()
		{
			return messenger.Value.RequestIsCli();
		}
	}
}
