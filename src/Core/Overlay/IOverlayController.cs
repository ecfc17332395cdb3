/*
 * Supplies an overlay's menu items and draws the overlay onto a graphics surface within the given
 * bounds.
 */
using System.Collections.Generic;
using System.Drawing;

using Mars.inPhoto.Core.UI;

namespace Mars.inPhoto.Core.Overlay
{
	internal interface IOverlayController
	{
		IEnumerable<MenuItemAdapter> MenuItems { get; }
		void DrawOverlay(Graphics graphics, Rectangle bounds);
	}
}
