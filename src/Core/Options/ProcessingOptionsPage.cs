/*
 * Options page for image processing: an on/off switch, the processing-window mode, face detection
 * and showing the face frame. Loading and resetting both run ShowValues with either current or
 * default setting lookups, and SaveToSettings writes the four controls back to Settings.Default.
 */
using System;
using System.Windows.Forms;
using Mars.Common.Options;
using Mars.Common.Processing;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Options
{
    public partial class ProcessingOptionsPage : UserControl, IOptionPage
    {
        public ProcessingOptionsPage()
        {
            InitializeComponent();
            // Manual is added first and Automatic second, so a stored ProcessingWindowMode of 0
            // means Manual and 1 means Automatic.
            cbProcessingWindowMode.Items.AddRange(new object[] { ImageProcessorMode.Manual, ImageProcessorMode.Automatic });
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

        public int Index
        {
            get { return 10; }
        }

        public void LoadFromSettings()
        {
            ShowValues(name => Settings.Default[name]);
        }

        public void SaveToSettings()
        {
            Settings.Default.EnableImageProcessing = cbEnableImageProcessing.Checked;
            Settings.Default.ProcessingWindowMode = cbProcessingWindowMode.SelectedIndex;
            Settings.Default.EnableFaceDetection = cbEnableFaceDetection.Checked;
            Settings.Default.ShowFaceFrame = cbShowFaceFrame.Checked;
        }

        public void Reset()
        {
            ShowValues(Settings.Default.DefaultOf);
        }

        /// <summary>
        /// This page has nothing to validate, so it never reports an error.
        /// </summary>
        public string ErrorText => string.Empty;

        public string ApplyAfterRestartText => string.Empty;

        #endregion

        private void ShowValues(Func<string, object> value)
        {
            cbEnableImageProcessing.Checked = (bool)value("EnableImageProcessing");
            // A stored number outside 0–1 makes SelectedIndex throw.
            cbProcessingWindowMode.SelectedIndex = (int)value("ProcessingWindowMode");
            cbEnableFaceDetection.Checked = (bool)value("EnableFaceDetection");
            cbShowFaceFrame.Checked = (bool)value("ShowFaceFrame");
        }
    }
}
