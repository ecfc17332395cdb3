/*
 * Contract for a named image processor that processes a captured image and finds faces in a frame.
 */
using System.Drawing;

namespace Mars.Common.Processing
{
	public interface IImageProcessorService
	{
		string Name { get; }
		ImageProcessorResult ProcessImage(Bitmap preview, string sourceFile, ImageProcessorMode mode, bool lockedMode);
		FaceDetectionResult DetectFace(Bitmap frame);
	}
}
