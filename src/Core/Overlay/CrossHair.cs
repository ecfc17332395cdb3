/*
 * Offers the crosshair overlay kinds and loads or edits the chosen one through OverlayItems, keyed
 * by the "CrossHair" setting and its colour. The saved setting is a position in the Kinds array,
 * so that array's order fixes what each stored number means.
 */
using System.Drawing;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay
{
    internal static class CrossHair
    {
        private static OverlayItem[] Kinds()
        {
            // Built fresh on every call so each load or edit works on its own instances.
            return new OverlayItem[] { new OverlayItem.None(), new Cross(1), new Cross(0.1f), new Circle() };
        }

        public static class Utils
        {
            public static OverlayItem Load()
            {
                return OverlayItems.Load(Kinds(), "CrossHair");
            }

            public static Maybe<OverlayItem> Edit(OverlayItem current)
            {
                return OverlayItems.Edit(Kinds(), "CrossHair", current, Resources.Main_SetCrossHair);
            }
        }

        private class Cross : OverlayItem
        {
            private readonly float size;

            public Cross(float size)
                : base(size < 1 ? Resources.CrossHair_Small : Resources.CrossHair_Full)
            {
                this.size = size;
            }

            /// <summary>
            /// Size is the fraction of the bounds the cross spans: 1 reaches the edges, and with
            /// 0.1 a 400×300 area gets arms of ±20 and ±15 pixels, a 40×30 cross.
            /// </summary>
            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
                float cx = bounds.Left + bounds.Width / 2f;
                float cy = bounds.Top + bounds.Height / 2f;
                float dx = bounds.Width * size / 2;
                float dy = bounds.Height * size / 2;
                graphics.DrawLine(Pen, cx - dx, cy, cx + dx, cy);
                graphics.DrawLine(Pen, cx, cy - dy, cx, cy + dy);
            }
        }

        private class Circle : OverlayItem
        {
            public Circle()
                : base(Resources.CrossHair_Circle)
            {
            }

            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
                // The radius is a quarter of the shorter side, so a 400×300 area gets a centred
                // circle of radius 75.
                float radius = System.Math.Min(bounds.Width, bounds.Height) / 4f;
                graphics.DrawEllipse(Pen, bounds.Left + bounds.Width / 2f - radius, bounds.Top + bounds.Height / 2f - radius,
                    radius * 2, radius * 2);
            }
        }
    }
}
