/*
 * Draws a measured line annotation, and a variant that hands itself to a callback once drawing
 * ends, which is how a calibration line reports what was drawn.
 */
using System;
using System.Drawing;
using Mars.inPhoto.Core.Overlay.Rulers;

namespace Mars.inPhoto.Core.Overlay.Annotations
{
    internal class LineAnnotation : Annotation
    {
        public override void Draw(Graphics graphics, Rectangle bounds, Calibration calibration)
        {
            var start = ToPixels(Start, bounds);
            var end = ToPixels(End, bounds);
            // Orange while being dragged, yellow once frozen.
            using (var pen = new Pen(State == State.Creating ? Color.Orange : Color.Yellow, 2))
                graphics.DrawLine(pen, start, end);

            // The pixel offset is converted to calibration units before measuring, so the label
            // shows a real-world length.
            var units = calibration.PixelsToUnits(bounds, new SizeF(end.X - start.X, end.Y - start.Y));
            // Euclidean length, e.g. offsets of 3 and 4 units give 5.
            var length = (float)Math.Sqrt(units.Width * units.Width + units.Height * units.Height);
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
                graphics.DrawString(calibration.Format(length), font, Brushes.Yellow, (start.X + end.X) / 2, (start.Y + end.Y) / 2);
        }
    }

    internal class CalibrationLineAnnotation : LineAnnotation
    {
        private readonly Action<CalibrationLineAnnotation> drawn;

        public CalibrationLineAnnotation(Action<CalibrationLineAnnotation> drawn)
        {
            this.drawn = drawn;
        }

        public override void Completed()
        {
            // Runs when OnMouseUp freezes the line.
            drawn(this);
        }
    }
}
