/*
 * Outcome of a capture: success, failure, or a request to close the application.
 */
namespace Mars.inPhoto.Core.Processing
{
	public enum CaptureResult
	{
		Success,
		Fail,
		CloseApp
	}
}
