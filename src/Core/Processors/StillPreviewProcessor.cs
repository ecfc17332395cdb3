/*
 * Replaces live frames with a fixed image when the StillPreview value of the application registry
 * key names an existing file. The file is loaded once, during construction; any failure is logged
 * and leaves the processor inactive. While an image is loaded, each frame's preview and source are
 * replaced with fresh copies of it.
 */
using System;
using System.Drawing;
using System.IO;
using Mars.Common;
using Mars.Common.Logging;
using Mars.inPhoto.Core.Processing;

namespace Mars.inPhoto.Core.Processors
{
    [ServiceMeta(RegisterSelf = true)]
    public class StillPreviewProcessor : ProcessorBase, IService
    {
        private const string StillPreview = "StillPreview";
        private readonly Bitmap image;

        public StillPreviewProcessor()
        {
            try
            {
                using (var key = AppInfo.OpenAppRegKey())
                {
                    var file = (string)key.GetValue(StillPreview);
                    // File.Exists returns false for a missing (null) value, so no image is loaded
                    // in that case.
                    if (File.Exists(file))
                    {
                        try
                        {
                            using(var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                            {
                                image = new Bitmap(stream);
                            }
                            Log.DebugFormat("Using still preview image from {0}", file);
                        }
                        catch (Exception ex)
                        {
                            Log.ErrorFormat("Cann't load still preview image from {0} : {1}", file, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches registry errors, including a value that is not a string, so
                // construction does not throw.
                Log.ErrorFormat("StillPreviewProcessor initialization failed: {0}", ex);
            }
        }

        /// <summary>
        /// Returns a new copy on each call, so processors that modify or dispose the frame leave
        /// the stored image intact.
        /// </summary>
        private Bitmap CreateFrame()
        {
            return new Bitmap(image);
        }

        public override void Process(ProcessorContext context)
        {
            if (image != null)
            {
                context.Preview = CreateFrame();
                context.Source = CreateFrame();
            }
        }
    }

}
