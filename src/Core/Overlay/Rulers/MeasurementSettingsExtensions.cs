/*
 * Stores calibrations in MeasurementSettings as plain dictionaries along with an active index, and
 * turns them back into Calibration objects on load. Every write method ends with settings.Save(),
 * and AddCalibration saves the list before it stores the new index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    static class MeasurementSettingsExtensions
    {
        public static Calibration LoadCalibration(this MeasurementSettings settings)
        {
            var cals = settings.LoadCalibrations();
            var index = settings.CalibrationIndex;
            // An index of -1, or one past the end of the stored list, falls back to
            // Calibration.Default.
            return index >= 0 && index < cals.Length ? cals[index] : Calibration.Default;
        }

        public static Calibration[] LoadCalibrations(this MeasurementSettings settings)
        {
            var ser = new JavaScriptSerializer();
            ser.RegisterConverters(new[] { new CalibrationConverter() });
            // Missing stored data loads as an empty array.
            return (settings.Calibrations ?? Enumerable.Empty<Dictionary<string, object>>())
                .Select(ser.ConvertToType<Calibration>)
                .ToArray();
        }

        public static void SaveCalibrations(this MeasurementSettings settings, Calibration[] calibrations)
        {
            var ser = new JavaScriptSerializer();
            var des = new JavaScriptSerializer();

            des.RegisterConverters(new[] { new CalibrationConverter() });

            // Each calibration is written to JSON text and read back as a plain dictionary, which
            // is the form the settings hold.
            settings.Calibrations = calibrations
                .Select(calibration => des.Deserialize<Dictionary<string, object>>(ser.Serialize(calibration)))
                .ToArray();
            settings.Save();
        }

        public static void SetCalibration(this MeasurementSettings settings, Calibration calibration)
        {
            var cals = settings.LoadCalibrations();
            var named = cals.FirstOrDefault(x => x.Name == calibration.Name);
            // When no name matches, named is null and IndexOf normally gives -1, which
            // LoadCalibration treats as the default calibration.
            settings.CalibrationIndex = cals.ToList().IndexOf(named);
            settings.Save();
        }

        public static void SetCalibrationIndex(this MeasurementSettings settings, int index)
        {
            settings.CalibrationIndex = index;
            settings.Save();
        }

        public static void AddCalibration(this MeasurementSettings settings, Calibration calibration)
        {
            var cals = settings.LoadCalibrations().ToList();
            cals.Add(calibration);
            settings.SaveCalibrations(cals.ToArray());
            // The new calibration is appended at the end of the list and then made the active one.
            settings.SetCalibrationIndex(cals.IndexOf(calibration));
        }
    }
}
