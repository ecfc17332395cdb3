/*
 * Options page for where and how result images are saved: folder, prefix, counter, date
 * subfolders, format, compression, size limit, resolution and the saving option. LoadFromSettings
 * and Reset share ShowValues, which fills every control from a lookup by setting name; one passes
 * the current settings and the other their defaults. SaveToSettings copies the controls back into
 * Settings.Default, and ErrorText checks the folder and prefix text for characters the file system
 * rejects. EntryChanged lets the hosting OptionsForm recompute its error display.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mars.Common.Options;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Options
{
    public partial class FileOptionsPage : UserControl, IOptionPage
    {
        public FileOptionsPage()
        {
            InitializeComponent();
            // The format setting is stored as a position in this list, so DestExtensions order
            // defines what each saved DestinationFormat number means.
            cbFormat.Items.AddRange(ImageFormatConverter.DestExtensions);
            // Binds the enum items so that SelectedValue yields the ResultImageSavingOption itself
            // and the combo shows its resource description.
            cbSaving.DataSource = EnumList<ResultImageSavingOption>.GetEnumItemList(Resources.ResourceManager);
            cbSaving.DisplayMember = "Description";
            cbSaving.ValueMember = "EnumParameter";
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
            // A fixed value; the processing page returns 10 for the same property.
            get { return 5; }
        }

        public void LoadFromSettings()
        {
            ShowValues(name => Settings.Default[name]);
        }

        public void SaveToSettings()
        {
            var settings = Settings.Default;
            settings.ImageFolder = txtFolder.Text;
            settings.ImagePrefix = txtPrefix.Text;
            settings.UseImageCounter = cbUseCounter.Checked;
            // The NumericUpDown values are decimals; casting to int drops any fraction before
            // storing.
            settings.ImageCounter = (int)udCounter.Value;
            settings.SeparateYear = cbYear.Checked;
            settings.SeparateMonth = cbMonth.Checked;
            settings.SeparateDay = cbDay.Checked;
            settings.FlattenDate = cbFlattenDate.Checked;
            settings.OverwriteExistingImage = cbOverwrite.Checked;
            settings.AskBeforeSave = cbAskBeforeSave.Checked;
            // Stores the list position, not the extension text; -1 is stored when nothing is
            // selected.
            settings.DestinationFormat = cbFormat.SelectedIndex;
            settings.ImageCompression = (int)udCompression.Value;
            settings.LimitImageSize = cbLimitSize.Checked;
            settings.ImageSizeLimit = (int)udSizeLimit.Value;
            settings.MaxImageCompression = (int)udMaxCompression.Value;
            settings.SetImageResolution = cbSetResolution.Checked;
            settings.ImageResolution = (int)udResolution.Value;
            settings.ResultImageSavingOption = (ResultImageSavingOption)cbSaving.SelectedValue;
        }

        public void Reset()
        {
            // The same control-filling path as LoadFromSettings, fed with default values instead
            // of current ones.
            ShowValues(Settings.Default.DefaultOf);
        }

        public string ErrorText
        {
            get
            {
                var errors = new List<string>();
                // The folder may contain separators, so only invalid path characters are rejected,
                // while the prefix below must be a valid file-name fragment.
                if (txtFolder.Text.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                    errors.Add(string.Format(Resources.Options_InvalidFolder, txtFolder.Text));
                if (txtPrefix.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    errors.Add(string.Format(Resources.Options_InvalidPrefix, txtPrefix.Text));
                // Both checks can fail at once, giving two lines; with no errors the join returns
                // an empty string.
                return string.Join(Environment.NewLine, errors);
            }
        }

        public string ApplyAfterRestartText => string.Empty;

        #endregion

        private void EntryChanged(object sender, EventArgs e)
        {
            (FindForm() as OptionsForm)?.UpdateErrors();
        }

        /// <summary>
        /// Each name must match a setting of exactly the type cast here; an unboxing mismatch
        /// throws InvalidCastException, and a number outside a NumericUpDown's Minimum–Maximum
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        private void ShowValues(Func<string, object> value)
        {
            txtFolder.Text = (string)value("ImageFolder");
            txtPrefix.Text = (string)value("ImagePrefix");
            cbUseCounter.Checked = (bool)value("UseImageCounter");
            udCounter.Value = (int)value("ImageCounter");
            cbYear.Checked = (bool)value("SeparateYear");
            cbMonth.Checked = (bool)value("SeparateMonth");
            cbDay.Checked = (bool)value("SeparateDay");
            cbFlattenDate.Checked = (bool)value("FlattenDate");
            cbOverwrite.Checked = (bool)value("OverwriteExistingImage");
            cbAskBeforeSave.Checked = (bool)value("AskBeforeSave");
            cbFormat.SelectedIndex = (int)value("DestinationFormat");
            udCompression.Value = (int)value("ImageCompression");
            cbLimitSize.Checked = (bool)value("LimitImageSize");
            udSizeLimit.Value = (int)value("ImageSizeLimit");
            udMaxCompression.Value = (int)value("MaxImageCompression");
            cbSetResolution.Checked = (bool)value("SetImageResolution");
            udResolution.Value = (int)value("ImageResolution");
            // Assigned as a boxed enum so it matches the EnumParameter values the combo was bound
            // to.
            cbSaving.SelectedValue = value("ResultImageSavingOption");
        }
    }
}
