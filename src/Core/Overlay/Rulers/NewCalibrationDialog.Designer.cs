namespace Mars.inPhoto.Core.Overlay.Rulers {
    partial class NewCalibrationDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            lblName = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            lblLength = new System.Windows.Forms.Label();
            udLength = new System.Windows.Forms.NumericUpDown();
            cbUnit = new System.Windows.Forms.ComboBox();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize) (udLength)).BeginInit();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(12, 15);
            lblName.Name = "lblName";
            lblName.Text = "Name";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(100, 12);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(140, 20);
            txtName.TabIndex = 0;
            // 
            // lblLength
            // 
            lblLength.AutoSize = true;
            lblLength.Location = new System.Drawing.Point(12, 41);
            lblLength.Name = "lblLength";
            lblLength.Text = "Line length";
            // 
            // udLength
            // 
            udLength.DecimalPlaces = 2;
            udLength.Location = new System.Drawing.Point(100, 38);
            udLength.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            udLength.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            udLength.Name = "udLength";
            udLength.Size = new System.Drawing.Size(80, 20);
            udLength.TabIndex = 1;
            udLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cbUnit
            // 
            cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbUnit.Location = new System.Drawing.Point(186, 38);
            cbUnit.Name = "cbUnit";
            cbUnit.Size = new System.Drawing.Size(54, 21);
            cbUnit.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(84, 72);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(165, 72);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            // 
            // NewCalibrationDialog
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(252, 107);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblLength);
            Controls.Add(udLength);
            Controls.Add(cbUnit);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewCalibrationDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "New calibration";
            ((System.ComponentModel.ISupportInitialize) (udLength)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.NumericUpDown udLength;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
