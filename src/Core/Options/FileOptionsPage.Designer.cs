namespace Mars.inPhoto.Core.Options
{
    partial class FileOptionsPage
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
            lblCaption = new System.Windows.Forms.Label();
            lblFolder = new System.Windows.Forms.Label();
            txtFolder = new System.Windows.Forms.TextBox();
            lblPrefix = new System.Windows.Forms.Label();
            txtPrefix = new System.Windows.Forms.TextBox();
            cbUseCounter = new System.Windows.Forms.CheckBox();
            udCounter = new System.Windows.Forms.NumericUpDown();
            cbYear = new System.Windows.Forms.CheckBox();
            cbMonth = new System.Windows.Forms.CheckBox();
            cbDay = new System.Windows.Forms.CheckBox();
            cbFlattenDate = new System.Windows.Forms.CheckBox();
            cbOverwrite = new System.Windows.Forms.CheckBox();
            cbAskBeforeSave = new System.Windows.Forms.CheckBox();
            lblFormat = new System.Windows.Forms.Label();
            cbFormat = new System.Windows.Forms.ComboBox();
            lblCompression = new System.Windows.Forms.Label();
            udCompression = new System.Windows.Forms.NumericUpDown();
            cbLimitSize = new System.Windows.Forms.CheckBox();
            udSizeLimit = new System.Windows.Forms.NumericUpDown();
            lblMaxCompression = new System.Windows.Forms.Label();
            udMaxCompression = new System.Windows.Forms.NumericUpDown();
            cbSetResolution = new System.Windows.Forms.CheckBox();
            udResolution = new System.Windows.Forms.NumericUpDown();
            lblSaving = new System.Windows.Forms.Label();
            cbSaving = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize) (udCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (udCompression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (udSizeLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (udMaxCompression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (udResolution)).BeginInit();
            SuspendLayout();
            // 
            // lblCaption
            // 
            lblCaption.AutoSize = true;
            lblCaption.Location = new System.Drawing.Point(12, 12);
            lblCaption.Name = "lblCaption";
            lblCaption.TabIndex = 0;
            lblCaption.Text = "File";
            // 
            // lblFolder
            // 
            lblFolder.AutoSize = true;
            lblFolder.Location = new System.Drawing.Point(12, 40);
            lblFolder.Name = "lblFolder";
            lblFolder.TabIndex = 1;
            lblFolder.Text = "Image folder (empty: My Pictures):";
            // 
            // txtFolder
            // 
            txtFolder.Location = new System.Drawing.Point(12, 58);
            txtFolder.Name = "txtFolder";
            txtFolder.Size = new System.Drawing.Size(360, 20);
            txtFolder.TabIndex = 2;
            txtFolder.TextChanged += new System.EventHandler(EntryChanged);
            // 
            // lblPrefix
            // 
            lblPrefix.AutoSize = true;
            lblPrefix.Location = new System.Drawing.Point(12, 90);
            lblPrefix.Name = "lblPrefix";
            lblPrefix.TabIndex = 3;
            lblPrefix.Text = "Name prefix:";
            // 
            // txtPrefix
            // 
            txtPrefix.Location = new System.Drawing.Point(110, 87);
            txtPrefix.Name = "txtPrefix";
            txtPrefix.Size = new System.Drawing.Size(120, 20);
            txtPrefix.TabIndex = 4;
            txtPrefix.TextChanged += new System.EventHandler(EntryChanged);
            // 
            // cbUseCounter
            // 
            cbUseCounter.AutoSize = true;
            cbUseCounter.Location = new System.Drawing.Point(12, 116);
            cbUseCounter.Name = "cbUseCounter";
            cbUseCounter.TabIndex = 5;
            cbUseCounter.Text = "Counter:";
            // 
            // udCounter
            // 
            udCounter.Location = new System.Drawing.Point(110, 115);
            udCounter.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            udCounter.Name = "udCounter";
            udCounter.Size = new System.Drawing.Size(80, 20);
            udCounter.TabIndex = 6;
            // 
            // cbYear
            // 
            cbYear.AutoSize = true;
            cbYear.Location = new System.Drawing.Point(12, 144);
            cbYear.Name = "cbYear";
            cbYear.TabIndex = 7;
            cbYear.Text = "Year";
            // 
            // cbMonth
            // 
            cbMonth.AutoSize = true;
            cbMonth.Location = new System.Drawing.Point(80, 144);
            cbMonth.Name = "cbMonth";
            cbMonth.TabIndex = 8;
            cbMonth.Text = "Month";
            // 
            // cbDay
            // 
            cbDay.AutoSize = true;
            cbDay.Location = new System.Drawing.Point(150, 144);
            cbDay.Name = "cbDay";
            cbDay.TabIndex = 9;
            cbDay.Text = "Day";
            // 
            // cbFlattenDate
            // 
            cbFlattenDate.AutoSize = true;
            cbFlattenDate.Location = new System.Drawing.Point(220, 144);
            cbFlattenDate.Name = "cbFlattenDate";
            cbFlattenDate.TabIndex = 10;
            cbFlattenDate.Text = "One folder for the date";
            // 
            // cbOverwrite
            // 
            cbOverwrite.AutoSize = true;
            cbOverwrite.Location = new System.Drawing.Point(12, 170);
            cbOverwrite.Name = "cbOverwrite";
            cbOverwrite.TabIndex = 11;
            cbOverwrite.Text = "Overwrite an existing image";
            // 
            // cbAskBeforeSave
            // 
            cbAskBeforeSave.AutoSize = true;
            cbAskBeforeSave.Location = new System.Drawing.Point(220, 170);
            cbAskBeforeSave.Name = "cbAskBeforeSave";
            cbAskBeforeSave.TabIndex = 12;
            cbAskBeforeSave.Text = "Ask for the file name";
            // 
            // lblFormat
            // 
            lblFormat.AutoSize = true;
            lblFormat.Location = new System.Drawing.Point(12, 200);
            lblFormat.Name = "lblFormat";
            lblFormat.TabIndex = 13;
            lblFormat.Text = "Format:";
            // 
            // cbFormat
            // 
            cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbFormat.Location = new System.Drawing.Point(110, 197);
            cbFormat.Name = "cbFormat";
            cbFormat.Size = new System.Drawing.Size(80, 20);
            cbFormat.TabIndex = 14;
            // 
            // lblCompression
            // 
            lblCompression.AutoSize = true;
            lblCompression.Location = new System.Drawing.Point(12, 228);
            lblCompression.Name = "lblCompression";
            lblCompression.TabIndex = 15;
            lblCompression.Text = "JPEG compression, %:";
            // 
            // udCompression
            // 
            udCompression.Location = new System.Drawing.Point(150, 226);
            udCompression.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            udCompression.Name = "udCompression";
            udCompression.Size = new System.Drawing.Size(60, 20);
            udCompression.TabIndex = 16;
            // 
            // cbLimitSize
            // 
            cbLimitSize.AutoSize = true;
            cbLimitSize.Location = new System.Drawing.Point(12, 254);
            cbLimitSize.Name = "cbLimitSize";
            cbLimitSize.TabIndex = 17;
            cbLimitSize.Text = "Size limit, KB:";
            // 
            // udSizeLimit
            // 
            udSizeLimit.Location = new System.Drawing.Point(150, 253);
            udSizeLimit.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            udSizeLimit.Name = "udSizeLimit";
            udSizeLimit.Size = new System.Drawing.Size(60, 20);
            udSizeLimit.TabIndex = 18;
            // 
            // lblMaxCompression
            // 
            lblMaxCompression.AutoSize = true;
            lblMaxCompression.Location = new System.Drawing.Point(220, 256);
            lblMaxCompression.Name = "lblMaxCompression";
            lblMaxCompression.TabIndex = 19;
            lblMaxCompression.Text = "Maximum compression, %:";
            // 
            // udMaxCompression
            // 
            udMaxCompression.Location = new System.Drawing.Point(370, 253);
            udMaxCompression.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            udMaxCompression.Name = "udMaxCompression";
            udMaxCompression.Size = new System.Drawing.Size(60, 20);
            udMaxCompression.TabIndex = 20;
            // 
            // cbSetResolution
            // 
            cbSetResolution.AutoSize = true;
            cbSetResolution.Location = new System.Drawing.Point(12, 282);
            cbSetResolution.Name = "cbSetResolution";
            cbSetResolution.TabIndex = 21;
            cbSetResolution.Text = "Resolution, dpi:";
            // 
            // udResolution
            // 
            udResolution.Location = new System.Drawing.Point(150, 281);
            udResolution.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            udResolution.Name = "udResolution";
            udResolution.Size = new System.Drawing.Size(60, 20);
            udResolution.TabIndex = 22;
            // 
            // lblSaving
            // 
            lblSaving.AutoSize = true;
            lblSaving.Location = new System.Drawing.Point(12, 312);
            lblSaving.Name = "lblSaving";
            lblSaving.TabIndex = 23;
            lblSaving.Text = "Save:";
            // 
            // cbSaving
            // 
            cbSaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSaving.Location = new System.Drawing.Point(110, 309);
            cbSaving.Name = "cbSaving";
            cbSaving.Size = new System.Drawing.Size(200, 20);
            cbSaving.TabIndex = 24;
            // 
            // FileOptionsPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblCaption);
            Controls.Add(lblFolder);
            Controls.Add(txtFolder);
            Controls.Add(lblPrefix);
            Controls.Add(txtPrefix);
            Controls.Add(cbUseCounter);
            Controls.Add(udCounter);
            Controls.Add(cbYear);
            Controls.Add(cbMonth);
            Controls.Add(cbDay);
            Controls.Add(cbFlattenDate);
            Controls.Add(cbOverwrite);
            Controls.Add(cbAskBeforeSave);
            Controls.Add(lblFormat);
            Controls.Add(cbFormat);
            Controls.Add(lblCompression);
            Controls.Add(udCompression);
            Controls.Add(cbLimitSize);
            Controls.Add(udSizeLimit);
            Controls.Add(lblMaxCompression);
            Controls.Add(udMaxCompression);
            Controls.Add(cbSetResolution);
            Controls.Add(udResolution);
            Controls.Add(lblSaving);
            Controls.Add(cbSaving);
            Name = "FileOptionsPage";
            Size = new System.Drawing.Size(440, 340);
            ((System.ComponentModel.ISupportInitialize) (udCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (udCompression)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (udSizeLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (udMaxCompression)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (udResolution)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.CheckBox cbUseCounter;
        private System.Windows.Forms.NumericUpDown udCounter;
        private System.Windows.Forms.CheckBox cbYear;
        private System.Windows.Forms.CheckBox cbMonth;
        private System.Windows.Forms.CheckBox cbDay;
        private System.Windows.Forms.CheckBox cbFlattenDate;
        private System.Windows.Forms.CheckBox cbOverwrite;
        private System.Windows.Forms.CheckBox cbAskBeforeSave;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cbFormat;
        private System.Windows.Forms.Label lblCompression;
        private System.Windows.Forms.NumericUpDown udCompression;
        private System.Windows.Forms.CheckBox cbLimitSize;
        private System.Windows.Forms.NumericUpDown udSizeLimit;
        private System.Windows.Forms.Label lblMaxCompression;
        private System.Windows.Forms.NumericUpDown udMaxCompression;
        private System.Windows.Forms.CheckBox cbSetResolution;
        private System.Windows.Forms.NumericUpDown udResolution;
        private System.Windows.Forms.Label lblSaving;
        private System.Windows.Forms.ComboBox cbSaving;
    }
}
