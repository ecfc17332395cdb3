/*
 * Appends timestamped, level-tagged lines to a log file in the product's data folder. Init must
 * run after AppInfo.ProductName is set, and until then every call is dropped without error. Writes
 * go through one lock so lines from different threads do not interleave.
 */
using System;
using System.IO;

namespace Mars.Common.Logging
{
	public static class Log
	{
		private static readonly object syncRoot = new object();
		private static string fileName;

		public static void Init()
		{
			fileName = Path.Combine(AppInfo.DataDir, AppInfo.ProductName + ".log");
		}

		public static void Info(string message)
		{
			Write("INFO", message);
		}

		public static void InfoFormat(string format, params object[] args)
		{
			// The message is formatted before the file-name check, so a bad format string throws
			// even while logging is off.
			Write("INFO", string.Format(format, args));
		}

		public static void Warn(string message)
		{
			Write("WARN", message);
		}

		public static void WarnFormat(string format, params object[] args)
		{
			Write("WARN", string.Format(format, args));
		}

		public static void Error(string message)
		{
			Write("ERROR", message);
		}

		public static void ErrorFormat(string format, params object[] args)
		{
			Write("ERROR", string.Format(format, args));
		}

		public static void DebugFormat(string format, params object[] args)
		{
			Write("DEBUG", string.Format(format, args));
		}

		private static void Write(string level, string message)
		{
			if (fileName == null)
				return;
			lock (syncRoot)
			{
				// Each line holds the local time to the millisecond, the level, the message and a
				// newline; the file is opened and closed on every call.
				File.AppendAllText(fileName,
					string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, level, message, Environment.NewLine));
			}
		}
	}
}
