/*
 * Resolves and applies image DPI. An explicit value wins; otherwise the ImageResolution setting is
 * used, but only when SetImageResolution is on. A null result leaves images untouched.
 */
using System.Drawing;
using Mars.inPhoto.Core.Processing.Exif;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Processing
{
    public static class Resolution
    {
        public static void SetInImage(Bitmap image, int? dpi)
        {
            if (dpi.HasValue)
            {                
                // The EXIF tag and the bitmap's horizontal and vertical resolution all get the
                // same value.
                ExifHelper.SetImageResolution(image, dpi.Value);
                image.SetResolution(dpi.Value, dpi.Value);
            }
        }

        public static int? GetEffectiveDpi(int? dpi)
        {
            return dpi ?? GetSystemDpi();
        }

        private static int? GetSystemDpi()
        {
            if (!Settings.Default.SetImageResolution)
                return null;
            return Settings.Default.ImageResolution;
        }
    }
}
