/*
 * Connects the image source, or reconnects it.
 */
namespace Mars.inPhoto.Core
{
	public interface IImageSourceConnector
	{
		void Connect();
		void Reconnect();
	}
}
