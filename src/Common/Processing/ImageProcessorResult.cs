/*
 * Output of image processing, with a main and an extra bitmap, EXIF tags, an optional DPI and an
 * outcome, plus the processing mode enum.
 */
using System.Collections.Generic;
using System.Drawing;
using ExifUtils.Exif;

namespace Mars.Common.Processing
{
	public class ImageProcessorResult
	{
		public Bitmap Image { get; set; }
		public Bitmap ExtraImage { get; set; }
		public List<ExifProperty> Tags { get; } = new List<ExifProperty>();
		public int? Dpi { get; set; }
		public ImageProcessingOutcome Outcome { get; set; }
	}

	public enum ImageProcessingOutcome
	{
		None,
		Closed
	}

	public enum ImageProcessorMode
	{
		Manual,
		Automatic
	}
}
