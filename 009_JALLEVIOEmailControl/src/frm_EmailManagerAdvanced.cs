/*
 * Edits the advanced mail-server settings of one EmailAccount: POP3 and SMTP ports, whether SMTP
 * needs authentication using the receive settings, SSL for receiving and sending, and the
 * server-copy flag. The constructor builds the controls and then calls ShowInfos to copy the
 * account's values into them. The confirm button calls PackAdvanceInfo, which writes the control
 * values back into that same account object and then closes the form. The caller therefore sees
 * the changes in the object it passed in. Closing the form any other way writes nothing back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Model;

namespace JALLEVIO.EmailControl
{
    /// <summary>
    /// 邮箱账号的高级配置界面
    /// </summary>
    public class frm_EmailManagerAdvanced : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage TabPgAdvanced;
        private DevExpress.XtraEditors.SimpleButton btnConform;

        /// <summary>
        /// Default ports: plain POP3, POP3 over SSL, and SMTP. The defaults button and the SSL
        /// checkbox use them, and they are the fallback when a port box is left blank.
        /// </summary>
        private const int RECEIVE_PORT = 110;
        private const int SECURITY_RECEIVE_PORT = 995;
        private const int SEND_PORT = 25;

        /// <summary>
        /// The account being edited, shared by ShowInfos and PackAdvanceInfo; when it is null, both
        /// methods do nothing.
        /// </summary>
        private EmailAccount m_EmailAccount;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_EmailManagerAdvanced));
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.TabPgAdvanced = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupSendConfig = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.imgcmbBoxSendSecurity = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.checkedtRetrieveSecurity = new DevExpress.XtraEditors.CheckEdit();
            this.chkEdtIIfDelete = new DevExpress.XtraEditors.CheckEdit();
            this.btnAbsolute = new DevExpress.XtraEditors.SimpleButton();
            this.txtSendPort = new DevExpress.XtraEditors.TextEdit();
            this.txtReceivePort = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnConform = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.TabPgAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSendConfig.Properties)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgcmbBoxSendSecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedtRetrieveSecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdtIIfDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePort.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(2, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.TabPgAdvanced;
            this.tabControl.Size = new System.Drawing.Size(366, 197);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPgAdvanced,
            this.xtraTabPage1});
            // 
            // TabPgAdvanced
            // 
            this.TabPgAdvanced.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.TabPgAdvanced.Appearance.PageClient.Options.UseBackColor = true;
            this.TabPgAdvanced.Controls.Add(this.labelControl7);
            this.TabPgAdvanced.Controls.Add(this.radioGroupSendConfig);
            this.TabPgAdvanced.Name = "TabPgAdvanced";
            this.TabPgAdvanced.Size = new System.Drawing.Size(357, 165);
            this.TabPgAdvanced.Text = "发送服务器";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(17, 9);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(173, 14);
            this.labelControl7.TabIndex = 15;
            this.labelControl7.Text = "发送服务器(SMTP)是否要求验证";
            // 
            // radioGroupSendConfig
            // 
            this.radioGroupSendConfig.EditValue = 0;
            this.radioGroupSendConfig.Location = new System.Drawing.Point(17, 36);
            this.radioGroupSendConfig.Name = "radioGroupSendConfig";
            this.radioGroupSendConfig.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "不要求验证"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "使用与接收邮件服务器相同的设置")});
            this.radioGroupSendConfig.Size = new System.Drawing.Size(333, 67);
            this.radioGroupSendConfig.TabIndex = 14;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.imgcmbBoxSendSecurity);
            this.xtraTabPage1.Controls.Add(this.labelControl8);
            this.xtraTabPage1.Controls.Add(this.checkedtRetrieveSecurity);
            this.xtraTabPage1.Controls.Add(this.chkEdtIIfDelete);
            this.xtraTabPage1.Controls.Add(this.btnAbsolute);
            this.xtraTabPage1.Controls.Add(this.txtSendPort);
            this.xtraTabPage1.Controls.Add(this.txtReceivePort);
            this.xtraTabPage1.Controls.Add(this.labelControl6);
            this.xtraTabPage1.Controls.Add(this.labelControl2);
            this.xtraTabPage1.Controls.Add(this.labelControl4);
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.labelControl5);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(357, 165);
            this.xtraTabPage1.Text = "高级";
            // 
            // imgcmbBoxSendSecurity
            // 
            this.imgcmbBoxSendSecurity.EditValue = 0;
            this.imgcmbBoxSendSecurity.Location = new System.Drawing.Point(177, 100);
            this.imgcmbBoxSendSecurity.Name = "imgcmbBoxSendSecurity";
            this.imgcmbBoxSendSecurity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imgcmbBoxSendSecurity.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("无", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("SSL", 1, -1)});
            this.imgcmbBoxSendSecurity.Size = new System.Drawing.Size(106, 21);
            this.imgcmbBoxSendSecurity.TabIndex = 15;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(46, 100);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(124, 14);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "使用以下加密连接类型:";
            // 
            // checkedtRetrieveSecurity
            // 
            this.checkedtRetrieveSecurity.Location = new System.Drawing.Point(44, 50);
            this.checkedtRetrieveSecurity.Name = "checkedtRetrieveSecurity";
            this.checkedtRetrieveSecurity.Properties.Caption = "此服务器要求加密(SSL)连接";
            this.checkedtRetrieveSecurity.Size = new System.Drawing.Size(216, 19);
            this.checkedtRetrieveSecurity.TabIndex = 13;
            this.checkedtRetrieveSecurity.CheckedChanged += new System.EventHandler(this.checkedtRetrieveSecurity_CheckedChanged);
            // 
            // chkEdtIIfDelete
            // 
            this.chkEdtIIfDelete.Location = new System.Drawing.Point(17, 141);
            this.chkEdtIIfDelete.Name = "chkEdtIIfDelete";
            this.chkEdtIIfDelete.Properties.Caption = "是否从服务器删除接收完成的邮件";
            this.chkEdtIIfDelete.Size = new System.Drawing.Size(216, 19);
            this.chkEdtIIfDelete.TabIndex = 12;
            // 
            // btnAbsolute
            // 
            this.btnAbsolute.Location = new System.Drawing.Point(192, 27);
            this.btnAbsolute.Name = "btnAbsolute";
            this.btnAbsolute.Size = new System.Drawing.Size(91, 23);
            this.btnAbsolute.TabIndex = 9;
            this.btnAbsolute.Text = "使用默认设置";
            this.btnAbsolute.Click += new System.EventHandler(this.btnAbsolute_Click);
            // 
            // txtSendPort
            // 
            this.txtSendPort.EditValue = "25";
            this.txtSendPort.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSendPort.Location = new System.Drawing.Point(130, 76);
            this.txtSendPort.Name = "txtSendPort";
            this.txtSendPort.Size = new System.Drawing.Size(47, 21);
            this.txtSendPort.TabIndex = 11;
            // 
            // txtReceivePort
            // 
            this.txtReceivePort.EditValue = "110";
            this.txtReceivePort.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtReceivePort.Location = new System.Drawing.Point(130, 27);
            this.txtReceivePort.Name = "txtReceivePort";
            this.txtReceivePort.Size = new System.Drawing.Size(47, 21);
            this.txtReceivePort.TabIndex = 10;
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl6.LineVisible = true;
            this.labelControl6.Location = new System.Drawing.Point(73, 125);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(277, 14);
            this.labelControl6.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(85, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(265, 14);
            this.labelControl2.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(19, 78);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(105, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "发送服务器(SMTP):";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(19, 27);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(104, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "接收服务器(POP3):";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 124);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "服务器操作";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "服务器端口号";
            // 
            // btnConform
            // 
            this.btnConform.Location = new System.Drawing.Point(288, 205);
            this.btnConform.Name = "btnConform";
            this.btnConform.Size = new System.Drawing.Size(75, 23);
            this.btnConform.TabIndex = 1;
            this.btnConform.Text = "确定";
            this.btnConform.Click += new System.EventHandler(this.btnConform_Click);
            // 
            // frm_EmailManagerAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 232);
            this.Controls.Add(this.btnConform);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_EmailManagerAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邮件账号—其他设置";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.TabPgAdvanced.ResumeLayout(false);
            this.TabPgAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSendConfig.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgcmbBoxSendSecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedtRetrieveSecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdtIIfDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePort.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.CheckEdit chkEdtIIfDelete;
        private DevExpress.XtraEditors.SimpleButton btnAbsolute;
        private DevExpress.XtraEditors.TextEdit txtSendPort;
        private DevExpress.XtraEditors.TextEdit txtReceivePort;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.RadioGroup radioGroupSendConfig;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit checkedtRetrieveSecurity;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgcmbBoxSendSecurity;

        /// <summary>
        /// InitializeComponent must run before ShowInfos, because ShowInfos writes into the
        /// controls it creates.
        /// </summary>
        public frm_EmailManagerAdvanced(EmailAccount eAccount)
        {
            InitializeComponent();


            this.m_EmailAccount = eAccount;
            ShowInfos(this.m_EmailAccount);
        }
        /// <summary>
        /// 显示收发服务器设置界面信息
        /// </summary>
        /// <param name="eAcc"></param>
        private void ShowInfos(EmailAccount eAcc)
        {
            // With a null account, the controls keep their designer defaults: ports 110 and 25 and
            // index 0 in both selectors.
            if (eAcc != null)
            {
                // Each switch maps a stored enum to a control index, and any unlisted value falls
                // back to index 0. PackAdvanceInfo maps index 0 back to the same first value, so
                // listed values survive a round trip unchanged.
                switch (eAcc.EmailSendSecurityType)
                {
                    case EmailServerSendConfigType.NoSecurity:
                        radioGroupSendConfig.SelectedIndex = 0;
                        break;
                    case EmailServerSendConfigType.uselearSecu:
                        radioGroupSendConfig.SelectedIndex = 1;
                        break;
                    default:
                        radioGroupSendConfig.SelectedIndex = 0;
                        break;
                }

                EmailSecurityType es = eAcc.EmailRetrieveSecurity;
                switch (es)
                {
                    case EmailSecurityType.NONE:
                        checkedtRetrieveSecurity.Checked = false;
                        break;
                    case EmailSecurityType.SSL:
                        checkedtRetrieveSecurity.Checked = true;
                        break;
                    default:
                        checkedtRetrieveSecurity.Checked = false;
                        break;
                }

                switch (eAcc.EmailSendSecurity)
                {
                    case EmailSecurityType.NONE:
                        imgcmbBoxSendSecurity.SelectedIndex = 0;
                        break;
                    case EmailSecurityType.SSL:
                        imgcmbBoxSendSecurity.SelectedIndex = 1;
                        break;
                    default:
                        imgcmbBoxSendSecurity.SelectedIndex = 0;
                        break;
                }

                // The stored ports are applied after the SSL checkbox on purpose. Checking the box
                // fires checkedtRetrieveSecurity_CheckedChanged, which overwrites the receive port
                // with 995, so the reverse order would lose a saved custom port. A null or empty
                // stored port leaves the current text in place.
                if (eAcc.PopPort != null && !eAcc.PopPort.Equals(""))
                {
                    txtReceivePort.Text = eAcc.PopPort;
                }

                if (eAcc.SmtpPort != null && !eAcc.SmtpPort.Equals(""))
                {
                    txtSendPort.Text = eAcc.SmtpPort;
                }
                // The checkbox mirrors ReserveCopyOnServer directly, and PackAdvanceInfo copies it
                // back the same way.
                if (m_EmailAccount.ReserveCopyOnServer)
                {
                    chkEdtIIfDelete.Checked = true;
                }
                else
                {
                    chkEdtIIfDelete.Checked = false;
                }


            }

        }

        private void btnAbsolute_Click(object sender, System.EventArgs e)
        {
            // Only the port texts are reset; the security options stay as they are. With SSL
            // ticked, the receive port still becomes 110 here.
            txtReceivePort.Text = RECEIVE_PORT.ToString();
            txtSendPort.Text = SEND_PORT.ToString();
        }

        private void btnConform_Click(object sender, System.EventArgs e)
        {
            // The values must be packed into the account before Close, because nothing writes them
            // back after the form closes.
            PackAdvanceInfo();
            this.Close();
        }

        /// <summary>
        /// 封装邮箱配置中的高级界面数据
        /// </summary>
        private void PackAdvanceInfo()
        {
            if (this.m_EmailAccount != null)
            {
                int nValue = radioGroupSendConfig.SelectedIndex;
                switch (nValue)
                {
                    case 0:
                        this.m_EmailAccount.EmailSendSecurityType = EmailServerSendConfigType.NoSecurity;
                        break;
                    case 1:
                        this.m_EmailAccount.EmailSendSecurityType = EmailServerSendConfigType.uselearSecu;
                        break;
                    default:
                        this.m_EmailAccount.EmailSendSecurityType = EmailServerSendConfigType.NoSecurity;
                        break;
                }

                if (checkedtRetrieveSecurity.Checked)
                {
                    this.m_EmailAccount.EmailRetrieveSecurity = EmailSecurityType.SSL;
                }
                else
                {
                    this.m_EmailAccount.EmailRetrieveSecurity = EmailSecurityType.NONE;
                }

                int nSecuValue = imgcmbBoxSendSecurity.SelectedIndex;
                switch (nSecuValue)
                {
                    case 0:
                        this.m_EmailAccount.EmailSendSecurity = EmailSecurityType.NONE;
                        break;
                    case 1:
                        this.m_EmailAccount.EmailSendSecurity = EmailSecurityType.SSL;
                        break;
                    default:
                        this.m_EmailAccount.EmailSendSecurity = EmailSecurityType.NONE;
                        break;
                }

                // A blank or whitespace-only port falls back to 110 or 25; the fallback is 110
                // even when SSL is ticked. Non-blank text is stored trimmed but otherwise as
                // typed, so " 995 " is saved as "995".
                if (txtReceivePort.Text.Trim().Equals(""))
                {
                    this.m_EmailAccount.PopPort = RECEIVE_PORT.ToString();
                }
                else
                {
                    this.m_EmailAccount.PopPort = txtReceivePort.Text.Trim();
                }

                if (txtSendPort.Text.Trim().Equals(""))
                {
                    this.m_EmailAccount.SmtpPort = SEND_PORT.ToString();
                }
                else
                {
                    this.m_EmailAccount.SmtpPort = txtSendPort.Text.Trim();
                }
                this.m_EmailAccount.ReserveCopyOnServer = chkEdtIIfDelete.Checked;
            }
        }

        private void txtReceivePort_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyValue >= 0x60 && e.KeyValue <= 0x69) || e.KeyValue == 0x08 || e.KeyValue == 0x2e)
            {
                e.SuppressKeyPress = false;
            }
            else
            {
                e.SuppressKeyPress = true;
            } 
        }

        private void txtSendPort_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyValue >= 0x60 && e.KeyValue <= 0x69) || e.KeyValue == 0x08 || e.KeyValue == 0x2e)
            {
                e.SuppressKeyPress = false;
            }
            else
            {
                e.SuppressKeyPress = true;
            } 
        }

        /// <summary>
        /// Ticking SSL switches the receive port to 995 and unticking switches it to 110, replacing
        /// any port the user typed. This handler also runs when ShowInfos sets Checked.
        /// </summary>
        private void checkedtRetrieveSecurity_CheckedChanged(object sender, System.EventArgs e)
        {

            if (checkedtRetrieveSecurity.Checked)
            {
                txtReceivePort.Text = SECURITY_RECEIVE_PORT.ToString();
            }
            else
            {
                txtReceivePort.Text = RECEIVE_PORT.ToString();
            }

        }
    }
}
