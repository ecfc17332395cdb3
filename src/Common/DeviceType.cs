/*
 * The two device kinds that ApplicationInformation parses from configuration.
 */
namespace Mars.Common
{
	public enum DeviceType
	{
		Camera,
		Webcam
	}
}
