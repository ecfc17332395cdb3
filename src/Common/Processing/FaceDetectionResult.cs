/*
 * Mutable result of one face detection, with a found flag, face and crop rectangles, a fit flag
 * and a visibility state.
 */
using System.Drawing;

namespace Mars.Common.Processing
{
	public class FaceDetectionResult
	{
		public bool IsFaceDetected { get; set; }
		public Rectangle Face { get; set; }
		public Rectangle Crop { get; set; }
		public bool NotFit { get; set; }
		public FaceDetectionState State { get; set; }

		public FaceDetectionResult Clone()
		{
			// A shallow copy is enough because every member is a value type.
			return (FaceDetectionResult)MemberwiseClone();
		}
	}

	public enum FaceDetectionState
	{
		Visible,
		Hidden
	}
}
