/*
 * Creates an empty temporary file when constructed and deletes it on disposal.
 */
using System;

namespace Mars.Common.Tools
{
	public class TempFile : IDisposable
	{
		public string Path { get; } = System.IO.Path.GetTempFileName();

		public void Dispose()
		{
			IOUtils.TryDeleteFile(Path);
		}
	}
}
