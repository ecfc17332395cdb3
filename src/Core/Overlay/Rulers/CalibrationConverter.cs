/*
 * Rebuilds Unit, Measure and ScaleGraduation values from the name-to-value dictionaries that
 * JavaScriptSerializer produces, by reading known keys and passing them to each type's
 * constructor. It is registered when stored calibrations are turned back into Calibration objects,
 * so these three types are built through it wherever they appear as nested values.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public class CalibrationConverter : JavaScriptConverter
    {
        public override IEnumerable<Type> SupportedTypes
        {
            get
            {
                yield return typeof (Unit);
                yield return typeof (Measure);
                yield return typeof (ScaleGraduation);
            }
        }

        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            if (type == typeof(Unit))
            {
                var name = (string)dictionary["Name"];
                var caption = (string)dictionary["Caption"];

                return new Unit(name, caption);
            }

            if (type == typeof(Measure))
            {
                var measureType = (MeasureType) dictionary["Type"];
                // Numbers are read through ToString and float.Parse, so the value is accepted
                // whatever numeric type the serializer boxed it as.
                var value = float.Parse(dictionary["Value"].ToString());

                float? displayValue = null;
                // Only VectorLength measures read a DisplayValue key; every other measure type
                // gets a null display value.
                if (measureType == MeasureType.VectorLength)
                    displayValue = float.Parse(dictionary["DisplayValue"].ToString());

                return new Measure(measureType, value, displayValue);
            }

            if (type == typeof(ScaleGraduation))
            {
                var division = float.Parse(dictionary["Division"].ToString());
                var intermediate = float.Parse(dictionary["Intermediate"].ToString());
                var scale = float.Parse(dictionary["Scale"].ToString());

                return new ScaleGraduation(division, intermediate, scale);
            }

            // Any other requested type yields null.
            return null;
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            return null;
        }
    }
}
