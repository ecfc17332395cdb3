/*
 * Defines the stored measurement state: the calibrations list, the selected calibration, and the
 * ruler and scale-bar kinds with their colours. MainMeasurementSettings maps each value onto the
 * application's Settings.Default, keeping calibrations as one JSON string. Setters change only the
 * in-memory settings; Save persists them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Web.Script.Serialization;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    internal abstract class MeasurementSettings
    {
        /// <summary>
        /// One dictionary per calibration, holding its fields by name.
        /// </summary>
        public abstract Dictionary<string, object>[] Calibrations { get; set; }
        public abstract int CalibrationIndex { get; set; }
        public abstract int Ruler { get; set; }
        public abstract Color RulerColor { get; set; }
        public abstract int ScaleBar { get; set; }
        public abstract Color ScaleBarColor { get; set; }
        public abstract void Save();
    }

    internal class MainMeasurementSettings : MeasurementSettings
    {
        public override Dictionary<string, object>[] Calibrations
        {
            // Deserialises a new array on every read, so changing the returned dictionaries alters
            // nothing until the array is assigned back.
            get { return new JavaScriptSerializer().Deserialize<Dictionary<string, object>[]>(Settings.Default.Calibrations); }
            set { Settings.Default.Calibrations = new JavaScriptSerializer().Serialize(value); }
        }

        public override int CalibrationIndex
        {
            get { return Settings.Default.CalibrationIndex; }
            set { Settings.Default.CalibrationIndex = value; }
        }

        /// <summary>
        /// Position in Ruler.Kinds.
        /// </summary>
        public override int Ruler
        {
            get { return Settings.Default.Ruler; }
            set { Settings.Default.Ruler = value; }
        }

        public override Color RulerColor
        {
            get { return Settings.Default.RulerColor; }
            set { Settings.Default.RulerColor = value; }
        }

        /// <summary>
        /// Position in ScaleBar.Kinds.
        /// </summary>
        public override int ScaleBar
        {
            get { return Settings.Default.ScaleBar; }
            set { Settings.Default.ScaleBar = value; }
        }

        public override Color ScaleBarColor
        {
            get { return Settings.Default.ScaleBarColor; }
            set { Settings.Default.ScaleBarColor = value; }
        }

        public override void Save()
        {
            Settings.Default.Save();
        }
    }
}
