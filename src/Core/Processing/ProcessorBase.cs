/*
 * Base class for processors. The mode and the enabled flag are read and written under a lock on a
 * shared object, which SyncRoot exposes so derived classes can guard their own state with the same
 * lock. A processor starts enabled and in Preview mode.
 */
namespace Mars.inPhoto.Core.Processing
{
	public abstract class ProcessorBase
	{
		private readonly object syncRoot = new object();
		private bool isEnabled = true;
		private ProcessorMode mode = ProcessorMode.Preview;

		protected object SyncRoot
		{
			get
			{
				return syncRoot;
			}
		}

		public ProcessorMode Mode
		{
			get
			{
				lock(syncRoot)
					return mode;
			}
			set
			{
				lock(syncRoot)
					mode = value;
			}
		}

		public virtual bool IsEnabled
		{
			get
			{
				lock(syncRoot)
					return isEnabled;
			}
			set
			{
				lock (syncRoot)
					isEnabled = value;
			}
		}

		/// <summary>
		/// Does nothing by default. Derived classes override it to clear their per-session state.
		/// </summary>
		internal virtual void Reset()
		{
		}

		public abstract void Process(ProcessorContext context);
    }
}
