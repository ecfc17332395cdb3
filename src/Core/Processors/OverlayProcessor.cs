/*
 * Draws the overlay onto a copy of the context's preview and stores that copy as Extra, leaving
 * the preview itself unchanged. The drawing is handed to the scheduler passed to the constructor.
 */
using System.Drawing;
using System.Reactive.Concurrency;
using Mars.inPhoto.Core.Concurrency;
using Mars.inPhoto.Core.Overlay;
using Mars.inPhoto.Core.Processing;

namespace Mars.inPhoto.Core.Processors
{
    [ServiceMeta(RegisterSelf = true, Shared = true)]
    public class OverlayProcessor : ProcessorBase, IService
    {
        private readonly IScheduler uiScheduler;

        public OverlayProcessor(IScheduler uiScheduler)
        {
            this.uiScheduler = uiScheduler;
        }

        internal IOverlayController Overlay { get; set; }

        public override void Process(ProcessorContext context)
        {
            // Clone gives a separate bitmap, and the graphics is disposed before that bitmap is
            // stored.
            var extra = (Bitmap)context.Preview.Clone();
            using (var graphics = Graphics.FromImage(extra))
            {
                uiScheduler.ScheduleAndWait(() =>
                {
                    // With no Overlay set, each call builds a fresh composite of two new
                    // controllers.
                    var overlay = Overlay ?? new CompositeOverlay(new OverlayController(), new NoMeasurementsOverlayController());
                    overlay.DrawOverlay(graphics, new Rectangle(Point.Empty, extra.Size));
                });
            }
            context.Extra = extra;
        }
    }
}
