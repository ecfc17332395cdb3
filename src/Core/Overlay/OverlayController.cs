/*
 * Draws a grid and a crosshair over the image and offers one menu item to edit each. Both items
 * are loaded once at construction. Each edit replaces the stored item only when its editor yields
 * a value, and the next DrawOverlay paints the current items, grid first and crosshair on top.
 */
using System.Collections.Generic;
using System.Drawing;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.UI;

namespace Mars.inPhoto.Core.Overlay
{
    internal class OverlayController : IOverlayController
    {
        private readonly MenuItemAdapter miSetGrid;
        private readonly MenuItemAdapter miSetCrossHair;

        private OverlayItem grid;
        private OverlayItem crossHair;

        public OverlayController()
        {
            grid = Grid.Utils.Load();
            crossHair = CrossHair.Utils.Load();
            miSetGrid = new MenuItemAdapter(
                Resources.Main_SetGrid,
                null,
                (s, e) => EditGrid());
            miSetCrossHair = new MenuItemAdapter(
                Resources.Main_SetCrossHair,
                null,
                (s, e) => EditCrossHair());
        }

        public IEnumerable<MenuItemAdapter> MenuItems
        {
            get
            {
                yield return miSetGrid;
                yield return miSetCrossHair;
            }
        }

        public void DrawOverlay(Graphics graphics, Rectangle bounds)
        {
            grid.Draw(graphics, bounds);
            crossHair.Draw(graphics, bounds);
        }

        private void EditGrid()
        {
            // The assignment runs inside Do, so the grid is replaced only when Edit yields a
            // selection; otherwise the current one stays.
            Grid.Utils.Edit(grid).Do(selected =>
            {
                grid = selected;
            });
        }
        private void EditCrossHair()
        {
            CrossHair.Utils.Edit(crossHair).Do(selected =>
            {
                crossHair = selected;
            });
        }
    }
}
