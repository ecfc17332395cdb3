/*
 * Hosts a set of option pages in a modal tab dialog: the constructor wraps each page's control in
 * its own tab, Load fills every page from settings, and OK validates, saves and closes. The pages
 * are the only source of values; the form sequences calls on them and persists both settings
 * stores after the pages have written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mars.Common;
using Mars.Common.Options;
using Mars.inPhoto.Core.Properties;


namespace Mars.inPhoto.Core.Options
{
    public partial class OptionsForm : Form
    {
        private readonly List<IOptionPage> pages = new List<IOptionPage>();

        public OptionsForm()
        {
            InitializeComponent();
        }

        public OptionsForm(IEnumerable<IOptionPage> pages)
            : this()
        {
            this.pages.AddRange(pages);

            // Clears the designer-created tabs so only the supplied pages appear, one tab each in
            // the given order.
            tabControl.TabPages.Clear();

            foreach (var page in this.pages)
            {
                var tabPage = new TabPage(page.Caption)
                {
                    Padding = Padding.Empty,
                    UseVisualStyleBackColor = true
                };
                page.Control.Dock = DockStyle.Fill;
                page.Control.Margin = Padding.Empty;
                tabPage.Controls.Add(page.Control);
                tabControl.TabPages.Add(tabPage);
            }
        }

        private void FormLoad(object sender, EventArgs e)
        {
            pages.ForEach(x => x.LoadFromSettings());
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.Options_ResetDefault, AppInfo.ProductName,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            pages.ForEach(x => x.Reset());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both lists are taken from the pages' current state before anything is saved; empty
            // and null texts are dropped.
            var errors = pages.Select(x => x.ErrorText).Where(t => !string.IsNullOrEmpty(t)).ToList();
            var notifications = pages.Select(x => x.ApplyAfterRestartText).Where(t => !string.IsNullOrEmpty(t)).ToList();

            // With any error the messages are shown one per line and DialogResult stays unset, so
            // the dialog remains open for correction.
            if (errors.Count > 0)
            {
                MessageBox.Show(this, JoinStrings(errors), AppInfo.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Save();
                if (notifications.Count > 0)
                {
                    MessageBox.Show(this, JoinStrings(notifications), AppInfo.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                DialogResult = DialogResult.OK;
            }
        }

        private static string JoinStrings(IEnumerable<string> strings)
        {
            return string.Join(Environment.NewLine, strings);
        }

        private void Save()
        {
            pages.ForEach(x => x.SaveToSettings());
            // Pages only assign values to the settings objects; these two calls persist the Core
            // and Common stores.
            Properties.Settings.Default.Save();
            Common.Properties.Settings.Default.Save();
        }

        internal void UpdateErrors()
        {
            // Disables OK while any page reports a non-empty ErrorText.
            bool isValid = pages.Select(x => x.ErrorText).All(string.IsNullOrEmpty);
            btnOK.Enabled = isValid;
        }
    }
}
