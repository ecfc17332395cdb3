// Stand-in for the camera device: one camera that raises about ten frames a second, each the picture
// named by the environment variable INPHOTO_CAMERA_IMAGE (read when it starts), else a test pattern that changes per frame.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using Mars.inPhoto.Core;

namespace Mars.inPhoto.Stubs
{
	public class CameraInfo : ICameraInfo
	{
		public string Name
		{
			get { return "Test camera"; }
		}

		public string ID
		{
			get { return "test"; }
		}
	}

	public class CameraList : ICameraList
	{
		public ReadOnlyCollection<ICameraInfo> Get()
		{
			return new ReadOnlyCollection<ICameraInfo>(new ICameraInfo[] { new CameraInfo() });
		}

		public IObservable<bool> CameraFound
		{
			get { return Observable.Return(true); }
		}

		public IObservable<Unit> CameraReady
		{
			get { return Observable.Return(Unit.Default); }
		}
	}

	public class Camera : ICamera
	{
		private readonly ICameraInfo info;
		private Timer timer;
		private Bitmap picture;
		private int frameNumber;
		private bool paused;

		public Camera(ICameraInfo info)
		{
			this.info = info;
		}

		public string ID
		{
			get { return info.ID; }
		}

		public string DisplayName
		{
			get { return info.Name; }
		}

		public bool IsRunning
		{
			get { return timer != null; }
		}

		public event EventHandler<NewFrameEventArgs> NewFrame = delegate { };
		public event EventHandler<PlayingStartedEventArgs> PlayingStarted = delegate { };
		public event EventHandler<PlayingFinishedEventArgs> PlayingFinished = delegate { };

		public void Start()
		{
			string file = Environment.GetEnvironmentVariable("INPHOTO_CAMERA_IMAGE");
			picture = string.IsNullOrEmpty(file) ? null : new Bitmap(file);
			PlayingStarted(this, new PlayingStartedEventArgs());
			timer = new Timer(_ => RaiseFrame(), null, 0, 100);
		}

		public void Stop()
		{
			if (timer == null)
				return;
			using (var stopped = new ManualResetEvent(false))
			{
				timer.Dispose(stopped);
				stopped.WaitOne();
			}
			timer = null;
			// Mono's Timer.Dispose(WaitHandle) does not wait for a running callback: the lock does.
			lock (this)
			{
				picture?.Dispose();
				picture = null;
			}
			PlayingFinished(this, new PlayingFinishedEventArgs());
		}

		public void Pause(bool pause)
		{
			paused = pause;
		}

		public void Dispose()
		{
			Stop();
		}

		private void RaiseFrame()
		{
			if (paused || !Monitor.TryEnter(this))
				return;
			try
			{
				if (timer == null)
					return;
				using (var frame = CreateFrame(frameNumber++))
					NewFrame(this, new NewFrameEventArgs(frame));
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		private Bitmap CreateFrame(int number)
		{
			if (picture != null)
				return new Bitmap(picture);

			var frame = new Bitmap(640, 480);
			using (var g = Graphics.FromImage(frame))
			using (var font = new Font(FontFamily.GenericMonospace, 24))
			{
				g.Clear(Color.DarkSlateGray);
				g.FillRectangle(Brushes.LightGray, number * 8 % 640, 0, 40, 480);
				g.DrawString("Frame " + number, font, Brushes.White, 20, 420);
			}
			return frame;
		}
	}
}
