namespace Mars.inPhoto.Core.UI
{
	partial class PreviewWindow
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.miCapture = new System.Windows.Forms.ToolStripMenuItem();
			this.miCaptureToFile = new System.Windows.Forms.ToolStripMenuItem();
			this.miCaptureToClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.miCaptureToTwain = new System.Windows.Forms.ToolStripMenuItem();
			this.miImage = new System.Windows.Forms.ToolStripMenuItem();
			this.miRotateLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.miRotateRight = new System.Windows.Forms.ToolStripMenuItem();
			this.miResetRotation = new System.Windows.Forms.ToolStripMenuItem();
			this.miExposureControl = new System.Windows.Forms.ToolStripMenuItem();
			this.miOverlay = new System.Windows.Forms.ToolStripMenuItem();
			this.miOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.pbPreview = new System.Windows.Forms.PictureBox();
			this.menuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miCapture,
			this.miImage,
			this.miOverlay,
			this.miOptions});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(800, 24);
			// 
			// miCapture
			// 
			this.miCapture.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miCaptureToFile,
			this.miCaptureToClipboard,
			this.miCaptureToTwain});
			this.miCapture.Name = "miCapture";
			this.miCapture.Text = "Capture";
			// 
			// miCaptureToFile
			// 
			this.miCaptureToFile.Name = "miCaptureToFile";
			this.miCaptureToFile.Text = "Capture to file";
			// 
			// miCaptureToClipboard
			// 
			this.miCaptureToClipboard.Name = "miCaptureToClipboard";
			this.miCaptureToClipboard.Text = "Capture to clipboard";
			// 
			// miCaptureToTwain
			// 
			this.miCaptureToTwain.Name = "miCaptureToTwain";
			this.miCaptureToTwain.Text = "Capture to TWAIN";
			// 
			// miImage
			// 
			this.miImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miRotateLeft,
			this.miRotateRight,
			this.miResetRotation,
			this.miExposureControl});
			this.miImage.Name = "miImage";
			this.miImage.Text = "Image";
			// 
			// miRotateLeft
			// 
			this.miRotateLeft.Name = "miRotateLeft";
			this.miRotateLeft.Text = "Rotate left";
			this.miRotateLeft.Click += new System.EventHandler(this.RotateLeftClick);
			// 
			// miRotateRight
			// 
			this.miRotateRight.Name = "miRotateRight";
			this.miRotateRight.Text = "Rotate right";
			this.miRotateRight.Click += new System.EventHandler(this.RotateRightClick);
			// 
			// miResetRotation
			// 
			this.miResetRotation.Name = "miResetRotation";
			this.miResetRotation.Text = "Reset rotation";
			this.miResetRotation.Click += new System.EventHandler(this.ResetRotationClick);
			// 
			// miExposureControl
			// 
			this.miExposureControl.CheckOnClick = true;
			this.miExposureControl.Name = "miExposureControl";
			this.miExposureControl.Text = "Exposure control";
			this.miExposureControl.Click += new System.EventHandler(this.ExposureControlClick);
			// 
			// miOverlay
			// 
			this.miOverlay.Name = "miOverlay";
			this.miOverlay.Text = "Overlay";
			// 
			// miOptions
			// 
			this.miOptions.Name = "miOptions";
			this.miOptions.Text = "Options...";
			this.miOptions.Click += new System.EventHandler(this.OptionsClick);
			// 
			// pbPreview
			// 
			this.pbPreview.BackColor = System.Drawing.Color.Black;
			this.pbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewPaint);
			// 
			// PreviewWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 624);
			this.Controls.Add(this.pbPreview);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "PreviewWindow";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem miCapture;
		private System.Windows.Forms.ToolStripMenuItem miCaptureToFile;
		private System.Windows.Forms.ToolStripMenuItem miCaptureToClipboard;
		private System.Windows.Forms.ToolStripMenuItem miCaptureToTwain;
		private System.Windows.Forms.ToolStripMenuItem miImage;
		private System.Windows.Forms.ToolStripMenuItem miRotateLeft;
		private System.Windows.Forms.ToolStripMenuItem miRotateRight;
		private System.Windows.Forms.ToolStripMenuItem miResetRotation;
		private System.Windows.Forms.ToolStripMenuItem miExposureControl;
		private System.Windows.Forms.ToolStripMenuItem miOverlay;
		private System.Windows.Forms.ToolStripMenuItem miOptions;
		private System.Windows.Forms.PictureBox pbPreview;
	}
}
