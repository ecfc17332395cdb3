/*
 * Interaction controller whose mouse handlers ignore every event, so the overlay reacts to no
 * mouse input.
 */
using System;
using System.Windows.Forms;
using Mars.Common.Controls;

namespace Mars.inPhoto.Core.Overlay
{
    public class NoInteractionController : IInteractionController
    {
        public void OnMouseDown(MouseEventArgs e)
        {
        }
        public void OnMouseMove(MouseEventArgs e)
        {
        }
        public void OnMouseUp(MouseEventArgs e)
        {
        }
        public event Action<Cursor> SetCursor;
        public event Action Refresh;
    }
}
