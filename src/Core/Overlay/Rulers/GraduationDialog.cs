/*
 * Edits a calibration's scale, intermediate and division numbers in three spin boxes. It returns
 * them as a new ScaleGraduation only when the dialog closes with OK, and any other close yields
 * Nothing.
 */
using System.Windows.Forms;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public partial class GraduationDialog : Form
    {
        public GraduationDialog()
        {
            InitializeComponent();
        }

        public static Maybe<ScaleGraduation> ShowDialog(Calibration calibration)
        {
            using (var dlg = new GraduationDialog())
            {
                dlg.ShowCalibration(calibration);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The values are read while the form is still alive, before the using block
                    // disposes it.
                    return dlg.GetGraduation().ToMaybe();
                }
            }
            return Maybe<ScaleGraduation>.Nothing;
        }

        ScaleGraduation GetGraduation()
        {
            var scale = (float)udScale.Value;
            var intermediate = (float)udIntermediate.Value;
            return new ScaleGraduation((float)udDivision.Value, intermediate, scale);
        }

        void ShowCalibration(Calibration calibration)
        {
            // Decimal places are set before the values. Each spin box accepts 0 to 1000, and the
            // Value setter throws for a graduation number outside that range.
            PrecisionChanged(calibration.Precision);
            udScale.Value = (decimal) calibration.Graduation.Scale;
            udIntermediate.Value = (decimal) calibration.Graduation.Intermediate;
            udDivision.Value = (decimal) calibration.Graduation.Division;
        }

        void PrecisionChanged(int precision)
        {
            udScale.DecimalPlaces = precision;
            udIntermediate.DecimalPlaces = precision;
            udDivision.DecimalPlaces = precision;
        }
    }
}
