namespace JALLEVIO.Login
{
    partial class UCAgencySet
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.guBAgencySet = new System.Windows.Forms.GroupBox();
            this.cmbProxy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtProxyDomain = new DevExpress.XtraEditors.TextEdit();
            this.txtProxyPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtProxyUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtProxyPort = new DevExpress.XtraEditors.TextEdit();
            this.txtProxyServer = new DevExpress.XtraEditors.TextEdit();
            this.labProxyPassword = new DevExpress.XtraEditors.LabelControl();
            this.labProxyPort = new DevExpress.XtraEditors.LabelControl();
            this.labProxyDomain = new DevExpress.XtraEditors.LabelControl();
            this.labProxyUserName = new DevExpress.XtraEditors.LabelControl();
            this.labProxyServer = new DevExpress.XtraEditors.LabelControl();
            this.lbeProxy = new DevExpress.XtraEditors.LabelControl();
            this.guBNetSet = new System.Windows.Forms.GroupBox();
            this.SSLEncrypt = new DevExpress.XtraEditors.CheckEdit();
            this.panel.SuspendLayout();
            this.guBAgencySet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProxy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyServer.Properties)).BeginInit();
            this.guBNetSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SSLEncrypt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.guBAgencySet);
            this.panel.Controls.Add(this.guBNetSet);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(338, 189);
            this.panel.TabIndex = 41;
            // 
            // guBAgencySet
            // 
            this.guBAgencySet.Controls.Add(this.cmbProxy);
            this.guBAgencySet.Controls.Add(this.txtProxyDomain);
            this.guBAgencySet.Controls.Add(this.txtProxyPassword);
            this.guBAgencySet.Controls.Add(this.txtProxyUserName);
            this.guBAgencySet.Controls.Add(this.txtProxyPort);
            this.guBAgencySet.Controls.Add(this.txtProxyServer);
            this.guBAgencySet.Controls.Add(this.labProxyPassword);
            this.guBAgencySet.Controls.Add(this.labProxyPort);
            this.guBAgencySet.Controls.Add(this.labProxyDomain);
            this.guBAgencySet.Controls.Add(this.labProxyUserName);
            this.guBAgencySet.Controls.Add(this.labProxyServer);
            this.guBAgencySet.Controls.Add(this.lbeProxy);
            this.guBAgencySet.Location = new System.Drawing.Point(3, 61);
            this.guBAgencySet.Name = "guBAgencySet";
            this.guBAgencySet.Size = new System.Drawing.Size(331, 122);
            this.guBAgencySet.TabIndex = 41;
            this.guBAgencySet.TabStop = false;
            this.guBAgencySet.Text = "代理设置";
            // 
            // cmbProxy
            // 
            this.cmbProxy.EditValue = "不使用代理";
            this.cmbProxy.Location = new System.Drawing.Point(58, 22);
            this.cmbProxy.Name = "cmbProxy";
            this.cmbProxy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProxy.Properties.Items.AddRange(new object[] {
            "不使用代理",
            "SOCKS5代理",
            "HTTP代理",
            "使用浏览器设置"});
            this.cmbProxy.Properties.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_Properties_SelectedIndexChanged);
            this.cmbProxy.Size = new System.Drawing.Size(105, 21);
            this.cmbProxy.TabIndex = 0;
            this.cmbProxy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxEdit1_KeyPress);
            // 
            // txtProxyDomain
            // 
            this.txtProxyDomain.Enabled = false;
            this.txtProxyDomain.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProxyDomain.Location = new System.Drawing.Point(244, 87);
            this.txtProxyDomain.Name = "txtProxyDomain";
            this.txtProxyDomain.Size = new System.Drawing.Size(72, 21);
            this.txtProxyDomain.TabIndex = 5;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Enabled = false;
            this.txtProxyPassword.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProxyPassword.Location = new System.Drawing.Point(226, 56);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Properties.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(90, 21);
            this.txtProxyPassword.TabIndex = 4;
            // 
            // txtProxyUserName
            // 
            this.txtProxyUserName.Enabled = false;
            this.txtProxyUserName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProxyUserName.Location = new System.Drawing.Point(57, 87);
            this.txtProxyUserName.Name = "txtProxyUserName";
            this.txtProxyUserName.Size = new System.Drawing.Size(105, 21);
            this.txtProxyUserName.TabIndex = 2;
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Enabled = false;
            this.txtProxyPort.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProxyPort.Location = new System.Drawing.Point(226, 25);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Properties.MaxLength = 4;
            this.txtProxyPort.Size = new System.Drawing.Size(90, 21);
            this.txtProxyPort.TabIndex = 3;
            this.txtProxyPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit4_KeyPress);
            // 
            // txtProxyServer
            // 
            this.txtProxyServer.Enabled = false;
            this.txtProxyServer.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProxyServer.Location = new System.Drawing.Point(57, 56);
            this.txtProxyServer.Name = "txtProxyServer";
            this.txtProxyServer.Size = new System.Drawing.Size(105, 21);
            this.txtProxyServer.TabIndex = 1;
            // 
            // labProxyPassword
            // 
            this.labProxyPassword.Location = new System.Drawing.Point(184, 59);
            this.labProxyPassword.Name = "labProxyPassword";
            this.labProxyPassword.Size = new System.Drawing.Size(36, 14);
            this.labProxyPassword.TabIndex = 47;
            this.labProxyPassword.Text = "密码：";
            // 
            // labProxyPort
            // 
            this.labProxyPort.Location = new System.Drawing.Point(184, 28);
            this.labProxyPort.Name = "labProxyPort";
            this.labProxyPort.Size = new System.Drawing.Size(36, 14);
            this.labProxyPort.TabIndex = 46;
            this.labProxyPort.Text = "端口：";
            // 
            // labProxyDomain
            // 
            this.labProxyDomain.Location = new System.Drawing.Point(169, 90);
            this.labProxyDomain.Name = "labProxyDomain";
            this.labProxyDomain.Size = new System.Drawing.Size(70, 14);
            this.labProxyDomain.TabIndex = 45;
            this.labProxyDomain.Text = "域(可不填)：";
            // 
            // labProxyUserName
            // 
            this.labProxyUserName.Location = new System.Drawing.Point(13, 90);
            this.labProxyUserName.Name = "labProxyUserName";
            this.labProxyUserName.Size = new System.Drawing.Size(36, 14);
            this.labProxyUserName.TabIndex = 44;
            this.labProxyUserName.Text = "用户：";
            // 
            // labProxyServer
            // 
            this.labProxyServer.Location = new System.Drawing.Point(13, 59);
            this.labProxyServer.Name = "labProxyServer";
            this.labProxyServer.Size = new System.Drawing.Size(36, 14);
            this.labProxyServer.TabIndex = 43;
            this.labProxyServer.Text = "地址：";
            // 
            // lbeProxy
            // 
            this.lbeProxy.Location = new System.Drawing.Point(13, 25);
            this.lbeProxy.Name = "lbeProxy";
            this.lbeProxy.Size = new System.Drawing.Size(36, 14);
            this.lbeProxy.TabIndex = 41;
            this.lbeProxy.Text = "类型：";
            // 
            // guBNetSet
            // 
            this.guBNetSet.Controls.Add(this.SSLEncrypt);
            this.guBNetSet.Location = new System.Drawing.Point(3, 0);
            this.guBNetSet.Name = "guBNetSet";
            this.guBNetSet.Size = new System.Drawing.Size(330, 55);
            this.guBNetSet.TabIndex = 0;
            this.guBNetSet.TabStop = false;
            this.guBNetSet.Text = "网络设置";
            // 
            // SSLEncrypt
            // 
            this.SSLEncrypt.Location = new System.Drawing.Point(11, 21);
            this.SSLEncrypt.Name = "SSLEncrypt";
            this.SSLEncrypt.Properties.Caption = "使用SSL加密";
            this.SSLEncrypt.Size = new System.Drawing.Size(122, 19);
            this.SSLEncrypt.TabIndex = 1;
            // 
            // UCAgencySet
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "UCAgencySet";
            this.Size = new System.Drawing.Size(337, 186);
            this.panel.ResumeLayout(false);
            this.guBAgencySet.ResumeLayout(false);
            this.guBAgencySet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProxy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyServer.Properties)).EndInit();
            this.guBNetSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SSLEncrypt.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox guBAgencySet;
        private DevExpress.XtraEditors.TextEdit txtProxyDomain;
        private DevExpress.XtraEditors.TextEdit txtProxyPassword;
        private DevExpress.XtraEditors.TextEdit txtProxyUserName;
        private DevExpress.XtraEditors.TextEdit txtProxyPort;
        private DevExpress.XtraEditors.TextEdit txtProxyServer;
        private DevExpress.XtraEditors.LabelControl labProxyPassword;
        private DevExpress.XtraEditors.LabelControl labProxyPort;
        private DevExpress.XtraEditors.LabelControl labProxyDomain;
        private DevExpress.XtraEditors.LabelControl labProxyUserName;
        private DevExpress.XtraEditors.LabelControl labProxyServer;
        private DevExpress.XtraEditors.ComboBoxEdit cmbProxy;
        private DevExpress.XtraEditors.LabelControl lbeProxy;
        private System.Windows.Forms.GroupBox guBNetSet;
        private DevExpress.XtraEditors.CheckEdit SSLEncrypt;
    }
}
