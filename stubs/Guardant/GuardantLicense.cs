// Stand-in for the Guardant dongle: no dongle is attached here, so every licence request is refused.
using Mars.inPhoto.Core.Protection;

namespace Mars.inPhoto.Stubs
{
	public class GuardantLicense : IGuardantLicense
	{
		public bool GetLicense(byte ProgId)
		{
			return false;
		}
	}
}
