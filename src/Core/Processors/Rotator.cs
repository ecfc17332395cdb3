/*
 * Turns a bitmap in place with RotateFlip and returns that same object; the Rotation's integer
 * value indexes the turns table, so values outside 0 to 3 throw.
 */
using System.Drawing;

namespace Mars.inPhoto.Core.Processors
{
    public class Rotator
    {
        private static readonly RotateFlipType[] turns =
        {
            RotateFlipType.RotateNoneFlipNone,
            RotateFlipType.Rotate90FlipNone,
            RotateFlipType.Rotate180FlipNone,
            RotateFlipType.Rotate270FlipNone
        };

        public Bitmap Rotate(Bitmap image, Rotation rotation)
        {
            if (rotation != Rotation.None)
                image.RotateFlip(turns[(int)rotation]);
            return image;
        }
    }
}
