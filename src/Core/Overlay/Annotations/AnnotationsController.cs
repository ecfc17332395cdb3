/*
 * Lets the user draw annotations with the mouse over the image and keeps them for painting. A
 * selected tool is a factory: left button down creates an annotation at the cursor, moves stretch
 * its end, and button up freezes it, runs its Completed hook and raises AnnotationCompleted.
 * Points are kept in percent of the image bounds via Converter, which must be set before mouse
 * events or drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mars.Common.Controls;

namespace Mars.inPhoto.Core.Overlay.Annotations
{
    internal abstract class AnnotationsController : IInteractionController
    {
        private readonly List<Annotation> annotations = new List<Annotation>();
        /// <summary>
        /// Factory for new annotations; null means no tool is active and mouse presses are ignored.
        /// </summary>
        private Func<Annotation> tool;
        /// <summary>
        /// The annotation being dragged right now, or null between drags.
        /// </summary>
        private Annotation current;

        public Converter Converter { get; set; }

        /// <summary>
        /// Each event starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action AnnotationCompleted = delegate { };
        public event Action<Cursor> SetCursor = delegate { };
        public event Action Refresh = delegate { };

        /// <summary>Selects the tool that creates annotations; null ends the tool and clears what it drew.</summary>
        public void SelectAnnotationTool(Func<Annotation> annotationTool)
        {
            tool = annotationTool;
            // Abandons any drag in progress so later mouse moves stop changing it.
            current = null;
            if (tool == null)
                annotations.Clear();
            SetCursor(tool == null ? Cursors.Default : Cursors.Cross);
            Refresh();
        }

        public void OnMouseDown(MouseEventArgs e)
        {
            if (tool == null || e.Button != MouseButtons.Left)
                return;
            current = tool();
            current.State = State.Creating;
            // Start and End begin equal, so a click with no movement gives a zero-length
            // annotation.
            current.Start = current.End = Converter.ToPercents(e.Location);
            // Added at once so it is painted while still being dragged.
            annotations.Add(current);
        }

        public void OnMouseMove(MouseEventArgs e)
        {
            if (current == null)
                return;
            current.End = Converter.ToPercents(e.Location);
            Refresh();
        }

        public void OnMouseUp(MouseEventArgs e)
        {
            if (current == null)
                return;
            var completed = current;
            // Cleared before the callbacks so any handler that runs sees no drag in progress.
            current = null;
            completed.End = Converter.ToPercents(e.Location);
            completed.State = State.Frozen;
            completed.Completed();
            AnnotationCompleted();
            Refresh();
        }

        public void DrawOverlay(Graphics graphics, Rectangle bounds)
        {
            foreach (var annotation in annotations)
                annotation.Draw(graphics, bounds, Converter.Calibration);
        }
    }

    /// <summary>
    /// Adds nothing to the base controller; it is the concrete type to create.
    /// </summary>
    internal class PreviewAnnotationsController : AnnotationsController
    {
    }
}
