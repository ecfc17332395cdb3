/*
 * Holds process-wide product facts as static properties and derives per-product folders and a
 * registry key from ProductName, so ProductName must be set before any of these are used.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Mars.Common
{
	public static class AppInfo
	{
		public static string ProductName { get; internal set; }
		public static string Version { get; internal set; }
		public static DeviceType Device { get; internal set; }
		public static bool IsCapture { get; internal set; }
		public static string SerialNumber { get; set; }

		public static string TempDir
		{
			get { return CreatedDirectory(Path.GetTempPath()); }
		}

		public static string DataDir
		{
			get { return CreatedDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)); }
		}

		public static RegistryKey OpenAppRegKey()
		{
			return Registry.CurrentUser.CreateSubKey(@"Software\" + ProductName);
		}

		/// <summary>
		/// Joins ProductName to the parent folder and creates that folder; CreateDirectory does
		/// nothing when the folder already exists, so repeated reads return the same path.
		/// </summary>
		private static string CreatedDirectory(string parent)
		{
			string dir = Path.Combine(parent, ProductName);
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
