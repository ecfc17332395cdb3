/*
 * Asks the license object for a license with the shared application code, and clears demo mode
 * only on success. A failed check leaves DemoMode as it was.
 */
using Mars.inPhoto.Stubs;

namespace Mars.inPhoto.Core.Protection
{
	public static class GuardantCheck
	{
		public static bool Handle()
		{
			bool licensed = new GuardantLicense().GetLicense(ProtectionStatus.AppCode);
			if (licensed)
				ProtectionStatus.DemoMode = false;
			return licensed;
		}
	}
}
