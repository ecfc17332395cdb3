/*
 * Turns screen points into percent of the current image bounds and exposes the current
 * calibration. Both values come from delegates read on each call, so results follow the latest
 * layout.
 */
using System;
using System.Drawing;
using Mars.inPhoto.Core.Overlay.Rulers;

namespace Mars.inPhoto.Core.Overlay.Annotations
{
    /// <summary>Converts between points on the screen, percent of the image bounds and the calibration's units.</summary>
    internal class Converter
    {
        private readonly Func<Calibration> calibration;
        private readonly Func<Rectangle> bounds;

        public Converter(Func<Calibration> calibration, Func<Rectangle> bounds)
        {
            this.calibration = calibration;
            this.bounds = bounds;
        }

        public Calibration Calibration
        {
            get { return calibration(); }
        }

        public PointF ToPercents(Point screen)
        {
            var rect = bounds();
            // Example: bounds at (100, 50) sized 400×200 and a click at (300, 150) give (50, 50);
            // Annotation.ToPixels maps the percentages back.
            return new PointF((screen.X - rect.Left) * 100f / rect.Width, (screen.Y - rect.Top) * 100f / rect.Height);
        }
    }
}
