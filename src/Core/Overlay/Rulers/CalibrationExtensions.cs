/*
 * Converts between calibrated units and screen pixels for a drawing rectangle, and formats
 * calibrated values as text. Every pixel conversion starts from the pixels-per-unit figure that
 * the calibration's Measure computes for the rectangle's size. That figure is then either scaled
 * by the graduation settings or offset by the rectangle's top-left corner.
 */
using System;
using System.Drawing;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public static class CalibrationExtensions
    {
        public static string GetDivisionUnits(this Calibration calibration, int division)
        {
            // The label for division number n is n times the graduation's division size, written
            // with the calibration's precision.
            return (division * calibration.Graduation.Division).Format(calibration.Precision);
        }

        public static float GetUnitPixels(this Calibration calibration, Rectangle bounds)
        {
            return calibration.Measure.CalcUnitPixels(bounds.Size);
        }

        public static float GetDivisionPixels(this Calibration calibration, Rectangle bounds)
        {
            return calibration.GetUnitPixels(bounds) * calibration.Graduation.Division;
        }

        public static float GetScalePixels(this Calibration calibration, Rectangle bounds)
        {
            return calibration.GetUnitPixels(bounds) * calibration.Graduation.Scale;
        }

        public static float Round(this Calibration calibration, float value)
        {
            return (float)Math.Round(value, calibration.Precision);
        }

        public static PointF UnitsToPixels(this Calibration calibration, Rectangle bounds, PointF units)
        {
            var pix = calibration.GetUnitPixels(bounds);
            // For example, 20 pixels per unit, units (2, 3) and bounds at (10, 5) give the point
            // (50, 65).
            return new PointF(pix*units.X + bounds.Left, pix*units.Y + bounds.Top);
        }

        public static PointF PixelsToUnits(this Calibration calibration, Rectangle bounds, PointF pixels)
        {
            var pix = calibration.GetUnitPixels(bounds);
            // Inverse of UnitsToPixels: the bounds offset is removed before dividing, so with the
            // same figures (50, 65) maps back to (2, 3).
            return new PointF((pixels.X - bounds.Left)/pix, (pixels.Y - bounds.Top)/pix);
        }

        public static SizeF PixelsToUnits(this Calibration calibration, Rectangle bounds, SizeF pixels)
        {
            var pix = calibration.GetUnitPixels(bounds);
            // Sizes are relative, so unlike the point overload no bounds offset is subtracted.
            return new SizeF(pixels.Width / pix, pixels.Height / pix);
        }

        public static string Format(this Calibration calibration, float value, int dimensions = 1)
        {
            // Rounding first means 3.14159 at precision 2 is written as 3.14, followed by the unit
            // caption. A dimensions value of 2 or 3 adds a superscript sign, and any other value
            // adds nothing.
            value = calibration.Round(value);
            var caption = calibration.Unit.Caption;
            var dims = dimensions.DimensionsSuffix();
            return string.Format("{0}{1}{2}", value.Format(calibration.Precision), caption, dims);
        }

        private static string DimensionsSuffix(this int dimensions)
        {
            switch (dimensions)
            {
                case 2:
                    return "²";
                case 3:
                    return "³";
                default:
                    return "";
            }
        }
    }
}
