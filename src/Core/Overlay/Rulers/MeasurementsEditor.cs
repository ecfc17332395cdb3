/*
 * Loads and edits the ruler, scale bar and calibrations through a MeasurementSettings store. Every
 * change goes through Saved, which persists the settings and, when a profile is active, updates
 * that profile too. Results reach callers through callbacks, which run only after the user
 * confirms a choice.
 */
using System;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    internal class MeasurementsEditor
    {
        private readonly MeasurementSettings settings;
        /// <summary>
        /// Lazy, so the profiles service is first created in Saved; a null Lazy is allowed.
        /// </summary>
        private readonly Lazy<IProfilesService> profilesService;

        public MeasurementsEditor(MeasurementSettings settings, Lazy<IProfilesService> profilesService)
        {
            this.settings = settings;
            this.profilesService = profilesService;
        }

        public Ruler Load()
        {
            // Builds fresh kinds and returns the saved one with its saved colour.
            return OverlayItems.Load(Ruler.Kinds(), settings.Ruler, settings.RulerColor);
        }

        public ScaleBar LoadScaleBar()
        {
            return OverlayItems.Load(ScaleBar.Kinds(), settings.ScaleBar, settings.ScaleBarColor);
        }

        public void Edit(Ruler current, Action<Ruler> selected)
        {
            OverlayItems.Edit(Ruler.Kinds(), settings.Ruler, current, Resources.Measurements_SetRuler, (index, color) =>
            {
                settings.Ruler = index;
                settings.RulerColor = color;
                Saved();
            }).Do(selected);
        }

        public void EditScaleBar(ScaleBar current, Action<ScaleBar> selected)
        {
            OverlayItems.Edit(ScaleBar.Kinds(), settings.ScaleBar, current, Resources.Measurements_SetScaleBar, (index, color) =>
            {
                settings.ScaleBar = index;
                settings.ScaleBarColor = color;
                Saved();
            }).Do(selected);
        }

        public void NewCalibration(VectorMeasureParams measure, Action<Calibration> selected)
        {
            // The line length in image widths, e.g. a 200-pixel line in 400-pixel-wide bounds
            // gives 0.5.
            NewCalibrationDialog.ShowDialog((float)(measure.Vector.Length / measure.Bounds.Width)).Do(calibration =>
            {
                settings.AddCalibration(calibration);
                Saved();
                selected(calibration);
            });
        }

        public void ShowCalibrationManager(Action<Calibration> selected)
        {
            CalibrationManagerForm.ShowOptions(settings.LoadCalibrations(), settings.CalibrationIndex,
                settings.SaveCalibrations,
                (calibration, index) =>
                {
                    settings.SetCalibrationIndex(index);
                    selected(calibration);
                });
            // Runs after the manager closes, whether or not anything changed.
            Saved();
        }

        private void Saved()
        {
            settings.Save();
            var profiles = profilesService?.Value;
            // Updates only when a service exists and its current profile name is non-empty.
            if (!string.IsNullOrEmpty(profiles?.CurrentProfile))
                profiles.Update(profiles.CurrentProfile);
        }
    }
}
