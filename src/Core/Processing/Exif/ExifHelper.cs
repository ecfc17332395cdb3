/*
 * Writes EXIF metadata into an in-memory Image. The X and Y resolution are stored as rationals
 * with the resolution unit set to inches, and the Software tag is set to a fixed name.
 */
using System.Drawing;
using ExifUtils.Exif;
using ExifUtils.Exif.IO;

namespace Mars.inPhoto.Core.Processing.Exif
{
	public static class ExifHelper
	{
		public static void SetImageResolution(Image image, int resolution)
		{
			SetResolution(image, resolution, ExifTag.XResolution);
			SetResolution(image, resolution, ExifTag.YResolution);
			SetResolutionUnit(image);
		}

		private static void SetResolution(Image image, int resolution, ExifTag tag)
		{
			// The resolution is stored as a whole-number rational, so 300 becomes 300/1. Together
			// with the inches unit, this reads as 300 dots per inch.
			var rational = new ExifUtils.Rational<int>(resolution, 1);
			var resolutionProperty = new ExifProperty(tag, rational) { Type = ExifType.Rational };
			ExifWriter.AddExifData(image, resolutionProperty);
		}

		private static void SetResolutionUnit(Image image)
		{
			var resolutionUnit = new ExifProperty(ExifTag.ResolutionUnit, TagValues.ExifTagResolutionUnit.INCHES);
			ExifWriter.AddExifData(image, resolutionUnit);
		}

		public static void SetSoftware(Image image)
		{
			var software = new ExifProperty(ExifTag.Software, "inPhoto") { Type = ExifType.String };
			ExifWriter.AddExifData(image, software);
		}
	}
}
