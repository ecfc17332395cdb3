/*
 * Modal dialog that lets the user rename, delete, change the precision of, or change the
 * graduation of stored calibrations. Each edit clones the selected calibration, changes the copy
 * and swaps it into the list box. The whole list is then passed to the save callback, followed by
 * the set-current callback. The list box holds the working copy of the calibrations, and
 * currentIndex records which one is active so that it can follow deletions.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Controls;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public partial class CalibrationManagerForm : Form
    {
        /// <summary>
        /// Position of the active calibration in the list box, or -1 when the default calibration
        /// is active.
        /// </summary>
        int currentIndex;

        /// <summary>
        /// Both callbacks are assigned before the dialog opens because every edit ends by calling
        /// them.
        /// </summary>
        public static void ShowOptions(Calibration[] calibrations, int current, Action<Calibration[]> save, Action<Calibration, int> setCurrent)
        {
            using (var dlg = new CalibrationManagerForm { SaveCalibrations = save, SetCurrent = setCurrent })
            {
                dlg.SetItems(calibrations);
                dlg.currentIndex = current;
                dlg.ShowDialog();
            }
        }

        public CalibrationManagerForm()
        {
            InitializeComponent();
        }

        Action<Calibration, int> SetCurrent { get; set; }

        Action<Calibration[]> SaveCalibrations { get; set; }

        Calibration SelectedCalibration
        {
            get { return (Calibration) lstCalibrations.SelectedItem; }
            set { lstCalibrations.SelectedItem = value; }
        }

        void SetItems(Calibration[] calibrations)
        {
            lstCalibrations.Items.Clear();
            lstCalibrations.Items.AddRange(calibrations.ToObjectArray());
        }

        void ReplaceSelectedCalibration(Calibration calibration)
        {
            var index = lstCalibrations.SelectedIndex;
            lstCalibrations.Items[index] = calibration;
            // The list is refilled from its own items and the new calibration is selected again,
            // so the edited entry is shown and stays selected.
            SetItems(lstCalibrations.Items.Cast<Calibration>().ToArray());
            SelectedCalibration = calibration;
            SaveAll();
        }

        void SaveAll()
        {
            // Saving comes before SetCurrent, and SetCurrent receives whatever calibration now
            // sits at currentIndex.
            SaveCalibrations(lstCalibrations.Items.Cast<Calibration>().ToArray());
            UpdateCurrentCalibration();
        }

        void UpdateCurrentCalibration()
        {
            // An index of -1 maps to Calibration.Default and is passed on unchanged.
            var cal = currentIndex == -1
                          ? Calibration.Default
                          : (Calibration) lstCalibrations.Items[currentIndex];
            SetCurrent(cal, currentIndex);
        }

        void lstCalibrations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edit handlers all work on SelectedCalibration, so their buttons are enabled only
            // while an item is selected.
            var enable = lstCalibrations.SelectedIndex > -1;
            btnRename.Enabled = enable;
            btnDelete.Enabled = enable;
            btnPrecision.Enabled = enable;
            btnGraduation.Enabled = enable;
        }

        void ChangeName(string name)
        {
            var cal = SelectedCalibration.Clone();
            cal.Name = name;
            ReplaceSelectedCalibration(cal);
        }

        void btnRename_Click(object sender, EventArgs e)
        {
            // The entered name is trimmed, and an empty result becomes Nothing, so a blank name
            // leaves the calibration unchanged.
            var name = InputDialog.ShowDialog(Resources.CalibrationManagerForm_RenameCalibration,
                                              Resources.CalibrationManagerForm_EnterNewName,
                                              SelectedCalibration.Name)
                                  .Map(n => n.Trim())
                                  .Bind(n => n != "" ? n.ToMaybe() : Maybe<string>.Nothing);
            name.Do(ChangeName);
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            var caption = string.Format(Resources.CalibrationManagerForm_CalibrationDeleteText, SelectedCalibration.Name);
            if (MessageBox.Show(this, caption, Resources.CalibrationManagerForm_CalibrationDeleteCaption,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            var index = lstCalibrations.SelectedIndex;
            // Keeps currentIndex on the same calibration. With current 3, deleting index 1 makes
            // it 2, deleting index 3 makes it -1 (default), and deleting index 5 leaves it at 3.
            if (index < currentIndex)
                currentIndex--;
            else if (index == currentIndex)
                currentIndex = -1;
            lstCalibrations.Items.Remove(SelectedCalibration);
            SaveAll();
        }

        void ChangePrecision(int precision)
        {
            var cal = SelectedCalibration.Clone();
            cal.Precision = precision;
            ReplaceSelectedCalibration(cal);
        }

        void btnPrecision_Click(object sender, EventArgs e)
        {
            // The entry is bounded by 0 and 9 and starts at the calibration's current precision,
            // and a returned value is applied through ChangePrecision.
            NumberInputDialog.ShowDialog("Change precision", "Enter value:", 0, 9, SelectedCalibration.Precision)
                             .Do(ChangePrecision);
        }

        void ChangeGraduation(ScaleGraduation graduation)
        {
            var cal = SelectedCalibration.Clone();
            cal.Graduation = graduation;
            ReplaceSelectedCalibration(cal);
        }

        void btnGraduation_Click(object sender, EventArgs e)
        {
            // The graduation dialog opens with the selected calibration's values, and only a
            // result confirmed with OK replaces its graduation.
            GraduationDialog.ShowDialog(SelectedCalibration)
                            .Do(ChangeGraduation);
        }
    }
}
