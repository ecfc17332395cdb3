/*
 * File helpers that turn I/O failures into results: deletion returns false, and folder creation
 * throws DirectoryCreateException.
 */
using System;
using System.IO;
using Mars.Common.Exceptions;

namespace Mars.Common.Tools
{
	public static class IOUtils
	{
		public static bool TryDeleteFile(string fileName)
		{
			try
			{
				// File.Delete does not fail on a file that does not exist, so that case returns
				// true.
				File.Delete(fileName);
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				// Other exceptions, such as ArgumentException for a malformed path, still
				// propagate.
				return false;
			}
		}

		public static void CreateDirectoryIfNotExists(string directory)
		{
			try
			{
				Directory.CreateDirectory(directory);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException)
			{
				throw new DirectoryCreateException(directory, ex);
			}
		}

		public static string ChangeExtension(string fileName, string extension)
		{
			return Path.ChangeExtension(fileName, extension);
		}
	}
}
