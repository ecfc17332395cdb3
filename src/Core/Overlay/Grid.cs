/*
 * Offers grid overlays of none, 3×3, 4×4 and 10×10 cells, loaded and edited through OverlayItems
 * under the "Grid" setting. The stored number is a position in Kinds, so their order must not
 * change.
 */
using System.Drawing;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay
{
    internal static class Grid
    {
        private static OverlayItem[] Kinds()
        {
            return new OverlayItem[] { new OverlayItem.None(), new Lines(3), new Lines(4), new Lines(10) };
        }

        public static class Utils
        {
            public static OverlayItem Load()
            {
                return OverlayItems.Load(Kinds(), "Grid");
            }

            public static Maybe<OverlayItem> Edit(OverlayItem current)
            {
                return OverlayItems.Edit(Kinds(), "Grid", current, Resources.Main_SetGrid);
            }
        }

        private class Lines : OverlayItem
        {
            private readonly int cells;

            public Lines(int cells)
                : base(string.Format("{0} x {0}", cells))
            {
                this.cells = cells;
            }

            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
                // A grid of n cells needs n−1 inner lines each way; with 3 cells over a width of
                // 300 starting at 0, vertical lines fall at 100 and 200.
                for (int i = 1; i < cells; i++)
                {
                    // Dividing by a float keeps positions fractional instead of truncating.
                    float x = bounds.Left + bounds.Width * i / (float)cells;
                    float y = bounds.Top + bounds.Height * i / (float)cells;
                    graphics.DrawLine(Pen, x, bounds.Top, x, bounds.Bottom);
                    graphics.DrawLine(Pen, bounds.Left, y, bounds.Right, y);
                }
            }
        }
    }
}
