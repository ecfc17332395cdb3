/*
 * Copies the configuration file's app settings into the static AppInfo properties and its own
 * ProtectionCode, and records the configuration file path.
 */
using System;
using System.Configuration;

namespace Mars.Common
{
	public class ApplicationInformation
	{
		public string[] ConfigFiles { get; private set; }
		public byte ProtectionCode { get; private set; }

		public void Initialize()
		{
			var settings = ConfigurationManager.AppSettings;
			AppInfo.ProductName = settings["ProductName"];
			AppInfo.Version = settings["Version"];
			// Each of these parses throws if its key is absent or holds text that does not parse,
			// so Initialize fails on such a configuration.
			AppInfo.Device = (DeviceType)Enum.Parse(typeof(DeviceType), settings["Device"]);
			AppInfo.IsCapture = bool.Parse(settings["IsCapture"]);
			ProtectionCode = byte.Parse(settings["ProtectionCode"]);
			ConfigFiles = new[] { AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
		}
	}
}
