/*
 * Combines several overlay controllers into one. Drawing is forwarded to each child in the order
 * they were added. The menu is the children's items with a separator between non-empty groups,
 * built lazily each time MenuItems is enumerated.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mars.inPhoto.Core.UI;

namespace Mars.inPhoto.Core.Overlay
{
    internal class CompositeOverlay : IOverlayController
    {
        private readonly List<IOverlayController> overlays = new List<IOverlayController>();

        public CompositeOverlay(params IOverlayController[] overlays)
        {
            this.overlays.AddRange(overlays ?? new IOverlayController[0]);
        }

        public void Add(IOverlayController controller)
        {
            overlays.Add(controller);
        }

        public IEnumerable<MenuItemAdapter> MenuItems
        {
            get { return GetMenuItems(); }
        }

        private IEnumerable<MenuItemAdapter> GetMenuItems()
        {
            var separator = Enumerable.Repeat(new MenuItemSeparator(), 1);
            // Each non-empty child contributes a separator followed by its items, and Skip(1)
            // removes the leading separator. For example, [A,B], [], [C] gives A, B, separator, C.
            // The same separator object is used for every gap.
            return overlays.SelectMany(
                a => a.MenuItems.Any()
                    ? separator.Concat(a.MenuItems)
                    : a.MenuItems).Skip(1);
        }

        public void DrawOverlay(Graphics graphics, Rectangle bounds)
        {
            foreach (var overlay in overlays)
            {
                overlay.DrawOverlay(graphics, bounds);
            }
        }
    }
}
