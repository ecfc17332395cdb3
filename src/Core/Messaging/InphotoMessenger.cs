/*
 * Lets program instances on one machine exchange single text lines over a loopback TCP port taken
 * from settings. Start opens the listener and a background thread that reads one line from each
 * client and writes one reply line. Stop closes the listener, which makes the blocked accept throw
 * so that the loop ends in its outer catch. Request connects, writes a line and reads the reply,
 * returning null when nothing answers, so any reply at all means another instance is listening.
 * Answer replies to "iscli" with the application's flag and to every other line with "ping".
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Script.Serialization;
using Mars.Common.Logging;
using Mars.inPhoto.Core.CommandLine;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Messaging
{
	public class InphotoMessenger : IInphotoMessenger
	{
		private const string Ping = "ping";
		private const string IsCli = "iscli";
		private const string CommandLine = "cmdline";

		private readonly IApplication application;
		private TcpListener listener;

		public InphotoMessenger(IApplication application)
		{
			this.application = application;
		}

		public bool IsSecondaryInstance()
		{
			// Null means nothing is listening on the port, or the stream closed before a reply
			// line arrived.
			return Request(Ping) != null;
		}

		public bool RequestIsCli()
		{
			// A reply of "True" or "False" from bool.ToString parses; a null or any other reply
			// gives false.
			return bool.TryParse(Request(IsCli), out bool isCli) && isCli;
		}

		public void SendCommandLine(CommandLineParameters cmdLine)
		{
			var message = new CommandLineMessage { Parameters = cmdLine };
			// The reply is discarded; the line is "cmdline", a space, then the JSON of the
			// message.
			Request(CommandLine + " " + new JavaScriptSerializer().Serialize(message));
		}

		public void Start()
		{
			try
			{
				listener = new TcpListener(IPAddress.Loopback, Settings.Default.MessengerPort);
				listener.Start();
				new Thread(Listen) { IsBackground = true, Name = "InphotoMessenger" }.Start(listener);
			}
			catch (SocketException ex)
			{
				Log.ErrorFormat("Messenger can not listen on port {0}: {1}", Settings.Default.MessengerPort, ex.Message);
				// Left null, so Stop has nothing to close and no listening thread runs.
				listener = null;
			}
		}

		public void Stop()
		{
			listener?.Stop();
			listener = null;
		}

		private void Listen(object state)
		{
			var tcpListener = (TcpListener)state;
			try
			{
				while (true)
				{
					using (var client = tcpListener.AcceptTcpClient())
					{
						try
						{
							using (var stream = client.GetStream())
							using (var reader = new StreamReader(stream))
							using (var writer = new StreamWriter(stream) { AutoFlush = true })
							{
								// One request and one reply per connection; a client that closes
								// without sending a line is answered as if it sent an empty
								// string.
								writer.WriteLine(Answer(reader.ReadLine() ?? string.Empty));
							}
						}
						catch (Exception ex) when (ex is IOException || ex is InvalidOperationException)
						{
							Log.InfoFormat("Messenger lost a client: {0}", ex.Message);
						}
					}
				}
			}
			catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
			{
				Log.InfoFormat("Messenger stopped listening: {0}", ex.Message);
			}
		}

		private string Answer(string request)
		{
			if (request == IsCli)
				return application.IsCli.ToString();
			// Checked after "iscli"; a "cmdline" line is parsed and logged, then it still gets the
			// "ping" reply.
			if (request.StartsWith(CommandLine))
			{
				var message = new JavaScriptSerializer().Deserialize<CommandLineMessage>(request.Substring(CommandLine.Length));
				Log.InfoFormat("Command line received: shutdown {0}, capture {1}", message.Parameters.Shutdown, message.Parameters.Capture);
			}
			return Ping;
		}

		private static string Request(string request)
		{
			try
			{
				using (var client = new TcpClient())
				{
					client.Connect(IPAddress.Loopback, Settings.Default.MessengerPort);
					using (var stream = client.GetStream())
					using (var reader = new StreamReader(stream))
					using (var writer = new StreamWriter(stream) { AutoFlush = true })
					{
						writer.WriteLine(request);
						return reader.ReadLine();
					}
				}
			}
			catch (Exception ex) when (ex is SocketException || ex is IOException)
			{
				// Only socket and IO failures become null; any other exception reaches the caller.
				return null;
			}
		}
	}
}
