/*
 * Lets the user pick a UI language from Languages.GetList and stores the chosen language's Id in
 * the Core settings; Index 20 sorts this page after pages with lower indexes.
 */
using Mars.Common.Options;
using Mars.Common.Tools;
using Mars.inPhoto.Core.Properties;
using System.Windows.Forms;

namespace Mars.inPhoto.Core.Options
{
    public partial class LanguageOptionsPage : UserControl, IOptionPage
    {
        public LanguageOptionsPage()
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

        public int Index
        {
            get { return 20; }
        }

        public void LoadFromSettings()
        {
            listLanguages.Items.Clear();
            listLanguages.Items.AddRange(Languages.GetList());
            listLanguages.SelectedItem = Languages.SelectedLanguage;
        }

        public void SaveToSettings()
        {
            // The cast relies on an item being selected, which LoadFromSettings arranges by
            // selecting Languages.SelectedLanguage.
            Languages.Language language = (Languages.Language)listLanguages.SelectedItem;
            Properties.Settings.Default.Language = language.Id;
        }

        public void Reset()
        {
        }

        public string ErrorText => string.Empty;

        /// <summary>
        /// Returns the restart notice only when the selected Id differs from
        /// Languages.SelectedLanguage.Id.
        /// </summary>
        public string ApplyAfterRestartText => 
            ((Languages.Language)listLanguages.SelectedItem).Id != Languages.SelectedLanguage.Id
            ? Resources.Options_LanguageSelected
            : string.Empty;

        #endregion
    }
}
