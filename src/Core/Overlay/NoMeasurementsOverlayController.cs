/*
 * Measurements overlay whose base receives a function returning Rectangle.Empty and null as its
 * second argument.
 */
using System.Drawing;

namespace Mars.inPhoto.Core.Overlay
{
    internal class NoMeasurementsOverlayController : MainMeasurementsOverlayController
    {
        public NoMeasurementsOverlayController() :
            base(() => Rectangle.Empty, null)
        {
        }
    }
}
