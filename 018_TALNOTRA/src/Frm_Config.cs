/*
 * Loads the current ServerConfig into an edit form, checks the edited values and writes them back,
 * then saves them through DBOperation. After saving, it restarts the SIP phone session through the
 * given UserControlCall. The microphone and speaker names are only shown, each as the single item
 * of its combo box. VoipConfied becomes true only when a save goes through, and the form then
 * closes with OK; the cancel button closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxSIPActiveXLib;
using DevExpress.XtraEditors;
using TALNOTRA.Model;

namespace TALNOTRA
{
    /// <summary>
    /// 系统设置: the SIP account (server, display name, user, password), the local SIP port and
    /// auto-login, with the sound devices shown. Saving stores the configuration and logs in with it
    /// (logging out first where already logged in).
    /// </summary>
    public class Frm_Config : XtraForm
    {
        /// <summary>
        /// Its call operation is used after a save, either to log out or to start the phone with
        /// the new settings.
        /// </summary>
        private UserControlCall m_userControlCall;
        private bool _voipConfied;
        private TextEdit txtServer;
        private TextEdit txtDisplayName;
        private TextEdit txtUserName;
        private TextEdit txtPassWord;
        private TextEdit txtSipPort;
        private CheckEdit cbAutoLogin;
        private ComboBoxEdit cmbMic;
        private ComboBoxEdit cmbSpk;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        /// <summary>是否已完成配置 (set when the settings are saved)</summary>
        public bool VoipConfied
        {
            get { return _voipConfied; }
        }

        public Frm_Config(string mic, string spk, UserControlCall userControlCall, AxSIPClientCtl axUserAgent)
        {
            m_userControlCall = userControlCall;
            InitializeComponent();
            cmbMic.Properties.Items.Add(mic);
            cmbMic.SelectedIndex = 0;
            cmbSpk.Properties.Items.Add(spk);
            cmbSpk.SelectedIndex = 0;
            ServerConfig config = ToolBox.CruuConfig;
            txtServer.Text = config.Server;
            txtDisplayName.Text = config.DisplayName;
            txtUserName.Text = config.UserName;
            txtPassWord.Text = config.PassWord;
            // The port is shown as text and parsed back to an int on save.
            txtSipPort.Text = config.SipPort.ToString();
            cbAutoLogin.Checked = config.IsAutoLogin;
        }

        /// <summary>
        /// Each caption sits at y = 17 + 28·i, three pixels below the editor in the same row. For
        /// example, the microphone caption (i = 5) lands at 157, beside cmbMic at 154.
        /// </summary>
        private void InitializeComponent()
        {
            string[] captions = { "服务器：", "显示名：", "帐号：", "密码：", "本地端口：", "麦克风：", "扬声器：" };
            for (int i = 0; i < captions.Length; i++)
            {
                this.Controls.Add(new LabelControl { Text = captions[i], Location = new Point(12, 17 + i * 28), AutoSize = true });
            }
            this.txtServer = new TextEdit { Name = "txtServer", Location = new Point(90, 14), Size = new Size(200, 21) };
            this.txtDisplayName = new TextEdit { Name = "txtDisplayName", Location = new Point(90, 42), Size = new Size(200, 21) };
            this.txtUserName = new TextEdit { Name = "txtUserName", Location = new Point(90, 70), Size = new Size(200, 21) };
            this.txtPassWord = new TextEdit { Name = "txtPassWord", Location = new Point(90, 98), Size = new Size(200, 21), PasswordChar = '*' };
            this.txtSipPort = new TextEdit { Name = "txtSipPort", Location = new Point(90, 126), Size = new Size(80, 21) };
            this.cmbMic = new ComboBoxEdit { Name = "cmbMic", Location = new Point(90, 154), Size = new Size(200, 21) };
            this.cmbSpk = new ComboBoxEdit { Name = "cmbSpk", Location = new Point(90, 182), Size = new Size(200, 21) };
            this.cbAutoLogin = new CheckEdit { Name = "cbAutoLogin", Text = "自动登录", Location = new Point(90, 212), AutoSize = true };
            this.btnSave = new SimpleButton { Name = "btnSave", Text = "保存", Location = new Point(134, 244), Size = new Size(75, 23) };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel = new SimpleButton { Name = "btnCancel", Text = "取消", Location = new Point(215, 244), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { txtServer, txtDisplayName, txtUserName, txtPassWord, txtSipPort, cmbMic, cmbSpk, cbAutoLogin, btnSave, btnCancel });
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 280);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Frm_Config";
            this.Text = "系统设置";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int port;
            if (txtServer.Text.Trim().Length == 0 || txtUserName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请填写服务器和帐号");
                return;
            }
            // TryParse fails on non-digits. The range check then rejects 0, negatives and values
            // above the largest port, such as 70000.
            if (!int.TryParse(txtSipPort.Text.Trim(), out port) || port <= 0 || port > 65535)
            {
                MessageBox.Show("本地端口应为1-65535之间的数字");
                return;
            }
            ServerConfig config = ToolBox.CruuConfig;
            config.Server = txtServer.Text.Trim();
            config.DisplayName = txtDisplayName.Text.Trim();
            config.UserName = txtUserName.Text.Trim();
            // The password is the only field left untrimmed, so leading or trailing spaces are
            // saved as typed.
            config.PassWord = txtPassWord.Text;
            config.SipPort = port;
            config.IsAutoLogin = cbAutoLogin.Checked;
            new DBOperation().SaveConfig(config);
            _voipConfied = true;
            // A logged-in phone logs out and starts again with the new account (CallOperation
            // re-initialises after the unregistration); otherwise it starts at once.
            if (ToolBox.IsLogin)
            {
                m_userControlCall.m_callOperation.LogOut(true);
            }
            else if (!ToolBox.IsCallIng)
            {
                // Reached only when the phone is neither logged in nor in a call. While a call is
                // in progress without a login, nothing is started here.
                m_userControlCall.m_callOperation.InitCall();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
