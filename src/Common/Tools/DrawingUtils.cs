/*
 * Bitmap helpers: one stamps half-transparent centred text onto an image in place, and the other
 * returns a new grayscale copy.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Mars.Common.Tools
{
	public static class DrawingUtils
	{
		public static void DrawDemoText(Bitmap image, string text)
		{
			// The font height is one eighth of the image height but at least 8 pixels, so 480 rows
			// give 60 px and 40 rows give 8 px.
			using (var g = Graphics.FromImage(image))
			using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, image.Height / 8), FontStyle.Bold, GraphicsUnit.Pixel))
			using (var brush = new SolidBrush(Color.FromArgb(128, Color.White)))
			using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				g.DrawString(text, font, brush, new RectangleF(0, 0, image.Width, image.Height), format);
			}
		}

		public static Bitmap ConvertToGrayscale(Bitmap image)
		{
			var gray = new Bitmap(image.Width, image.Height);
			// Every colour channel becomes 0.299 R + 0.587 G + 0.114 B while alpha is kept, so
			// pure red turns into gray of about 76.
			var matrix = new ColorMatrix(new[]
			{
				new[] { 0.299f, 0.299f, 0.299f, 0, 0 },
				new[] { 0.587f, 0.587f, 0.587f, 0, 0 },
				new[] { 0.114f, 0.114f, 0.114f, 0, 0 },
				new float[] { 0, 0, 0, 1, 0 },
				new float[] { 0, 0, 0, 0, 1 }
			});
			using (var g = Graphics.FromImage(gray))
			using (var attributes = new ImageAttributes())
			{
				attributes.SetColorMatrix(matrix);
				g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height),
					0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			// The caller owns the returned bitmap and must dispose it; the source image is not
			// changed.
			return gray;
		}
	}
}
