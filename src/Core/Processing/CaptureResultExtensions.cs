/*
 * Adds an IsSuccessful extension that is true only when a CaptureResult equals
 * CaptureResult.Success.
 */
namespace Mars.inPhoto.Core.Processing
{
    public static class CaptureResultExtensions
    {
        public static bool IsSuccessful(this CaptureResult result)
        {            
            return result == CaptureResult.Success;
        }
    }
}
