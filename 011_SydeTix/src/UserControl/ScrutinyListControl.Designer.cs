namespace SydeTix.UserControl
{
    partial class ScrutinyListControl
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

        private void InitializeComponent()
        {
            this.panelScrutiny = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelScrutiny)).BeginInit();
            this.SuspendLayout();
            // 
            // panelScrutiny
            // 
            this.panelScrutiny.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelScrutiny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScrutiny.Location = new System.Drawing.Point(0, 0);
            this.panelScrutiny.Name = "panelScrutiny";
            this.panelScrutiny.Size = new System.Drawing.Size(182, 150);
            this.panelScrutiny.TabIndex = 0;
            this.panelScrutiny.Resize += new System.EventHandler(this.panelScrutiny_Resize);
            // 
            // ScrutinyListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelScrutiny);
            this.Name = "ScrutinyListControl";
            this.Size = new System.Drawing.Size(182, 150);
            ((System.ComponentModel.ISupportInitialize)(this.panelScrutiny)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelScrutiny;
    }
}
