using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;
using Mars.Common;
using Mars.Common.Profiles;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.Messaging;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mars.inPhoto.Tests
{
	/// <summary>
	/// inPhoto in an application domain of its own, started through Program.Main as a user starts it,
	/// with its settings reset, the images in a new folder and the camera showing a picture of one colour.
	/// </summary>
	internal sealed class InPhoto : IDisposable
	{
		private static readonly string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inPhoto.exe");
		private readonly AppDomain domain;

		public InPhoto(Color picture, int width = 320, int height = 240)
		{
			// A domain of its own, based where inPhoto.exe is and reading its config, so the
			// program's settings and statics stay apart from the test's and go on unload.
			domain = AppDomain.CreateDomain("inPhoto", null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = exe + ".config" });
			// Created inside the new domain; as a MarshalByRefObject, Remote runs every call
			// there.
			Remote = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
			// A new folder per instance, so tests never see each other's images.
			Folder = Path.Combine(Path.GetTempPath(), "inPhoto.Tests", Guid.NewGuid().ToString());
			using (var bitmap = new Bitmap(width, height))
			{
				using (var g = Graphics.FromImage(bitmap))
					g.Clear(picture);
				Directory.CreateDirectory(Folder);
				bitmap.Save(Path.Combine(Folder, "camera.png"), ImageFormat.Png);
			}
			// This variable is set for the whole process, one more reason the tests run one at a
			// time.
			Environment.SetEnvironmentVariable("INPHOTO_CAMERA_IMAGE", Path.Combine(Folder, "camera.png"));
			Remote.Reset(Images);
		}

		public Remote Remote { get; }
		public string Folder { get; }

		public string Images
		{
			get { return Path.Combine(Folder, "images"); }
		}

		public string Run(params string[] args)
		{
			// Console output is replaced first, so Output holds this run's text only.
			Remote.CaptureConsole();
			domain.ExecuteAssemblyByName("inPhoto", args);
			return Remote.Output;
		}

		public void Dispose()
		{
			AppDomain.Unload(domain);
			Directory.Delete(Folder, true);
		}

		/// <summary>What inPhoto logs while the action runs.</summary>
		public static string Logged(Action action)
		{
			string log = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local/share/inPhoto/inPhoto.log");
			// Only what is appended while the action runs is returned; a missing log counts as
			// empty.
			long length = File.Exists(log) ? new FileInfo(log).Length : 0;
			action();
			return File.ReadAllText(log).Substring((int)length);
		}

		public static string RunProcess(out int exitCode, params string[] args)
		{
			var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			// The child would otherwise inherit the camera picture an InPhoto instance set in this
			// process.
			start.EnvironmentVariables.Remove("INPHOTO_CAMERA_IMAGE");
			using (var process = Process.Start(start))
			{
				// Output is read to its end before waiting, so a full pipe can't stall the child.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				exitCode = process.ExitCode;
				return output;
			}
		}
	}

	/// <summary>What a test does inside inPhoto's application domain.</summary>
	public class Remote : MarshalByRefObject
	{
		private StringWriter output = new StringWriter();
		private InphotoMessenger messenger;
		private Task driven = Task.CompletedTask;
		private object result;

		public string Output
		{
			get { return output.ToString(); }
		}

		public void CaptureConsole()
		{
			output = new StringWriter();
			Console.SetOut(output);
		}

		/// <summary>What the program reads from its console, when it asks.</summary>
		public void Input(string text)
		{
			Console.SetIn(new StringReader(text));
		}

		/// <summary>Mono serves a clipboard image to other X clients but can't read one back: this reads what its X11 driver serves.</summary>
		public Image ClipboardImage()
		{
			const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
			var clipboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Clipboard", hidden).GetValue(null);
			return new Bitmap((Image)clipboard.GetType().GetField("image_source", hidden).GetValue(clipboard));
		}

		/// <summary>
		/// Once the live view (or the form of that name) shows, runs the script on another thread, as a user acting
		/// on the window would, then closes what is still open, topmost first, until the window is closed; what the
		/// script returns, or its failure, is in <see cref="Result"/>. Mono runs invoked code inside a dialog's modal loop
		/// until a message comes, even once the dialog has closed: the window is not closed there, as its quit message
		/// would end that loop instead of the program's.
		/// </summary>
		public void Drive(Func<Form, object> script, string form = "PreviewWindow")
		{
			var done = new TaskCompletionSource<object>();
			driven = done.Task;
			// A Windows Forms timer ticks on the UI thread, here every 100 ms until the form
			// shows.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				var window = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == form);
				if (window == null)
					return;
				timer.Dispose();
				Task.Run(() =>
				{
					Thread.Sleep(1000);
					var run = Task.Run(() => script(window));
					try
					{
						// A script running past 30 s is left running; the timeout text stands as
						// its result.
						result = run.Wait(30000) ? run.Result : "The script did not finish in 30 s.";
					}
					catch (AggregateException ex)
					{
						result = ex.InnerException.ToString();
					}
					// At most 40 rounds of up to 500 ms, about 20 s, to close everything.
					for (int i = 0; i < 40 && !window.IsDisposed && window.Visible; i++)
					{
						try
						{
							window.BeginInvoke(new Action(() =>
							{
								var top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
								// Exactly one RunLoop frame means no dialog's modal loop is on the
								// stack, so closing the window ends the program's own loop.
								if (top != window || new StackTrace().GetFrames().Count(x => x.GetMethod().Name == "RunLoop") == 1)
									top?.Close();
							}));
						}
						catch (InvalidOperationException)
						{
							// The script closed it.
						}
						SpinWait.SpinUntil(() => window.IsDisposed || !window.Visible, 500);
					}
					done.SetResult(null);
				});
			};
			timer.Start();
		}

		/// <summary>What the last script gave, once it has ended: the program may end before its script does.</summary>
		public object Result
		{
			get { return driven.Wait(60000) ? result : "The script did not end."; }
		}

		/// <summary>Runs a function (one that captures nothing) in inPhoto's domain.</summary>
		public object Call(Func<object> function)
		{
			return function();
		}

		public void Reset(string images)
		{
			// Defaults are assigned without saving; the Set below saves them together with the
			// folder.
			foreach (SettingsProperty property in Settings.Default.Properties)
				Settings.Default[property.Name] = Settings.Default.DefaultOf(property.Name);
			Set("ImageFolder", images);
		}

		public void Set(string name, object value)
		{
			Settings.Default[name] = value;
			Settings.Default.Save();
		}

		public object Get(string name)
		{
			return Settings.Default[name];
		}

		public void CreateProfile(string name)
		{
			new ApplicationInformation().Initialize();
			new ProfilesService().Create(name, new[] { SettingsType.Application });
		}

		/// <summary>Listens as a running inPhoto CLI does, or stops listening.</summary>
		public void Listen(bool listen)
		{
			// Stopping needs an earlier Listen(true), as only that sets messenger.
			if (listen)
				(messenger = new InphotoMessenger(new InphotoApplication { IsCli = true })).Start();
			else
				messenger.Stop();
		}
	}
}
