/*
 * Draws a dashed grid over a rectangle at a fixed pixel step, using the accent pen for every tenth
 * line. The drawing is clipped so that a margin along the left and top edges stays clear.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public class Grid
    {
        public Color Color { get; set; }
        public double Alpha { get; set; }
        public double AccentAlpha { get; set; }

        readonly float step;
        readonly int margin;

        public Grid(float stepPixels, int margin)
        {
            step = stepPixels;
            this.margin = margin;
        }

        public void Draw(Graphics graphics, Rectangle bounds)
        {
            // Only the left and top edges move in by the margin; the right and bottom edges stay
            // where they were.
            graphics.SetClip(new Rectangle(bounds.Left + margin, bounds.Top + margin,
                bounds.Width - margin, bounds.Height - margin));

            var pen = new Pen(Color.SetAlpha(Alpha)) { DashStyle = DashStyle.Dash, DashPattern = new[] { 5.0f, 2.0f } };
            var accentPen = new Pen(Color.SetAlpha(AccentAlpha)) { DashStyle = DashStyle.Dash, DashPattern = new[] { 5.0f, 2.0f } };

            int i = 0;
            float x = bounds.Left;
            // The step must be greater than zero, otherwise x never reaches the right edge and the
            // loop never ends.
            while (x < bounds.Right)
            {
                var p = i % 10 == 0 ? accentPen : pen;
                graphics.DrawLine(p, x, bounds.Top, x, bounds.Bottom);
                i++;
                x += step;
            }

            int j = 0;
            float y = bounds.Top;
            while (y < bounds.Bottom)
            {
                var p = j % 10 == 0 ? accentPen : pen;
                graphics.DrawLine(p, bounds.Left, y, bounds.Right, y);
                j++;
                y += step;
            }

            pen.Dispose();
            accentPen.Dispose();

            // Clears the whole clip region, not only the one set at the start of this method.
            graphics.ResetClip();
        }
    }
}
