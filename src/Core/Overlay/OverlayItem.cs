/*
 * Base class for overlay items that draw with their own pen under a per-item lock. Subclasses
 * supply InternalDraw; Draw and the Color setter take the same lock, so a colour change waits for
 * any draw in progress. Equality and hash codes follow a per-instance id, not field values.
 */
using System.Drawing;

namespace Mars.inPhoto.Core.Overlay
{
    internal abstract class OverlayItem
    {
        private readonly object lockObj = new object();

        private static int nextId;
        /// <summary>
        /// Each new instance takes the next number from a static counter; this id alone decides
        /// equality and the hash code.
        /// </summary>
        private readonly int id = ++nextId;

        protected OverlayItem(string title)
        {
            Title = title;
            Pen = new Pen(Color.LightGray);
        }
        protected abstract void InternalDraw(Graphics graphics, Rectangle bounds);

        protected Pen Pen { get; }
        public string Title { get; }

        public Color Color
        {
            get { return Pen.Color; }
            set
            {
                lock (lockObj)
                {
                    Pen.Color = value;
                }
            }
        }
        public override string ToString()
        {
            return Title;
        }
        protected bool Equals(OverlayItem other)
        {
            return id == other.id;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((OverlayItem) obj);
        }
        public override int GetHashCode()
        {
            return id;
        }
        /// <summary>
        /// Resolves to object.Equals(left, right): two nulls are equal, a single null is not, and
        /// otherwise the virtual Equals(object) compares ids.
        /// </summary>
        public static bool operator ==(OverlayItem left, OverlayItem right)
        {
            return Equals(left, right);
        }
        public static bool operator !=(OverlayItem left, OverlayItem right)
        {
            return !Equals(left, right);
        }
        /// <summary>
        /// Shallow copy: the clone keeps the original's id, pen and lock object, so it compares
        /// equal to the original and shares its colour.
        /// </summary>
        public OverlayItem Clone()
        {
            return (OverlayItem)MemberwiseClone();
        }
        public void Draw(Graphics graphics, Rectangle bounds)
        {
            lock (lockObj)
            {
                InternalDraw(graphics, bounds);
            }
        }

        /// <summary>
        /// Item that draws nothing; its title comes from the NoneOverlay resource.
        /// </summary>
        internal class None : OverlayItem
        {
            public None() : base(Properties.Resources.NoneOverlay)
            {
            }
            protected override void InternalDraw(Graphics graphics, Rectangle bounds)
            {
            }
        }
    }
}
