/*
 * Contract for a mouse handler that takes down, move and up events and raises cursor-change and
 * refresh requests.
 */
using System;
using System.Windows.Forms;

namespace Mars.Common.Controls
{
	public interface IInteractionController
	{
		void OnMouseDown(MouseEventArgs e);
		void OnMouseMove(MouseEventArgs e);
		void OnMouseUp(MouseEventArgs e);
		event Action<Cursor> SetCursor;
		event Action Refresh;
	}
}
