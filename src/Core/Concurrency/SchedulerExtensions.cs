/*
 * Runs work on a scheduler and blocks until it finishes, returning the value or the exception as a
 * Result. On a ControlScheduler already on its control's thread, the work runs inline, because
 * waiting there would block the message loop that has to run it.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Concurrency
{
	public static class SchedulerExtensions
	{
		public static void ScheduleAndWait(this IScheduler scheduler, Action action)
		{
			var result = scheduler.ScheduleAndWait(() =>
			{
				action();
				return true;
			});
			// The action's exception is rethrown wrapped, with the original as the inner
			// exception.
			if (result.IsError)
				throw new InvalidOperationException("Scheduled action failed.", result.Error);
		}

		public static Result<T> ScheduleAndWait<T>(this IScheduler scheduler, Func<T> func)
		{
			if (scheduler is ControlScheduler control && !control.Control.InvokeRequired)
				return Run(func);

			Result<T> result = null;
			using (var done = new ManualResetEventSlim())
			{
				scheduler.Schedule(() =>
				{
					result = Run(func);
					done.Set();
				});
				done.Wait();
			}
			return result;
		}

		private static Result<T> Run<T>(Func<T> func)
		{
			try
			{
				return new Result<T>(func());
			}
			catch (Exception ex)
			{
				return new Result<T>(ex);
			}
		}
	}
}
