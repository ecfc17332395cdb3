/*
 * Shared static protection state: the application code passed to the license check, and a
 * demo-mode flag that starts on.
 */
namespace Mars.inPhoto.Core.Protection
{
	public static class ProtectionStatus
	{
		public static byte AppCode { get; set; }
		public static bool DemoMode { get; set; } = true;
	}
}
