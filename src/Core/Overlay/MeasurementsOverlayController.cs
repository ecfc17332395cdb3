/*
 * Draws the measurement layer of an image overlay (ruler, scale bar, annotations and a hint
 * notification) and keeps the calibration they measure with. Settings supply the current
 * calibration, ruler and scale bar at construction and on each ApplySettings call. Menu handlers
 * exist only in capture mode; they let the user edit the ruler or scale bar, pick a stored
 * calibration, or draw a line to create a new one. Each change ends by raising Changed. The bounds
 * stored by the last DrawOverlay are used to turn a drawn calibration line into a pixel vector.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mars.inPhoto.Core.Overlay.Annotations;
using Mars.inPhoto.Core.Overlay.Notifications;
using Mars.inPhoto.Core.Overlay.Rulers;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.UI;
using Mars.Common;

namespace Mars.inPhoto.Core.Overlay
{
    internal class MeasurementsOverlayController : IOverlayController
    {
        private readonly MeasurementSettings settings;
        private readonly MeasurementsEditor editor;

        private Ruler ruler;
        private ScaleBar scaleBar;
        private Rectangle bounds;

        private readonly MenuItemAdapter miSetRuler;
        private readonly MenuItemAdapter miSetScaleBar;
        private readonly MenuItemAdapter miNewCalibration;
        private readonly MenuItemAdapter miCalibrationManager;
        private readonly MenuItemAdapter miSetCalibration;

        public AnnotationsController AnnotationsController { get; }

        public Calibration Calibration { get; private set; }
        /// <summary>
        /// Yields the five calibration items in capture mode and an empty sequence otherwise, since
        /// the items are only created in capture mode.
        /// </summary>
        public virtual IEnumerable<MenuItemAdapter> MenuItems
        {
            get
            {
                if (AppInfo.IsCapture)
                {
                    yield return miSetRuler;
                    yield return miSetScaleBar;
                    yield return miNewCalibration;
                    yield return miSetCalibration;
                    yield return miCalibrationManager;
                }
            }
        }
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler Changed = delegate { };
        private PreviewNotification notification = Notification.None;

        public MeasurementsOverlayController(AnnotationsController annotationsController,
            MeasurementSettings settings,
            Lazy<IProfilesService> profilesService)
        {
            AnnotationsController = annotationsController;
            this.settings = settings;
            // Outside capture mode the menu fields stay null; MenuItems and CreateCalibrationItems
            // check the same flag, so they never touch them.
            if (AppInfo.IsCapture)
            {
                miSetRuler = new MenuItemAdapter(Resources.Measurements_SetRuler, null, (s, e) => EditRuler());
                miSetScaleBar = new MenuItemAdapter(Resources.Measurements_SetScaleBar, null, (s, e) => EditScaleBar());
                miNewCalibration = new MenuItemAdapter(Resources.Measurements_NewCalibration, null, (s, e) => NewCalibration());
                // Has no click handler; CreateCalibrationItems fills it with one child item per
                // stored calibration.
                miSetCalibration = new MenuItemAdapter(Resources.Measurements_SetCalibration);
                miCalibrationManager = new MenuItemAdapter(Resources.Measurements_CalibrationManager, null, (s, e) => ShowCalibrationManagerForm());
            }
            editor = new MeasurementsEditor(this.settings, profilesService);
            // Must run after editor is created, because ApplySettings loads the ruler and scale
            // bar through it.
            ApplySettings();
        }

        public void ApplySettings()
        {
            Calibration = settings.LoadCalibration();
            ruler = editor.Load();
            scaleBar = editor.LoadScaleBar();
            CreateCalibrationItems();
        }

        private void CreateCalibrationItems()
        {
            if (!AppInfo.IsCapture)
            {
                return;
            }
            // Builds one item per stored calibration and checks the one whose position matches
            // settings.CalibrationIndex; with an index of 1, the second item is checked.
            var calibrationItems = settings.LoadCalibrations()
                                   .Select((calibration, index) => new MenuItemAdapter(
                                       calibration.Name, 
                                       null,
                                       (s, e) => SetCalibration(calibration))
                                   {
                                       Checked = index == settings.CalibrationIndex
                                   });
            miSetCalibration.SetItems(calibrationItems);
        }

        public void DrawOverlay(Graphics graphics, Rectangle bounds)
        {
            // Stored for GetVectorMeasureParams, which converts calibration lines against the area
            // last drawn.
            this.bounds = bounds;
            // Pushed again on every paint because EditRuler and EditScaleBar can replace the ruler
            // and scale bar objects.
            ruler.Calibration = Calibration;
            scaleBar.Calibration = Calibration;
            ruler.Draw(graphics, bounds);
            scaleBar.Draw(graphics, bounds);
            // Applied after the ruler and scale bar are drawn, so it only affects what follows;
            // the notification is drawn last, on top.
            RenderingParams.Apply(graphics);
            AnnotationsController.DrawOverlay(graphics, bounds);
            notification.Draw(graphics, bounds);
        }

        private void EditRuler()
        {
            editor.Edit(ruler, selected =>
            {
                ruler = selected;
                Changed(this, EventArgs.Empty);
            });
        }

        private void SetCalibration(Calibration selected)
        {
            // Settings are updated first so that the menu rebuilt in CalibrationSelected reads the
            // new CalibrationIndex for its check mark.
            settings.SetCalibration(selected);
            CalibrationSelected(selected);
        }

        /// <summary>
        /// Shared end point for picking, managing and creating calibrations: it rebuilds the menu,
        /// makes the calibration current for the ruler and scale bar, and raises Changed.
        /// </summary>
        private void CalibrationSelected(Calibration calibration)
        {
            CreateCalibrationItems();
            Calibration = calibration;
            ruler.Calibration = Calibration;
            scaleBar.Calibration = Calibration;
            Changed(this, EventArgs.Empty);
        }

        private void EditScaleBar()
        {
            editor.EditScaleBar(scaleBar, selected =>
            {
                scaleBar = selected;
                Changed(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Gives "X x Y", with each coordinate formatted by the current calibration.
        /// </summary>
        public string FormatPoint(PointF units)
        {
            return string.Format(
                "{0} x {1}",
                Calibration.Format(units.X),
                Calibration.Format(units.Y));
        }

        private VectorMeasureParams GetVectorMeasureParams(CalibrationLineAnnotation line)
        {
            if (line == null)
            {
                return VectorMeasureParams.Empty;
            }
            // Uses the absolute X and Y extents of the line, so direction doesn't matter;
            // PercentsToPixels scales them against the last drawn bounds and the calibration's
            // measure.
            var vectorWidth = Math.Abs(line.End.X - line.Start.X);
            var vectorHeight = Math.Abs(line.End.Y - line.Start.Y);
            var realSize = new SizeF(vectorWidth, vectorHeight).PercentsToPixels(bounds, Calibration.Measure);
            var vector = new System.Windows.Vector(realSize.Width, realSize.Height);
            // A line whose start and end coincide gives 0 by 0 and so a zero-length vector, which
            // is treated like a null line.
            if (Math.Abs(vector.Length) < float.Epsilon)
            {
                return VectorMeasureParams.Empty;
            }
            return new VectorMeasureParams(bounds, vector);
        }

        private void NewCalibration()
        {
            // The tool creates calibration lines that call ShowNewCalibrationForm when finished;
            // the hint stays until a usable line is drawn.
            AnnotationsController.SelectAnnotationTool(
                () => new CalibrationLineAnnotation(ShowNewCalibrationForm));
            notification = Notification.Info(Resources.Measurements_NewCalibrationHint);
            Changed(this, EventArgs.Empty);
        }

        private void ShowNewCalibrationForm(CalibrationLineAnnotation annotation)
        {
            // A zero-length line is ignored, leaving the tool and the hint in place so the user
            // can draw again.
            if (GetVectorMeasureParams(annotation) == VectorMeasureParams.Empty)
            {
                return; 
            }
            editor.NewCalibration(GetVectorMeasureParams(annotation), CalibrationSelected);
            notification = Notification.None;
            AnnotationsController.SelectAnnotationTool(null);
            Changed(this, EventArgs.Empty);
        }

        private void ShowCalibrationManagerForm()
        {
            editor.ShowCalibrationManager(CalibrationSelected);
        }
    }
}
