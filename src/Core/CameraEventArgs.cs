/*
 * Camera event arguments: a new frame carries its bitmap, while playing started and finished carry
 * no data.
 */
using System;
using System.Drawing;

namespace Mars.inPhoto.Core
{
	public class NewFrameEventArgs : EventArgs
	{
		public NewFrameEventArgs(Bitmap frame)
		{
			Frame = frame;
		}

		public Bitmap Frame { get; private set; }
	}

	public class PlayingStartedEventArgs : EventArgs
	{
	}

	public class PlayingFinishedEventArgs : EventArgs
	{
	}
}
