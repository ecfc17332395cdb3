/*
 * Result of checking activation data: None, Ok, or which part was found invalid.
 */
namespace Mars.inPhoto.Core.Protection
{
	internal enum CheckActivationDataResult
	{
		None,
		Ok,
		InvalidSerialNumber,
		InvalidActivationCode,
		InvalidAuthenticationCode,
		InvalidHardwareId
	}
}
