/*
 * Copies the metadata gathered in a ProcessorContext onto an output image. Raw property items go
 * first, then EXIF properties, then an orientation reset, and finally the DPI.
 */
using System.Drawing;
using System.Drawing.Imaging;
using ExifUtils.Exif;
using ExifUtils.Exif.IO;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Processing
{
    public static class TagManager
    {
        public static void ApplyTagsTo(this ProcessorContext context, Image image)
        {
            SetPropertyItems(image, context);
            // The cast throws InvalidCastException when the image is not a Bitmap.
            Resolution.SetInImage((Bitmap) image, context.Dpi);
        }

        private static void SetPropertyItems(Image image, ProcessorContext context)
        {
            context.PropertyItems.ForEach(image.SetPropertyItem);
            context.Tags.ForEach(exifProperty => ExifWriter.AddExifData(image, exifProperty));

            FixImageOrientation(image);
        }

        private static void FixImageOrientation(Image image)
        {
            // Only an existing orientation tag is rewritten, and it is set to Normal.
            if (ExifReader.GetExifData(image, ExifTag.Orientation).Contains(ExifTag.Orientation))
            {
                var exifProperty = new ExifProperty(ExifTag.Orientation, TagValues.ExifTagOrientation.Normal);
                ExifWriter.AddExifData(image, exifProperty);
            }
        }
    }
}
