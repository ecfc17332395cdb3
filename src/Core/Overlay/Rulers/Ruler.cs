/*
 * Ruler overlays measured in calibration divisions: none, tick marks along the top and left edges,
 * or a grid one division apart. The stored ruler setting is a position in Kinds, and Calibration
 * must be set before the edge or grid kinds draw.
 */
using System;
using System.Drawing;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    internal abstract class Ruler : OverlayItem
    {
        /// <summary>
        /// Base tick length in pixels; intermediate ticks are twice it and scale ticks three times.
        /// </summary>
        private const float TickLength = 6;

        protected Ruler(string title)
            : base(title)
        {
        }

        public Calibration Calibration { get; set; }

        public static Ruler[] Kinds()
        {
            // Fresh instances each call, in the order the saved index expects.
            return new Ruler[] { new NoRuler(), new EdgeRuler(), new GridRuler() };
        }

        private class NoRuler : Ruler
        {
            public NoRuler()
                : base(Resources.NoneOverlay)
            {
            }

            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
            }
        }

        private class EdgeRuler : Ruler
        {
            public EdgeRuler()
                : base(Resources.Ruler_Edges)
            {
            }

            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
                float step = Calibration.GetDivisionPixels(bounds);
                // Intermediate and scale intervals are turned into division counts, at least 1 so
                // the modulo tests never divide by zero.
                int intermediate = Math.Max(1, (int)Math.Round(Calibration.Graduation.Intermediate / Calibration.Graduation.Division));
                int scale = Math.Max(1, (int)Math.Round(Calibration.Graduation.Scale / Calibration.Graduation.Division));
                using (var font = new Font(FontFamily.GenericSansSerif, 8))
                using (var brush = new SolidBrush(Color))
                {
                    // Runs to the longer side so both edges are covered; each axis drops its ticks
                    // once past its own edge.
                    for (int i = 0; i * step < Math.Max(bounds.Width, bounds.Height); i++)
                    {
                        // Example: division 1, intermediate 5, scale 10 gives 6-pixel ticks, 12
                        // pixels at every 5th and 18 at every 10th.
                        float length = i % scale == 0 ? TickLength * 3 : i % intermediate == 0 ? TickLength * 2 : TickLength;
                        float x = bounds.Left + i * step;
                        float y = bounds.Top + i * step;
                        // Only scale ticks carry a label, and never the one at the origin.
                        string label = i % scale == 0 && i > 0 ? Calibration.GetDivisionUnits(i) : null;
                        if (x <= bounds.Right)
                        {
                            graphics.DrawLine(Pen, x, bounds.Top, x, bounds.Top + length);
                            if (label != null)
                                graphics.DrawString(label, font, brush, x + 1, bounds.Top + length);
                        }
                        if (y <= bounds.Bottom)
                        {
                            graphics.DrawLine(Pen, bounds.Left, y, bounds.Left + length, y);
                            if (label != null)
                                graphics.DrawString(label, font, brush, bounds.Left + length, y + 1);
                        }
                    }
                }
            }
        }

        private class GridRuler : Ruler
        {
            public GridRuler()
                : base(Resources.Ruler_Grid)
            {
            }

            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
                // Lines are spaced one division apart in the ruler's colour at half opacity, with
                // accent lines fully opaque.
                var grid = new Grid(Calibration.GetDivisionPixels(bounds), 0) { Color = Color, Alpha = 0.5, AccentAlpha = 1 };
                grid.Draw(graphics, bounds);
            }
        }
    }
}
