namespace Mars.inPhoto.Core.Overlay.Rulers {
    partial class CalibrationManagerForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            lstCalibrations = new System.Windows.Forms.ListBox();
            btnDelete = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            btnRename = new System.Windows.Forms.Button();
            btnGraduation = new System.Windows.Forms.Button();
            btnPrecision = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // lstCalibrations
            // 
            lstCalibrations.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lstCalibrations.FormattingEnabled = true;
            lstCalibrations.Location = new System.Drawing.Point(12, 12);
            lstCalibrations.Name = "lstCalibrations";
            lstCalibrations.Size = new System.Drawing.Size(237, 316);
            lstCalibrations.TabIndex = 0;
            lstCalibrations.SelectedIndexChanged += lstCalibrations_SelectedIndexChanged;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnDelete.Enabled = false;
            btnDelete.Location = new System.Drawing.Point(261, 41);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnClose
            // 
            btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(260, 305);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 6;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // btnRename
            // 
            btnRename.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnRename.Enabled = false;
            btnRename.Location = new System.Drawing.Point(261, 12);
            btnRename.Name = "btnRename";
            btnRename.Size = new System.Drawing.Size(75, 23);
            btnRename.TabIndex = 1;
            btnRename.Text = "Rename";
            btnRename.UseVisualStyleBackColor = true;
            btnRename.Click += btnRename_Click;
            // 
            // btnGraduation
            // 
            btnGraduation.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnGraduation.Enabled = false;
            btnGraduation.Location = new System.Drawing.Point(261, 106);
            btnGraduation.Name = "btnGraduation";
            btnGraduation.Size = new System.Drawing.Size(75, 23);
            btnGraduation.TabIndex = 4;
            btnGraduation.Text = "Graduation";
            btnGraduation.UseVisualStyleBackColor = true;
            btnGraduation.Click += btnGraduation_Click;
            // 
            // btnPrecision
            // 
            btnPrecision.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnPrecision.Enabled = false;
            btnPrecision.Location = new System.Drawing.Point(261, 77);
            btnPrecision.Name = "btnPrecision";
            btnPrecision.Size = new System.Drawing.Size(75, 23);
            btnPrecision.TabIndex = 3;
            btnPrecision.Text = "Precision";
            btnPrecision.UseVisualStyleBackColor = true;
            btnPrecision.Click += btnPrecision_Click;
            // 
            // panel1
            // 
            panel1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Location = new System.Drawing.Point(262, 70);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(73, 1);
            panel1.TabIndex = 7;
            // 
            // CalibrationManagerForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(346, 336);
            Controls.Add(panel1);
            Controls.Add(btnPrecision);
            Controls.Add(btnGraduation);
            Controls.Add(btnRename);
            Controls.Add(btnClose);
            Controls.Add(btnDelete);
            Controls.Add(lstCalibrations);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CalibrationManagerForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Calibration manager";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox lstCalibrations;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnGraduation;
        private System.Windows.Forms.Button btnPrecision;
        private System.Windows.Forms.Panel panel1;
    }
}
