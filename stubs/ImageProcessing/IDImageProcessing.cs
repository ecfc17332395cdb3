// Stand-in for the ID image processing module ("IDImageProcessing"): it returns the image unchanged and finds no face.
using System.Drawing;
using Mars.Common.Logging;
using Mars.Common.Processing;

namespace Mars.inPhoto.Stubs
{
	public class IDImageProcessing : IImageProcessorService
	{
		public string Name
		{
			get { return "IDImageProcessing"; }
		}

		public ImageProcessorResult ProcessImage(Bitmap preview, string sourceFile, ImageProcessorMode mode, bool lockedMode)
		{
			Log.InfoFormat("IDImageProcessing: {0} returned unchanged", sourceFile);
			return new ImageProcessorResult { Image = (Bitmap)preview.Clone(), Outcome = ImageProcessingOutcome.None };
		}

		public FaceDetectionResult DetectFace(Bitmap frame)
		{
			return new FaceDetectionResult();
		}
	}
}
