namespace Mars.inPhoto.Core.Overlay.Rulers {
    partial class GraduationDialog {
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
            label7 = new System.Windows.Forms.Label();
            udScale = new System.Windows.Forms.NumericUpDown();
            label8 = new System.Windows.Forms.Label();
            udIntermediate = new System.Windows.Forms.NumericUpDown();
            label9 = new System.Windows.Forms.Label();
            udDivision = new System.Windows.Forms.NumericUpDown();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize) (udScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (udIntermediate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (udDivision)).BeginInit();
            SuspendLayout();
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(47, 16);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(32, 13);
            label7.TabIndex = 5;
            label7.Text = "scale";
            // 
            // udScale
            // 
            udScale.Location = new System.Drawing.Point(85, 12);
            udScale.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            udScale.Name = "udScale";
            udScale.Size = new System.Drawing.Size(60, 20);
            udScale.TabIndex = 0;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(15, 42);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(64, 13);
            label8.TabIndex = 6;
            label8.Text = "intermediate";
            // 
            // udIntermediate
            // 
            udIntermediate.Location = new System.Drawing.Point(85, 38);
            udIntermediate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            udIntermediate.Name = "udIntermediate";
            udIntermediate.Size = new System.Drawing.Size(60, 20);
            udIntermediate.TabIndex = 1;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(37, 68);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(42, 13);
            label9.TabIndex = 7;
            label9.Text = "division";
            // 
            // udDivision
            // 
            udDivision.Location = new System.Drawing.Point(85, 64);
            udDivision.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            udDivision.Name = "udDivision";
            udDivision.Size = new System.Drawing.Size(60, 20);
            udDivision.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(84, 98);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(165, 98);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // GraduationDialog
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(252, 133);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(label7);
            Controls.Add(udScale);
            Controls.Add(label8);
            Controls.Add(udIntermediate);
            Controls.Add(label9);
            Controls.Add(udDivision);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GraduationDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Graduation";
            ((System.ComponentModel.ISupportInitialize) (udScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (udIntermediate)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (udDivision)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown udScale;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown udIntermediate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown udDivision;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
