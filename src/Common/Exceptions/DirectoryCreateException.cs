/*
 * Exception for a failed folder creation; its message names the folder and repeats the inner
 * exception's message.
 */
using System;

namespace Mars.Common.Exceptions
{
	public class DirectoryCreateException : Exception
	{
		public DirectoryCreateException(string directory, Exception innerException)
			: base(string.Format("Cannot create the folder \"{0}\": {1}", directory, innerException.Message), innerException)
		{
		}
	}
}
