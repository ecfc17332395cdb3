/*
 * Draws face-tracking marks onto the preview under SyncRoot. When a face was detected and
 * ShowFaceFrame is on, the whole preview turns grayscale except the crop area, which is copied
 * back in colour from a snapshot. The detected face then gets a yellow frame, and the crop gets a
 * red border if NotFit is set or a green one otherwise. Without a detected face, a small yellow
 * square marks the preview. When there is no result, the state is Hidden, or the frame is turned
 * off, no marks are drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Mars.Common.Logging;
using Mars.Common.Processing;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Processing;

namespace Mars.inPhoto.Core.Processors
{
    public class FaceDrawingProcessor : ProcessorBase
    {
        private const int CropPenWidth = 2;

        private readonly Pen yellowPen = new Pen(Brushes.Yellow, 1);
        private readonly Pen greenPen = new Pen(Brushes.Green, CropPenWidth);
        private readonly Pen redPen = new Pen(Brushes.Red, CropPenWidth);
        private readonly Rectangle noFaceMark = new Rectangle(20, 20, 4, 4);
        private readonly Point zeroPoint = new Point(0, 0);
        public bool ShowFaceFrame { get; set; }

        public override void Process(ProcessorContext context)
        {
            lock (SyncRoot)
            {
                try
                {
                    DrawFace(context.Preview, context.FaceDetectionResult);
                }
                catch (Exception ex)
                {
                    Log.ErrorFormat("Error in FaceDrawingProcessor: {0}\r\n{1}", ex, ex.StackTrace);
                    // The exception is logged and then rethrown to the caller.
                    throw;
                }
            }
        }

        private void DrawFace(Bitmap image, FaceDetectionResult result)
        {
            if (image == null)
                throw new ArgumentNullException("image");
            if (result == null)
                return;
            // This snapshot keeps the untouched colours, which are needed because the grayscale
            // pass overwrites the preview before the crop is restored.
            using (var temp = image.Clone(new Rectangle(Point.Empty, image.Size), image.PixelFormat))
            {
                using (var g = Graphics.FromImage(image))
                {
                    if (!ShowFaceFrame || result.State == FaceDetectionState.Hidden)
                    {
                        g.DrawImage(image, zeroPoint);
                        return;
                    }
                    if (!result.IsFaceDetected)
                    {
                        g.DrawImage(image, zeroPoint);
                        g.DrawRectangle(yellowPen, noFaceMark);
                        return;
                    }
                    Rectangle crop = result.Crop;
                    // The border is drawn just outside the crop: a crop of (100, 50, 200, 300)
                    // gives (98, 48, 204, 304).
                    var cropEx = new Rectangle(crop.X - CropPenWidth, crop.Y - CropPenWidth, 
                        crop.Width + CropPenWidth*2, crop.Height + CropPenWidth*2);
                    using (Bitmap gray = DrawingUtils.ConvertToGrayscale(image))
                        g.DrawImage(gray, zeroPoint);

                    // The same rectangle serves as source and target, so the coloured crop keeps
                    // its position.
                    g.DrawImage(temp, crop, crop, GraphicsUnit.Pixel);

                    if (ShowFaceFrame)
                        g.DrawRectangle(yellowPen, result.Face);

                    g.DrawRectangle(result.NotFit ? redPen : greenPen, cropEx);
                }
            }
        }        
    }
}
