/*
 * Presents the general options as a page that moves values between its controls and two settings
 * stores. The Core settings hold the tray, close-on-capture, button-visibility, touchscreen and
 * theme flags, while the update period lives in the Common settings. An options form calls
 * LoadFromSettings to fill the controls, may call Reset, and calls SaveToSettings when the user
 * accepts. Only SaveToSettings writes settings, and persisting them to disk is left to the caller.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Mars.Common.Options;
using Mars.Common.Properties;
using Mars.Common.Updates;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Options
{
    public partial class GeneralOptionsPage : UserControl, IOptionPage
    {
        public GeneralOptionsPage()
        {
            InitializeComponent();
        }

        #region Implementation of IOptionPage

        public string Caption
        {
            get { return lblCaption.Text; }
        }

        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// Index 0 makes this the first tab when pages are sorted by Index.
        /// </summary>
        public int Index
        {
            get { return 0; }
        }

        public void LoadFromSettings()
        {
            cbHideToTray.Checked = Properties.Settings.Default.HideToTray;
            cbCloseOnCapture.Checked = Properties.Settings.Default.CloseOnCapture;
            cbShowProfileButton.Checked = Properties.Settings.Default.ShowProfileButton;
            cbShowCloseButton.Checked = Properties.Settings.Default.ShowCloseButton;
            cbTouchscreenInterface.Checked = Properties.Settings.Default.TouchscreenInterface;
            cbShowCaptureToTwainButton.Checked = Properties.Settings.Default.ShowCaptureToTwainButton;
            cbShowCaptureToFileButton.Checked = Properties.Settings.Default.ShowCaptureToFileButton;
            cbShowCaptureToClipboardButton.Checked = Properties.Settings.Default.ShowCaptureToClipboardButton;
            cbShowUpdateAeAfButton.Checked = Properties.Settings.Default.ShowUpdateAeAfButton;
            cbShowCameraSettingsButton.Checked = Properties.Settings.Default.ShowCameraSettingsButton;
            cbWindows10Theme.Checked = Properties.Settings.Default.UseWindows10Theme;
            // The period list is rebuilt from the UpdatePeriod values with resource-based
            // descriptions; each item's Description is shown and its EnumParameter serves as the
            // value.
            cbUpdatesPeriod.DataSource = 
                EnumList<UpdatePeriod>.GetEnumItemList(Resources.ResourceManager);
            cbUpdatesPeriod.DisplayMember = "Description";
            cbUpdatesPeriod.ValueMember = "EnumParameter";

            // Finds the item whose EnumParameter equals the stored Common period, for example
            // index 2 when it matches the third item; when nothing matches, index stays -1 and
            // whatever selection the data binding made is kept.
            int index = -1;
            for (int i = 0; i < cbUpdatesPeriod.Items.Count; i++)
            {
                var item = cbUpdatesPeriod.Items[i] as EnumItem<UpdatePeriod>;
                if (item != null)
                {
                    if (item.EnumParameter == Common.Properties.Settings.Default.UpdatePeriod)
                    {
                        index = i;
                        break;
                    }
                }
            }

            if (index > -1)
            {
                cbUpdatesPeriod.SelectedIndex = index;
            }
        }

        public void SaveToSettings()
        {
            Properties.Settings.Default.HideToTray = cbHideToTray.Checked;
            Properties.Settings.Default.CloseOnCapture = cbCloseOnCapture.Checked;
            Properties.Settings.Default.ShowProfileButton = cbShowProfileButton.Checked;
            Properties.Settings.Default.ShowCloseButton = cbShowCloseButton.Checked;
            Properties.Settings.Default.TouchscreenInterface = cbTouchscreenInterface.Checked;
            Properties.Settings.Default.ShowCaptureToTwainButton = cbShowCaptureToTwainButton.Checked;
            Properties.Settings.Default.ShowCaptureToFileButton = cbShowCaptureToFileButton.Checked;
            Properties.Settings.Default.ShowCaptureToClipboardButton = cbShowCaptureToClipboardButton.Checked;
            Properties.Settings.Default.ShowUpdateAeAfButton = cbShowUpdateAeAfButton.Checked;
            Properties.Settings.Default.ShowCameraSettingsButton = cbShowCameraSettingsButton.Checked;
            Properties.Settings.Default.UseWindows10Theme = cbWindows10Theme.Checked;

            // The flags above are already written, so these early returns skip only the period
            // when no item is selected or the selected item is not an UpdatePeriod entry.
            if (cbUpdatesPeriod.SelectedIndex < 0) return;
            if (!(cbUpdatesPeriod.Items[cbUpdatesPeriod.SelectedIndex] is EnumItem<UpdatePeriod> item))
                return;
            Common.Properties.Settings.Default.UpdatePeriod = item.EnumParameter;
        }

        /// <summary>
        /// Sets only the tray and close-on-capture boxes to checked; the other controls keep their
        /// shown values, and nothing is stored until SaveToSettings runs.
        /// </summary>
        public void Reset()
        {
            cbHideToTray.Checked = true;
            cbCloseOnCapture.Checked = true;
        }

        public string ErrorText => string.Empty;

        public string ApplyAfterRestartText => string.Empty;

        #endregion
    }
}
