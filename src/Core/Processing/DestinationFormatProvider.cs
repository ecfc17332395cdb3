/*
 * Returns one entry of ImageFormatConverter.Infos, using the DestinationFormat setting as an index
 * into its five entries in table order: bmp, gif, jpg, png, tif.
 */
using System.Diagnostics;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Processing
{
    [ServiceMeta(RegisterSelf = true, Shared = true)]
    public class DestinationFormatProvider : IService
    {
        public ImageFormatConverter.ImageFormatInfo Get()
        {
            Debug.Assert(ImageFormatConverter.Infos.Length == 5);
            // An index outside 0 to 4 throws IndexOutOfRangeException.
            return ImageFormatConverter.Infos[Settings.Default.DestinationFormat];
        }
    }
}
