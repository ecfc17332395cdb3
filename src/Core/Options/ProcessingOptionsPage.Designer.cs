namespace Mars.inPhoto.Core.Options
{
    partial class ProcessingOptionsPage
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
            cbEnableImageProcessing = new System.Windows.Forms.CheckBox();
            lblProcessingWindowMode = new System.Windows.Forms.Label();
            cbProcessingWindowMode = new System.Windows.Forms.ComboBox();
            cbEnableFaceDetection = new System.Windows.Forms.CheckBox();
            cbShowFaceFrame = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // lblCaption
            // 
            lblCaption.AutoSize = true;
            lblCaption.Location = new System.Drawing.Point(12, 12);
            lblCaption.Name = "lblCaption";
            lblCaption.TabIndex = 0;
            lblCaption.Text = "Processing";
            // 
            // cbEnableImageProcessing
            // 
            cbEnableImageProcessing.AutoSize = true;
            cbEnableImageProcessing.Location = new System.Drawing.Point(12, 40);
            cbEnableImageProcessing.Name = "cbEnableImageProcessing";
            cbEnableImageProcessing.TabIndex = 1;
            cbEnableImageProcessing.Text = "Process captured images";
            // 
            // lblProcessingWindowMode
            // 
            lblProcessingWindowMode.AutoSize = true;
            lblProcessingWindowMode.Location = new System.Drawing.Point(12, 68);
            lblProcessingWindowMode.Name = "lblProcessingWindowMode";
            lblProcessingWindowMode.TabIndex = 2;
            lblProcessingWindowMode.Text = "Processing mode:";
            // 
            // cbProcessingWindowMode
            // 
            cbProcessingWindowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbProcessingWindowMode.Location = new System.Drawing.Point(130, 65);
            cbProcessingWindowMode.Name = "cbProcessingWindowMode";
            cbProcessingWindowMode.Size = new System.Drawing.Size(120, 20);
            cbProcessingWindowMode.TabIndex = 3;
            // 
            // cbEnableFaceDetection
            // 
            cbEnableFaceDetection.AutoSize = true;
            cbEnableFaceDetection.Location = new System.Drawing.Point(12, 96);
            cbEnableFaceDetection.Name = "cbEnableFaceDetection";
            cbEnableFaceDetection.TabIndex = 4;
            cbEnableFaceDetection.Text = "Detect faces";
            // 
            // cbShowFaceFrame
            // 
            cbShowFaceFrame.AutoSize = true;
            cbShowFaceFrame.Location = new System.Drawing.Point(12, 122);
            cbShowFaceFrame.Name = "cbShowFaceFrame";
            cbShowFaceFrame.TabIndex = 5;
            cbShowFaceFrame.Text = "Show the face frame";
            // 
            // ProcessingOptionsPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblCaption);
            Controls.Add(cbEnableImageProcessing);
            Controls.Add(lblProcessingWindowMode);
            Controls.Add(cbProcessingWindowMode);
            Controls.Add(cbEnableFaceDetection);
            Controls.Add(cbShowFaceFrame);
            Name = "ProcessingOptionsPage";
            Size = new System.Drawing.Size(440, 340);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.CheckBox cbEnableImageProcessing;
        private System.Windows.Forms.Label lblProcessingWindowMode;
        private System.Windows.Forms.ComboBox cbProcessingWindowMode;
        private System.Windows.Forms.CheckBox cbEnableFaceDetection;
        private System.Windows.Forms.CheckBox cbShowFaceFrame;
    }
}
