/*
 * Sends one-word TWAIN notices ("transfer" or "close") as ASCII UDP datagrams to the configured
 * TwainPort on the loopback address. Start must run before any notice goes out; after Stop, or
 * before Start, the null client makes each send a no-op.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Mars.Common.Logging;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Messaging.Twain
{
	public class TwainMessenger
	{
		public static TwainMessenger Instance { get; } = new TwainMessenger();

		private UdpClient client;

		public void Start()
		{
			client = new UdpClient();
		}

		public void Stop()
		{
			client?.Close();
			client = null;
		}

		public void NotifyTwainTransfer()
		{
			Send("transfer");
		}

		public void NotifyTwainClose()
		{
			Send("close");
		}

		private void Send(string message)
		{
			byte[] data = Encoding.ASCII.GetBytes(message);
			client?.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, Settings.Default.TwainPort));
			// The log line is written even when no client exists and nothing was sent.
			Log.InfoFormat("TWAIN: {0} sent", message);
		}
	}
}
