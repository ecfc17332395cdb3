using System.Drawing;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    /// <summary>
    /// How many units the image holds: its full width or height is Value units; for VectorLength,
    /// a line Value image widths long is DisplayValue units long.
    /// </summary>
    public class Measure
    {
        public Measure(MeasureType type, float value, float? displayValue = null)
        {
            Type = type;
            Value = value;
            DisplayValue = displayValue;
        }

        public MeasureType Type { get; private set; }
        public float Value { get; private set; }
        public float? DisplayValue { get; private set; }

        public float CalcUnitPixels(Size size)
        {
            switch (Type)
            {
                case MeasureType.FullHeight:
                    return size.Height / Value;
                case MeasureType.VectorLength:
                    return Value * size.Width / DisplayValue.Value;
                default:
                    return size.Width / Value;
            }
        }
    }
}
