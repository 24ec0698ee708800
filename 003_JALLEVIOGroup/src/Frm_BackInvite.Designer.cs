namespace JALLEVIO.Group
{
    partial class Frm_BackInvite
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_BackInvite));
            this.gcInfo = new DevExpress.XtraEditors.GroupControl();
            this.txtMan = new DevExpress.XtraEditors.TextEdit();
            this.lbcExplain = new DevExpress.XtraEditors.LabelControl();
            this.txtExplain = new DevExpress.XtraEditors.MemoEdit();
            this.lbcMan = new DevExpress.XtraEditors.LabelControl();
            this.txtWhysText = new DevExpress.XtraEditors.TextEdit();
            this.lbcWhys = new DevExpress.XtraEditors.LabelControl();
            this.btnRefuse = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcInfo)).BeginInit();
            this.gcInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExplain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWhysText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcInfo
            // 
            this.gcInfo.Controls.Add(this.txtMan);
            this.gcInfo.Controls.Add(this.lbcExplain);
            this.gcInfo.Controls.Add(this.txtExplain);
            this.gcInfo.Controls.Add(this.lbcMan);
            this.gcInfo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.gcInfo.Location = new System.Drawing.Point(14, 12);
            this.gcInfo.Name = "gcInfo";
            this.gcInfo.Size = new System.Drawing.Size(362, 219);
            this.gcInfo.TabIndex = 3;
            this.gcInfo.Text = "邀请信息";
            // 
            // txtMan
            // 
            this.txtMan.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMan.Location = new System.Drawing.Point(71, 30);
            this.txtMan.Name = "txtMan";
            this.txtMan.Properties.ReadOnly = true;
            this.txtMan.Size = new System.Drawing.Size(286, 21);
            this.txtMan.TabIndex = 1;
            // 
            // lbcExplain
            // 
            this.lbcExplain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lbcExplain.Location = new System.Drawing.Point(15, 62);
            this.lbcExplain.Name = "lbcExplain";
            this.lbcExplain.Size = new System.Drawing.Size(48, 14);
            this.lbcExplain.TabIndex = 2;
            this.lbcExplain.Text = "邀请说明";
            // 
            // txtExplain
            // 
            this.txtExplain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtExplain.Location = new System.Drawing.Point(71, 57);
            this.txtExplain.Name = "txtExplain";
            this.txtExplain.Size = new System.Drawing.Size(286, 157);
            this.txtExplain.TabIndex = 0;
            // 
            // lbcMan
            // 
            this.lbcMan.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lbcMan.Location = new System.Drawing.Point(15, 33);
            this.lbcMan.Name = "lbcMan";
            this.lbcMan.Size = new System.Drawing.Size(36, 14);
            this.lbcMan.TabIndex = 0;
            this.lbcMan.Text = "邀请者";
            // 
            // txtWhysText
            // 
            this.txtWhysText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtWhysText.Location = new System.Drawing.Point(86, 237);
            this.txtWhysText.Name = "txtWhysText";
            this.txtWhysText.Size = new System.Drawing.Size(286, 21);
            this.txtWhysText.TabIndex = 1;
            this.txtWhysText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWhysText_KeyDown);
            // 
            // lbcWhys
            // 
            this.lbcWhys.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lbcWhys.Location = new System.Drawing.Point(27, 240);
            this.lbcWhys.Name = "lbcWhys";
            this.lbcWhys.Size = new System.Drawing.Size(48, 14);
            this.lbcWhys.TabIndex = 2;
            this.lbcWhys.Text = "拒绝原因";
            // 
            // btnRefuse
            // 
            this.btnRefuse.Image = ((System.Drawing.Image)(resources.GetObject("btnRefuse.Image")));
            this.btnRefuse.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnRefuse.Location = new System.Drawing.Point(300, 264);
            this.btnRefuse.Name = "btnRefuse";
            this.btnRefuse.Size = new System.Drawing.Size(75, 23);
            this.btnRefuse.TabIndex = 2;
            this.btnRefuse.Text = "拒绝";
            this.btnRefuse.Click += new System.EventHandler(this.btnRefuse_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Image = ((System.Drawing.Image)(resources.GetObject("btnAccept.Image")));
            this.btnAccept.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnAccept.Location = new System.Drawing.Point(219, 264);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "接 受 ";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // Frm_BackInvite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 292);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnRefuse);
            this.Controls.Add(this.txtWhysText);
            this.Controls.Add(this.lbcWhys);
            this.Controls.Add(this.gcInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_BackInvite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邀请";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_BackInvite_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcInfo)).EndInit();
            this.gcInfo.ResumeLayout(false);
            this.gcInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExplain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWhysText.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcInfo;
        private DevExpress.XtraEditors.LabelControl lbcMan;
        private DevExpress.XtraEditors.LabelControl lbcExplain;
        private DevExpress.XtraEditors.MemoEdit txtExplain;
        private DevExpress.XtraEditors.TextEdit txtMan;
        private DevExpress.XtraEditors.TextEdit txtWhysText;
        private DevExpress.XtraEditors.LabelControl lbcWhys;
        private DevExpress.XtraEditors.SimpleButton btnRefuse;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
    }
}
