/*
 * Holds either a value or an exception; IsError depends only on whether the exception is non-null.
 */
using System;

namespace Mars.Common.Tools
{
	public class Result<T>
	{
		public Result(T ok)
		{
			Ok = ok;
		}

		public Result(Exception error)
		{
			Error = error;
		}

		public T Ok { get; private set; }
		public Exception Error { get; private set; }

		public bool IsError
		{
			get { return Error != null; }
		}
	}
}
