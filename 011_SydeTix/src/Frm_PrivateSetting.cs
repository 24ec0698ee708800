/*
 * Shows and saves one employee's profile and changes the signed-in user's password, in a two-tab
 * dialog built in code. The first constructor opens on the user's own bare Jid at the given tab.
 * The second opens a colleague's Jid, removes the password tab and hides Save. On Load the
 * employee record is fetched by Jid into m_Employee, which both save paths later read, so neither
 * may run before Load has filled it. Save dispatches on the selected tab to SaveInfo or
 * ChangePassword, and both close the window only on success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DataHandler.ServerWeb;
using IxdaVia;
using JALLEVIO.Login;
using static DataHandler.DataAssembly;

namespace SydeTix
{
    /// <summary>
    /// 个人设置：坐席自己的资料（页 0）与修改密码（页 1）；以同事的 Jid 打开时只显示该同事的资料
    /// </summary>
    public class Frm_PrivateSetting : XtraForm
    {
        #region 变量
        public delegate void ModifUserInfoHandler(object sender);
        /// <summary>资料保存成功后触发，sender 为改过的 Model.Agent</summary>
        public event ModifUserInfoHandler onModifUserInfo;
        /// <summary>
        /// Set only by the own-profile constructor; it is null in the colleague view, where
        /// SaveInfo then skips the local update and the event.
        /// </summary>
        Model.Agent m_Agent;
        string m_Jid;
        /// <summary>
        /// Record read on Load; the fields this dialog does not show are sent back from it
        /// unchanged on save.
        /// </summary>
        ModEmployee m_Employee;
        #endregion

        #region 控件
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePassword;
        private System.Windows.Forms.Label labelJidUser;
        private TextEdit txtNickName, txtRealName, txtTel, txtMobile, txtEmail, txtQQ, txtMSN, txtSkype, txtDescription;
        private ComboBoxEdit cmbSex;
        private TextEdit txtOldPassword, txtNewPassword, txtConfirmPassword;
        private SimpleButton btnSave;
        private SimpleButton btnClose;
        #endregion

        #region 构造函数
        /// <summary>
        /// 修改自己的资料（page 0）或密码（page 1）
        /// </summary>
        public Frm_PrivateSetting(Model.Agent agent, int page)
        {
            InitializeComponent();
            m_Agent = agent;
            // The bare form drops any resource part, so the lookup on Load uses the account alone.
            m_Jid = AgsConnection.CurrentAgsConnection.MyJid.Bare;
            // 0 selects the profile tab and 1 the password tab, in the order InitializeComponent
            // adds them.
            xtraTabControl.SelectedTabPageIndex = page;
        }

        /// <summary>
        /// 查看同事资料（只读）
        /// </summary>
        public Frm_PrivateSetting(string jid)
        {
            InitializeComponent();
            // Any resource part of the given Jid is dropped, as for the user's own Jid.
            m_Jid = new agsXMPP.Jid(jid).Bare;
            Text = "查看资料";
            xtraTabControl.TabPages.Remove(xtraTabPagePassword);
            foreach (Control c in xtraTabPageInfo.Controls)
                if (c is TextBox) ((TextBox)c).ReadOnly = true;
            cmbSex.Enabled = false;
            btnSave.Visible = false;
        }
        #endregion

        private void Frm_PrivateSetting_Load(object sender, EventArgs e)
        {
            m_Employee = ServersHandler.GetOneEmployeeInfoByJID(m_Jid);
            // A null record leaves every field empty and disables Save, so neither save path runs
            // without m_Employee.
            if (m_Employee == null)
            {
                labelJidUser.Text = "读取资料失败！";
                btnSave.Enabled = false;
                return;
            }
            labelJidUser.Text = m_Jid;
            txtNickName.Text = m_Employee.NickName;
            txtRealName.Text = m_Employee.Name;
            // Index 0 is the first item "男" and 1 is "女", so a true Sex selects 0 and saving
            // writes index 0 back as true.
            cmbSex.SelectedIndex = m_Employee.Sex ? 0 : 1;
            txtTel.Text = m_Employee.Tel;
            txtMobile.Text = m_Employee.Mobile;
            txtEmail.Text = m_Employee.Email;
            txtQQ.Text = m_Employee.QQ;
            txtMSN.Text = m_Employee.Msn;
            txtSkype.Text = m_Employee.Skype;
            txtDescription.Text = m_Employee.Description;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // One Save button serves both tabs; the tab showing decides which change is made.
            if (xtraTabControl.SelectedTabPage == xtraTabPagePassword)
                ChangePassword();
            else
                SaveInfo();
        }

        #region 保存资料
        private void SaveInfo()
        {
            // Only the nickname is required; a blank or all-space nickname stops the save before
            // any call.
            if (txtNickName.Text.Trim().Length == 0)
            {
                MessageBox.Show("昵称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A missing department or job is sent as an empty string rather than an ID.
            ModEmployee emp = m_Employee;
            // 本窗口不改的字段（部门、职务、权限、服务上限等）按读到的原值送回
            string result = ServersHandler.ModifyEmployee(emp.CompanyID.ToString(), emp.AgentID, txtRealName.Text.Trim(), txtNickName.Text.Trim(),
                emp.DepartID == null ? "" : emp.DepartID.DepartmentID.ToString(), emp.JobID == null ? "" : emp.JobID.JobID.ToString(),
                txtTel.Text.Trim(), txtMobile.Text.Trim(), txtQQ.Text.Trim(), txtMSN.Text.Trim(), txtSkype.Text.Trim(), txtEmail.Text.Trim(),
                emp.province, emp.Country, emp.City, emp.Address, emp.IsAgent == 1, emp.IsAdmin == 1, emp.AgentDisplayName, txtDescription.Text.Trim(),
                emp.MaxServiceCount, cmbSex.SelectedIndex == 0, emp.PhoneExt, emp.Ipphone);
            // The service answers "0" on success; any other answer leaves the dialog open with the
            // user's edits.
            if (result != "0")
            {
                MessageBox.Show("保存资料失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the own-profile view holds an agent; its shown fields are updated in place
            // before onModifUserInfo passes it on.
            if (m_Agent != null)
            {
                m_Agent.NickName = txtNickName.Text.Trim();
                m_Agent.RealName = txtRealName.Text.Trim();
                m_Agent.QQ = txtQQ.Text.Trim();
                m_Agent.MSN = txtMSN.Text.Trim();
                m_Agent.Skype = txtSkype.Text.Trim();
                if (onModifUserInfo != null)
                    onModifUserInfo(m_Agent);
            }
            MessageBox.Show("资料保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
        #endregion

        #region 修改密码
        /// <summary>
        /// 先由企业服务核对原密码并改存，再在 XMPP 服务器上改登录密码；登录窗口记住的密码随之改写
        /// </summary>
        private void ChangePassword()
        {
            string newPwd = txtNewPassword.Text;
            // An empty new password or a confirmation that differs stops here; the old password is
            // checked by the service, not locally.
            if (newPwd.Length == 0 || newPwd != txtConfirmPassword.Text)
            {
                MessageBox.Show("新密码为空或两次输入的新密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The service compares the old password first; "-1" means it did not match, and any
            // other non-"0" answer is a general failure.
            string result = ServersHandler.ChangeEmployeePW(m_Employee.CompanyID.ToString(), m_Jid, txtOldPassword.Text, newPwd);
            if (result != "0")
            {
                MessageBox.Show(result == "-1" ? "原密码错误！" : "修改密码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The XMPP login password is changed only after the service has accepted the change.
            if (!AgsConnection.CurrentAgsConnection.ChangePassword(newPwd))
            {
                MessageBox.Show("修改密码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The per-user config file under the application folder holds the remembered password;
            // it is rewritten only when IsSavePassWord is "1", so a user who did not save the
            // password still has none stored.
            string config = Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data";
            if (XmlUpdate.GetXmlString(config, "IsSavePassWord") == "1")
                XmlUpdate.SetXmlString(config, "Password", null, newPwd, true);
            MessageBox.Show("密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>一行：标签与其编辑框</summary>
        private T Row<T>(Control page, string caption, int y, T edit) where T : Control
        {
            // The label sits 3 pixels below its editor's top so their text lines up, at x 12
            // against the editor's x 100.
            page.Controls.Add(new System.Windows.Forms.Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            edit.Location = new Point(100, y);
            edit.Size = new Size(240, 21);
            page.Controls.Add(edit);
            return edit;
        }

        /// <summary>
        /// Rows on the profile tab step 28 pixels down from y 10; for example, the nickname row at
        /// 38 puts its label at y 41.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage { Text = "个人资料" };
            this.xtraTabPagePassword = new DevExpress.XtraTab.XtraTabPage { Text = "修改密码" };
            this.btnSave = new SimpleButton { Text = "保存", Location = new Point(200, 368), Size = new Size(75, 23) };
            this.btnClose = new SimpleButton { Text = "关闭", Location = new Point(285, 368), Size = new Size(75, 23) };
            this.xtraTabControl.Location = new Point(7, 3);
            this.xtraTabControl.Size = new Size(360, 358);
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPageInfo, this.xtraTabPagePassword });
            this.labelJidUser = Row(xtraTabPageInfo, "帐      号：", 10, new System.Windows.Forms.Label { ForeColor = Color.Red, Text = "正在读取资料,请稍候..." });
            this.txtNickName = Row(xtraTabPageInfo, "昵      称：", 38, new TextEdit());
            this.txtRealName = Row(xtraTabPageInfo, "真实姓名：", 66, new TextEdit());
            this.cmbSex = Row(xtraTabPageInfo, "性      别：", 94, new ComboBoxEdit());
            this.cmbSex.Properties.Items.AddRange(new object[] { "男", "女" });
            this.cmbSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtTel = Row(xtraTabPageInfo, "电      话：", 122, new TextEdit());
            this.txtMobile = Row(xtraTabPageInfo, "手      机：", 150, new TextEdit());
            this.txtEmail = Row(xtraTabPageInfo, "电子邮箱：", 178, new TextEdit());
            this.txtQQ = Row(xtraTabPageInfo, "QQ：", 206, new TextEdit());
            this.txtMSN = Row(xtraTabPageInfo, "MSN：", 234, new TextEdit());
            this.txtSkype = Row(xtraTabPageInfo, "Skype：", 262, new TextEdit());
            this.txtDescription = Row(xtraTabPageInfo, "说      明：", 290, new TextEdit());
            this.txtOldPassword = Row(xtraTabPagePassword, "原 密 码：", 20, new TextEdit());
            this.txtNewPassword = Row(xtraTabPagePassword, "新 密 码：", 50, new TextEdit());
            this.txtConfirmPassword = Row(xtraTabPagePassword, "确认新密码：", 80, new TextEdit());
            this.txtOldPassword.Properties.PasswordChar = this.txtNewPassword.Properties.PasswordChar = this.txtConfirmPassword.Properties.PasswordChar = '*';
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new Size(374, 400);
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人设置";
            this.Load += new EventHandler(this.Frm_PrivateSetting_Load);
        }
        #endregion
    }
}
