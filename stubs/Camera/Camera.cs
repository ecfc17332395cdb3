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
		private readonly ManualResetEvent stopping = new ManualResetEvent(false);
		private Thread thread;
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
			get { return thread != null; }
		}

		public event EventHandler<NewFrameEventArgs> NewFrame = delegate { };
		public event EventHandler<PlayingStartedEventArgs> PlayingStarted = delegate { };
		public event EventHandler<PlayingFinishedEventArgs> PlayingFinished = delegate { };

		public void Start()
		{
			string file = Environment.GetEnvironmentVariable("INPHOTO_CAMERA_IMAGE");
			picture = string.IsNullOrEmpty(file) ? null : new Bitmap(file);
			PlayingStarted(this, new PlayingStartedEventArgs());
			stopping.Reset();
			thread = new Thread(RaiseFrames) { IsBackground = true, Name = "Camera" };
			thread.Start();
		}

		/// <summary>Ends the frames and waits for the one being made, so that the picture is freed after it.</summary>
		public void Stop()
		{
			if (thread == null)
				return;
			stopping.Set();
			thread.Join();
			thread = null;
			picture?.Dispose();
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

		/// <summary>
		/// A thread of its own, not a System.Threading.Timer: Mono's timer does not wait for a running callback
		/// when disposed, and its scheduler thread can fail while an application domain unloads.
		/// </summary>
		private void RaiseFrames()
		{
			do
			{
				if (paused)
					continue;
				using (var frame = CreateFrame(frameNumber++))
					NewFrame(this, new NewFrameEventArgs(frame));
			}
			while (!stopping.WaitOne(100));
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
