/*
 * Asks for a new calibration's name, unit and the real length of a drawn line, and builds a
 * Calibration from the line's length in image widths.
 */
using System.Windows.Forms;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public partial class NewCalibrationDialog : Form
    {
        public NewCalibrationDialog()
        {
            InitializeComponent();
            cbUnit.Items.AddRange(new object[] { Unit.Micrometres, Unit.Millimetres, Unit.Centimetres });
            // Micrometres is preselected.
            cbUnit.SelectedIndex = 0;
        }

        /// <param name="lineWidths">The length of the drawn line in widths of the image.</param>
        public static Maybe<Calibration> ShowDialog(float lineWidths)
        {
            using (var dlg = new NewCalibrationDialog())
            {
                // Cancelling or leaving the name blank after trimming gives no calibration.
                if (dlg.ShowDialog() != DialogResult.OK || dlg.txtName.Text.Trim() == "")
                    return Maybe<Calibration>.Nothing;
                var calibration = Calibration.Create();
                calibration.Name = dlg.txtName.Text.Trim();
                calibration.Unit = (Unit)dlg.cbUnit.SelectedItem;
                // Value is the line in widths and DisplayValue the typed length; with 0.5 widths,
                // 10 units and a 400-pixel width, Measure.CalcUnitPixels gives 0.5 × 400 / 10 = 20
                // pixels per unit.
                calibration.Measure = new Measure(MeasureType.VectorLength, lineWidths, (float)dlg.udLength.Value);
                return calibration;
            }
        }
    }
}
