/*
 * Turns on anti-aliasing for shapes and text; call it before drawing overlays.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Mars.inPhoto.Core.Overlay
{
    internal static class RenderingParams
    {
        public static void Apply(Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        }
    }
}
