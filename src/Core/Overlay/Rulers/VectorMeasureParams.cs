/*
 * Pairs a pixel rectangle with a vector, and converts a size given in percent of a rectangle into
 * pixels.
 */
using System.Drawing;
using System.Windows;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public class VectorMeasureParams
    {
        /// <summary>
        /// Empty holds an empty rectangle and a zero vector.
        /// </summary>
        public static readonly VectorMeasureParams Empty = new VectorMeasureParams(Rectangle.Empty, new Vector());

        public VectorMeasureParams(Rectangle bounds, Vector vector)
        {
            Bounds = bounds;
            Vector = vector;
        }

        public Rectangle Bounds { get; private set; }
        public Vector Vector { get; private set; }
    }

    public static class PercentsExtensions
    {
        public static SizeF PercentsToPixels(this SizeF percents, Rectangle bounds, Measure measure)
        {
            // Each side scales by the matching side of the bounds, in float arithmetic: 50 x 25
            // percent of a 640 x 480 rectangle gives 320 x 120 pixels.
            return new SizeF(percents.Width * bounds.Width / 100, percents.Height * bounds.Height / 100);
        }
    }
}
