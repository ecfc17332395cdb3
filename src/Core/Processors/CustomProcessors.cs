/*
 * Holds two preview processors. One stamps demo text on the preview and on the optional extra
 * bitmap; the other paints under- and over-exposed preview pixels with configured colours.
 */
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Processors
{
    public class DemoTextProcessor : ProcessorBase
    {
        public string Text { get; set; }

        public override void Process(ProcessorContext context)
        {
            DrawingUtils.DrawDemoText(context.Preview, Text);

            Bitmap extra = context.Extra;
            if (extra == null)
                return;

            DrawingUtils.DrawDemoText(extra, Text);
        }
    }

    public class ExposureControlProcessor : ProcessorBase
    {
        /// <summary>
        /// These values are read from settings once, when the type is first used; later setting
        /// changes are not picked up.
        /// </summary>
        private static readonly float minLightness = Settings.Default.ZebraMinLightness;
        private static readonly Color underExpositionColor = Settings.Default.ZebraUnderExpositionColor;
        private static readonly float maxLightness = Settings.Default.ZebraMaxLightness;
        private static readonly Color overExpositionColor = Settings.Default.ZebraOverExpositionColor;

        public override void Process(ProcessorContext context)
        {
            var image = context.Preview;

            using (var hls = new Image<Hls, byte>(image))
            using (Image<Gray, byte> lightness = hls[1])
            using (Image<Gray, byte> under = lightness.ThresholdBinaryInv(new Gray(minLightness - 1), new Gray(255)))
            using (Image<Gray, byte> over = lightness.ThresholdBinary(new Gray(maxLightness - 1), new Gray(255)))
            {
                Image<Bgr, byte> result = new Image<Bgr, byte>(image);
                result.SetValue(new Bgr(underExpositionColor), under);
                result.SetValue(new Bgr(overExpositionColor), over);

                context.Preview = result.Bitmap;
            }
            // The replaced preview bitmap is disposed after its last use.
            image.Dispose();
        }
    }

}
