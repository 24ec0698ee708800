namespace JALLEVIO.Group
{
    partial class Frm_SendInvite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SendInvite));
            this.butSend = new DevExpress.XtraEditors.SimpleButton();
            this.gcUser = new DevExpress.XtraEditors.GroupControl();
            this.tlsUser = new DevExpress.Utils.Design.DXTreeView();
            this.meExplain = new DevExpress.XtraEditors.MemoEdit();
            this.lbcInvite = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcUser)).BeginInit();
            this.gcUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meExplain.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // butSend
            // 
            this.butSend.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.butSend.ImeMode = System.Windows.Forms.ImeMode.On;
            this.butSend.Location = new System.Drawing.Point(445, 238);
            this.butSend.Name = "butSend";
            this.butSend.Size = new System.Drawing.Size(81, 23);
            this.butSend.TabIndex = 3;
            this.butSend.Text = "发 送 邀 请";
            this.butSend.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // gcUser
            // 
            this.gcUser.Appearance.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.gcUser.Appearance.Options.UseForeColor = true;
            this.gcUser.Controls.Add(this.tlsUser);
            this.gcUser.Location = new System.Drawing.Point(12, 17);
            this.gcUser.Name = "gcUser";
            this.gcUser.Size = new System.Drawing.Size(318, 216);
            this.gcUser.TabIndex = 1;
            this.gcUser.Text = "请选择要邀请的对象";
            // 
            // tlsUser
            // 
            this.tlsUser.CheckBoxes = true;
            this.tlsUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlsUser.Location = new System.Drawing.Point(2, 21);
            this.tlsUser.Name = "tlsUser";
            this.tlsUser.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.Multiple;
            this.tlsUser.Size = new System.Drawing.Size(314, 193);
            this.tlsUser.TabIndex = 12;
            this.tlsUser.Click += new System.EventHandler(this.tlsUser_Click);
            // 
            // meExplain
            // 
            this.meExplain.EditValue = "你好,请接受我的邀请.来到我的会议室进行文本交流";
            this.meExplain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.meExplain.Location = new System.Drawing.Point(341, 33);
            this.meExplain.Name = "meExplain";
            this.meExplain.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meExplain.Size = new System.Drawing.Size(185, 200);
            this.meExplain.TabIndex = 2;
            this.meExplain.Click += new System.EventHandler(this.meExplain_Click);
            // 
            // lbcInvite
            // 
            this.lbcInvite.Location = new System.Drawing.Point(341, 10);
            this.lbcInvite.Name = "lbcInvite";
            this.lbcInvite.Size = new System.Drawing.Size(52, 14);
            this.lbcInvite.TabIndex = 5;
            this.lbcInvite.Text = "邀请说明:";
            // 
            // Frm_SendInvite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 268);
            this.Controls.Add(this.lbcInvite);
            this.Controls.Add(this.meExplain);
            this.Controls.Add(this.gcUser);
            this.Controls.Add(this.butSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_SendInvite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.gcUser)).EndInit();
            this.gcUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meExplain.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton butSend;
        private DevExpress.XtraEditors.GroupControl gcUser;
        private DevExpress.XtraEditors.MemoEdit meExplain;
        private DevExpress.XtraEditors.LabelControl lbcInvite;
        private DevExpress.Utils.Design.DXTreeView tlsUser;
    }
}
