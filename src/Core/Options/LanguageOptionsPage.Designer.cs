namespace Mars.inPhoto.Core.Options
{
    partial class LanguageOptionsPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageOptionsPage));
            this.listLanguages = new System.Windows.Forms.ListBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listLanguages
            // 
            this.listLanguages.Items.AddRange(new object[] {
            resources.GetString("listLanguages.Items")});
            resources.ApplyResources(this.listLanguages, "listLanguages");
            this.listLanguages.Name = "listLanguages";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // LanguageOptionsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.listLanguages);
            this.Name = "LanguageOptionsPage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox listLanguages;
        private System.Windows.Forms.Label lblCaption;
    }
}
