/*
 * Requests a Guardant license for a program ID byte.
 */
namespace Mars.inPhoto.Core.Protection
{
	public interface IGuardantLicense
	{
		bool GetLicense(byte ProgId);
	}
}
