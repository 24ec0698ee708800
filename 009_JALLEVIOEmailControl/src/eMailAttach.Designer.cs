namespace JALLEVIO.EmailControl
{
    partial class eMailAttach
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eMailAttach));
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lblOpen = new DevExpress.XtraEditors.LabelControl();
            this.lblSaveAs = new DevExpress.XtraEditors.LabelControl();
            this.picimg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picimg)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(30, 3);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(45, 14);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "filename";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "QQQQQQQQQQQQQQQQQ.ico");
            // 
            // lblOpen
            // 
            this.lblOpen.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lblOpen.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblOpen.Appearance.Options.UseFont = true;
            this.lblOpen.Appearance.Options.UseForeColor = true;
            this.lblOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpen.Location = new System.Drawing.Point(177, 2);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(24, 14);
            this.lblOpen.TabIndex = 3;
            this.lblOpen.Text = "打开";
            this.lblOpen.Click += new System.EventHandler(this.lblOpen_Click);
            // 
            // lblSaveAs
            // 
            this.lblSaveAs.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lblSaveAs.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblSaveAs.Appearance.Options.UseFont = true;
            this.lblSaveAs.Appearance.Options.UseForeColor = true;
            this.lblSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveAs.Location = new System.Drawing.Point(215, 2);
            this.lblSaveAs.Name = "lblSaveAs";
            this.lblSaveAs.Size = new System.Drawing.Size(36, 14);
            this.lblSaveAs.TabIndex = 4;
            this.lblSaveAs.Text = "另存为";
            this.lblSaveAs.Click += new System.EventHandler(this.lblSaveAs_Click);
            // 
            // picimg
            // 
            this.picimg.Location = new System.Drawing.Point(3, 0);
            this.picimg.Name = "picimg";
            this.picimg.Size = new System.Drawing.Size(20, 18);
            this.picimg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picimg.TabIndex = 5;
            this.picimg.TabStop = false;
            // 
            // eMailAttach
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picimg);
            this.Controls.Add(this.lblSaveAs);
            this.Controls.Add(this.lblOpen);
            this.Controls.Add(this.lblFileName);
            this.Name = "eMailAttach";
            this.Size = new System.Drawing.Size(265, 22);
            this.SizeChanged += new System.EventHandler(this.eMailAttach_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picimg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblFileName;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraEditors.LabelControl lblOpen;
        private DevExpress.XtraEditors.LabelControl lblSaveAs;
        private System.Windows.Forms.PictureBox picimg;
    }
}
