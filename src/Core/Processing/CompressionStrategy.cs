/*
 * Builds the image compression strategy from the current settings each time GetCurrent is called.
 * When LimitImageSize is on, it returns an adaptive strategy bounded by a size limit; otherwise it
 * returns a constant strategy using ImageCompression.
 */
using Mars.Common.Tools;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Processing
{
    internal static class CompressionStrategy
    {
        internal static IImageCompressionStrategy GetCurrent()
        {
            IImageCompressionStrategy strategy;
            if (Settings.Default.LimitImageSize)
            {
                // The setting is multiplied by 1024 before it is passed on, so 300 becomes 307200.
                var sizeLimit = Settings.Default.ImageSizeLimit*1024;
                strategy = new AdaptiveImageCompressionStrategy(Settings.Default.MaxImageCompression,
                    Settings.Default.ImageCompression, sizeLimit);
            }
            else
                strategy = new ConstImageCompressionStrategy(Settings.Default.ImageCompression);
            return strategy;
        }
    }
}
