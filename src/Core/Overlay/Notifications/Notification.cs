/*
 * Draws a text banner across the top of the preview. None carries empty text and draws nothing;
 * Info wraps any text for display.
 */
using System.Drawing;

namespace Mars.inPhoto.Core.Overlay.Notifications
{
    internal static class Notification
    {
        public static readonly PreviewNotification None = new PreviewNotification(string.Empty);

        public static PreviewNotification Info(string text)
        {
            return new PreviewNotification(text);
        }
    }

    internal class PreviewNotification
    {
        private readonly string text;

        public PreviewNotification(string text)
        {
            this.text = text;
        }

        public void Draw(Graphics graphics, Rectangle bounds)
        {
            if (text.Length == 0)
                return;
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
            {
                // Measuring with the bounds width as the limit makes long text wrap and gives the
                // height it needs.
                var size = graphics.MeasureString(text, font, bounds.Width);
                // The banner is the text height plus 4 pixels of padding above and below.
                var box = new RectangleF(bounds.Left, bounds.Top, bounds.Width, size.Height + 8);
                // Alpha 160 of 255 leaves the image partly visible behind the banner.
                using (var background = new SolidBrush(Color.FromArgb(160, Color.Black)))
                    graphics.FillRectangle(background, box);
                graphics.DrawString(text, font, Brushes.White, new RectangleF(box.X + 4, box.Y + 4, box.Width - 8, size.Height));
            }
        }
    }
}
