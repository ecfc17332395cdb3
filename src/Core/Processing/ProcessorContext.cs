/*
 * Holds the bitmaps and metadata passed through one processing pass: the source, a preview, an
 * optional extra image, face detection results, the source's EXIF property items read at
 * construction, an optional DPI and tags to add. Dispose releases the source, the preview and the
 * extra image if it is set, so the context owns whatever bitmaps it holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ExifUtils.Exif;
using Mars.Common.Processing;

namespace Mars.inPhoto.Core.Processing
{
	public class ProcessorContext : IDisposable
    {
        /// <summary>
        /// The single-argument constructor clones the source, so processors can change the preview
        /// without touching the source.
        /// </summary>
        public ProcessorContext(Bitmap source)
            :this(source, (Bitmap)source.Clone())
        {
        }

        public Bitmap Source { get; internal set; }

        public Bitmap Preview { get; set; }

        public Bitmap Extra { get; set; }

        public FaceDetectionResult FaceDetectionResult { get; set; }

        public PropertyItem[] PropertyItems { get; private set; }

        public int? Dpi { get; set; }

        public List<ExifProperty> Tags { get; } = new List<ExifProperty>();

        public ProcessorContext(Bitmap source, Bitmap preview)
        {
            Source = source;
            Preview = preview;
            // Read once from the source. Replacing Source later does not update this array.
            PropertyItems = source.PropertyItems;
            FaceDetectionResult = new FaceDetectionResult();
        }

        public void Dispose()
        {
	        Source.Dispose();
	        Preview.Dispose();
            Extra?.Dispose();
        }
    }
}
