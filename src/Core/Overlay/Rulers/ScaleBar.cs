/*
 * Scale-bar overlays: none, or a bar in the bottom-right or bottom-left corner whose length is one
 * calibration scale graduation, labelled with that value. The saved setting is a position in
 * Kinds, and Calibration must be set before a corner bar draws.
 */
using System.Drawing;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    internal abstract class ScaleBar : OverlayItem
    {
        protected ScaleBar(string title)
            : base(title)
        {
        }

        public Calibration Calibration { get; set; }

        public static ScaleBar[] Kinds()
        {
            // True comes first, so index 1 is bottom right and 2 is bottom left.
            return new ScaleBar[] { new NoScaleBar(), new CornerScaleBar(true), new CornerScaleBar(false) };
        }

        private class NoScaleBar : ScaleBar
        {
            public NoScaleBar()
                : base(Resources.NoneOverlay)
            {
            }

            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
            }
        }

        private class CornerScaleBar : ScaleBar
        {
            /// <summary>
            /// Gap in pixels from the bottom and from the chosen side.
            /// </summary>
            private const int Margin = 10;
            private readonly bool right;

            public CornerScaleBar(bool right)
                : base(right ? Resources.ScaleBar_BottomRight : Resources.ScaleBar_BottomLeft)
            {
                this.right = right;
            }

            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
                float length = Calibration.GetScalePixels(bounds);
                // Example: bounds from 0 to 400 and a 100-pixel bar on the right start at 400 − 10
                // − 100 = 290.
                float left = right ? bounds.Right - Margin - length : bounds.Left + Margin;
                float y = bounds.Bottom - Margin;
                using (var pen = new Pen(Color, 3))
                    graphics.DrawLine(pen, left, y, left + length, y);
                using (var font = new Font(FontFamily.GenericSansSerif, 9))
                using (var brush = new SolidBrush(Color))
                {
                    string label = Calibration.Format(Calibration.Graduation.Scale);
                    var size = graphics.MeasureString(label, font);
                    // The label is centred over the bar, 2 pixels above it.
                    graphics.DrawString(label, font, brush, left + (length - size.Width) / 2, y - size.Height - 2);
                }
            }
        }
    }
}
