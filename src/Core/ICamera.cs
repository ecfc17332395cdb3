/*
 * A disposable camera source that can be started, stopped and paused, raising events for new
 * frames and for playback starting and finishing.
 */
using System;
namespace Mars.inPhoto.Core
{
	public interface ICamera : IDisposable
	{
		string ID { get; }
		String DisplayName { get; }
		bool IsRunning { get; }

		event EventHandler<NewFrameEventArgs> NewFrame;
		event EventHandler<PlayingStartedEventArgs> PlayingStarted;
		event EventHandler<PlayingFinishedEventArgs> PlayingFinished;
		
		void Start();
		void Stop();
		void Pause(bool pause);

	}
}
