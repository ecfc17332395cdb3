/*
 * Holds three float values for a graduated scale, all set once in the constructor and read-only
 * afterwards. Clone returns a separate object with the same three values, so a caller can keep its
 * own copy.
 */
namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public class ScaleGraduation
    {
        public ScaleGraduation(float division, float intermediate, float scale)
        {
            Division = division;
            Intermediate = intermediate;
            Scale = scale;
        }

        public float Division { get; private set; }
        public float Intermediate { get; private set; }
        public float Scale { get; private set; }

        public ScaleGraduation Clone()
        {
            return new ScaleGraduation(Division, Intermediate, Scale);
        }
    }
}
