using System.Drawing;
using Mars.inPhoto.Core.Overlay.Rulers;

namespace Mars.inPhoto.Core.Overlay.Annotations
{
    internal abstract class Annotation
    {
        public State State { get; set; }

        /// <summary>The first point, in percent of the bounds.</summary>
        public PointF Start { get; set; }

        /// <summary>The last point, in percent of the bounds.</summary>
        public PointF End { get; set; }

        public virtual void Completed()
        {
        }

        public abstract void Draw(Graphics graphics, Rectangle bounds, Calibration calibration);

        protected static PointF ToPixels(PointF percents, Rectangle bounds)
        {
            return new PointF(bounds.Left + percents.X * bounds.Width / 100, bounds.Top + percents.Y * bounds.Height / 100);
        }
    }
}
