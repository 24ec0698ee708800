/*
 * Lets the user pick a coworker from the company's employee list and a group from the names passed
 * in. On OK it sends a roster set IQ to the server and waits for the reply. ShowFrmAddAgent runs
 * the form modally and returns the added item only after the OK handler has stored it and set
 * DialogResult to OK. Each combo index maps one-to-one to m_Agents, which is how the chosen text
 * leads back to an employee.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using DevExpress.XtraEditors;
using DataHandler.ServerWeb;
using IxdaVia;
using static DataHandler.DataAssembly;

namespace SydeTix
{
    /// <summary>
    /// 添加好友：把一位同事加入自己好友中的一个分组（联系人列表的 roster 项）
    /// </summary>
    public class Frm_AddAgent : XtraForm
    {
        private ComboBoxEdit cmbAgent;
        private ComboBoxEdit cmbGroup;
        private TextEdit txtName;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        /// <summary>
        /// Runs parallel to cmbAgent's items: combo index i is m_Agents[i], so both must be filled
        /// together and never reordered separately.
        /// </summary>
        private List<ModEmployee> m_Agents = new List<ModEmployee>();
        /// <summary>加入成功的好友</summary>
        private RosterItem m_Item;

        /// <summary>
        /// 选择同事和分组后加为好友；返回加入的好友，取消或失败时为 null
        /// </summary>
        public static RosterItem ShowFrmAddAgent(List<string> groups)
        {
            // The form is disposed only after m_Item is read; m_Item stays null unless the OK
            // click succeeded.
            using (Frm_AddAgent f = new Frm_AddAgent(groups))
            {
                return f.ShowDialog() == DialogResult.OK ? f.m_Item : null;
            }
        }

        public Frm_AddAgent(List<string> groups)
        {
            InitializeComponent();
            foreach (string g in groups) cmbGroup.Properties.Items.Add(g);
            if (cmbGroup.Properties.Items.Count > 0) cmbGroup.SelectedIndex = 0;
            // 同事取自本公司的员工列表（自己除外）
            ModEmployee[] all = ServersHandler.SelEmployee(Util.MyUser.CompanyID.ToString());
            if (all != null)
            {
                foreach (ModEmployee emp in all)
                {
                    // Skips employees without a login name, and skips the user's own account,
                    // compared case-insensitively with the bare Jid, so Bob@host and bob@host
                    // match.
                    if (emp.LoginName == null || emp.LoginName.ToLower() == AgsConnection.CurrentAgsConnection.MyJid.Bare.ToLower()) continue;
                    m_Agents.Add(emp);
                    cmbAgent.Properties.Items.Add(emp.NickName + " (" + emp.AgentID + ")");
                }
            }
            if (m_Agents.Count > 0) cmbAgent.SelectedIndex = 0;
        }

        private void cmbAgent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAgent.SelectedIndex >= 0) txtName.Text = m_Agents[cmbAgent.SelectedIndex].NickName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cmbAgent.SelectedIndex < 0 || cmbGroup.SelectedIndex < 0)
            {
                MessageBox.Show("请选择同事和分组！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The roster set is addressed to the server, and SendIQGrabber returns its reply
            // before the dialog decides to close.
            RosterIq iq = new RosterIq(IqType.set);
            iq.To = new Jid(AgsConnection.CurrentAgsConnection.Server);
            RosterItem item = new RosterItem(new Jid(m_Agents[cmbAgent.SelectedIndex].LoginName));
            // A blank display name falls back to the user part of the coworker's Jid.
            item.Name = txtName.Text.Trim().Length > 0 ? txtName.Text.Trim() : item.Jid.User;
            item.AddGroup(cmbGroup.Text);
            iq.Query.AddChild(item);
            IQ result = AgsConnection.CurrentAgsConnection.SendIQGrabber(iq);
            // No reply and an error reply both count as failure; the form stays open so the user
            // can retry.
            if (result == null || result.Type == IqType.error)
            {
                MessageBox.Show("添加好友失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_Item = item;
            DialogResult = DialogResult.OK;
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.cmbAgent = new ComboBoxEdit { Name = "cmbAgent", Location = new Point(90, 17), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtName = new TextEdit { Name = "txtName", Location = new Point(90, 47), Size = new Size(200, 21) };
            this.cmbGroup = new ComboBoxEdit { Name = "cmbGroup", Location = new Point(90, 77), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.btnOk = new SimpleButton { Name = "btnOk", Text = "确定", Location = new Point(134, 115), Size = new Size(75, 23) };
            this.btnCancel = new SimpleButton { Name = "btnCancel", Text = "取消", Location = new Point(215, 115), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            this.Controls.Add(new Label { Text = "同    事：", Location = new Point(15, 20), AutoSize = true });
            this.Controls.Add(new Label { Text = "显示名称：", Location = new Point(15, 50), AutoSize = true });
            this.Controls.Add(new Label { Text = "分    组：", Location = new Point(15, 80), AutoSize = true });
            this.Controls.AddRange(new Control[] { this.cmbAgent, this.txtName, this.cmbGroup, this.btnOk, this.btnCancel });
            this.cmbAgent.SelectedIndexChanged += new EventHandler(this.cmbAgent_SelectedIndexChanged);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(310, 155);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加好友";
        }
        #endregion
    }
}
