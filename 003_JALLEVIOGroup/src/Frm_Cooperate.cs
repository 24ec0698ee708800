/*
 * Builds a two-level contact tree from the shared agent table, with one top-level row per
 * department and each agent as a child row that keeps its key in a third column. When the user
 * names the collaboration and presses the button or Enter, the form reserves a multi-user chat
 * room and opens the chat window. It then invites the contact passed to the constructor, invites
 * each ticked child row, and closes. Ticking a department row copies that value to its children.
 * CooperateID must be set before InviteUser runs, because every invitation targets that room.
 */
namespace JALLEVIO.Group {
    using agsXMPP;
    using agsXMPP.protocol.x.muc;
    using JALLEVIO.Login;
    using IxdaVia;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using Model;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Frm_Cooperate : XtraForm
    {
        /// <summary>
        /// Full room JID, assigned in butNews_Click just before InviteUser; null until then.
        /// </summary>
        private string CooperateID;
        private IContainer components;
        /// <summary>
        /// The contact who gets the fixed invitation; set once by the constructor.
        /// </summary>
        private string InviteeJid;
        private SimpleButton butNews;
        private LabelControl lbcInvite;
        private LabelControl lbcCooperateName;
        private MemoEdit meExplain;
        private GroupControl gcUser;
        private TreeList tlsUser;
        private TreeListColumn tlcSelect;
        private TreeListColumn tlcName;
        private TreeListColumn tlcJid;
        private TextEdit txtCooperateName;

        public Frm_Cooperate(string _InviteeJid)
        {
            this.InitializeComponent();
            this.InviteeJid = _InviteeJid;
            this.tlsUser.ClearNodes();
            // First pass: the inner loop compares display names, so a DeptName already present
            // sets flag and adds no second row; each new department row starts unticked.
            foreach (string str in IxdaVia.Util.AgentAll.Keys)
            {
                AgentStatus agentStatus = (Model.AgentStatus) IxdaVia.Util.AgentAll[str];
                bool flag = false;
                for (int i = 0; i < this.tlsUser.Nodes.Count; i++)
                {
                    if (this.tlsUser.Nodes[i].GetDisplayText("tlcName").ToString() == agentStatus.DeptName)
                    {
                        flag = true;
                    }
                }
                if (!flag)
                {
                    object[] values = new object[] { false, agentStatus.DeptName };
                    this.tlsUser.AppendNode(values, -1);
                }
            }
            // Second pass nests each agent under the first department row with the same name by
            // passing that row's index i as the parent; the agent's key goes into the tlcJid
            // column.
            foreach (string str in IxdaVia.Util.AgentAll.Keys)
            {
                AgentStatus agentStatus = (Model.AgentStatus) IxdaVia.Util.AgentAll[str];
                for (int i = 0; i < this.tlsUser.Nodes.Count; i++)
                {
                    if (this.tlsUser.Nodes[i].GetDisplayText("tlcName").ToString() == agentStatus.DeptName)
                    {
                        object[] values = new object[] { false, agentStatus.NickName, str };
                        this.tlsUser.AppendNode(values, i);
                        break;
                    }
                }
            }
            this.tlsUser.ExpandAll();
        }

        private void InviteUser()
        {
            try
            {
                MucManager manager = new MucManager(AgsConnection.CurrentAgsConnection.XmppCon);
                // An empty explanation becomes a placeholder before it is sent to the selected
                // contacts.
                if (this.meExplain.Text.ToString().Equals(""))
                {
                    this.meExplain.Text = "无";
                }
                // The constructor's invitee gets this fixed text, whatever the explanation box
                // holds.
                manager.Invite(new Jid(this.InviteeJid), new Jid(this.CooperateID), "您好,请接受我的邀请.我们将有多位专家为您解决问题．");
                // Only child rows are read, so a ticked department row invites nobody unless its
                // children are ticked too.
                for (int i = 0; i < this.tlsUser.Nodes.Count; i++)
                {
                    for (int j = 0; j < this.tlsUser.Nodes[i].Nodes.Count; j++)
                    {
                        if (this.tlsUser.Nodes[i].Nodes[j].GetValue(this.tlcSelect).ToString() == "True")
                        {
                            manager.Invite(new Jid(this.tlsUser.Nodes[i].Nodes[j].GetValue(this.tlcJid).ToString()), new Jid(this.CooperateID), this.meExplain.Text.Trim());
                        }
                    }
                }
            }
            catch
            {
                // Any exception lands here with one message; invitations already sent before it
                // stay sent.
                MessageBox.Show("未知错误,发送邀请失败！");
            }
        }

        /// <summary>
        /// Returns the last open form whose Name and Text both match, or null when none does.
        /// </summary>
        private Form FindExistsForm(string frmName, string frmText)
        {
            try
            {
                Form form = null;
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    Form form2 = Application.OpenForms[i];
                    if (form2.Name.Equals(frmName) && (form2.Text == frmText))
                    {
                        form = form2;
                    }
                }
                return form;
            }
            catch
            {
                return null;
            }
        }

        private bool CreateGroupChat(string GroupName)
        {
            try
            {
                // Returns false without creating a room when disconnected; butNews_Click ignores
                // the result.
                if (AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
                {
                    return false;
                }
                MucManager manager = new MucManager(AgsConnection.CurrentAgsConnection.XmppCon);
                // The room JID is name + "_cooperate_" + service + "@" + server, e.g. "sales"
                // gives "sales_cooperate_<service>@<server>", the room the chat window enters.
                GroupName = GroupName + "_cooperate_" + ToolBox.GetService() + "@" + ToolBox.GeGourpChatRoomServer();
                manager.CreateReservedRoom(new Jid(GroupName));
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void meExplain_Click(object sender, EventArgs e)
        {
            // Clears the box only while it still holds the designer's default text, so edited text
            // survives a click.
            if (this.meExplain.Text == "你好,请接受我的邀请.来到我的会议室进行文本交流")
            {
                this.meExplain.Text = "";
            }
        }

        private void tlsUser_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Only department rows propagate: the new value is parsed as a bool and set on the
                // row and on every child; parse failures are swallowed.
                if (e.Node.Level == 0)
                {
                    e.Node.SetValue(0, bool.Parse(e.Value.ToString()));
                    foreach (TreeListNode node in e.Node.Nodes)
                    {
                        node.SetValue(0, bool.Parse(e.Value.ToString()));
                    }
                }
            }
            catch
            {
            }
        }

        private void butNews_Click(object sender, EventArgs e)
        {
            // The name is trimmed and lower-cased; an empty name does nothing.
            string text = this.txtCooperateName.Text.Trim().ToLower();
            if (!text.Equals(""))
            {
                // If a Frm_Chat titled name + " 协同" is already open, nothing happens and this form
                // stays open.
                if (this.FindExistsForm("Frm_Chat", text.Trim() + " 协同") == null)
                {
                    // The chat window opens even if room creation failed; CooperateID repeats
                    // CreateGroupChat's format so invitations target the same room.
                    this.CreateGroupChat(text);
                    new Frm_Chat(text, false, false).Show();
                    this.CooperateID = text + "_cooperate_" + ToolBox.GetService() + "@" + ToolBox.GeGourpChatRoomServer();
                    this.InviteUser();
                    base.Close();
                }
            }
        }

        private void Frm_Cooperate_Shown(object sender, EventArgs e)
        {
            this.txtCooperateName.Focus();
        }

        private void txtCooperateName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.butNews_Click(sender, e);
                // Stops the Enter key from reaching the text box after the button handler has run.
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tlcJid gets no Visible setting, unlike the other two columns, but holds the agent key
        /// that InviteUser reads.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Frm_Cooperate));
            this.lbcInvite = new LabelControl();
            this.meExplain = new MemoEdit();
            this.gcUser = new GroupControl();
            this.tlsUser = new TreeList();
            this.tlcSelect = new TreeListColumn();
            this.tlcName = new TreeListColumn();
            this.tlcJid = new TreeListColumn();
            this.butNews = new SimpleButton();
            this.txtCooperateName = new TextEdit();
            this.lbcCooperateName = new LabelControl();
            this.meExplain.Properties.BeginInit();
            ((ISupportInitialize) this.gcUser).BeginInit();
            this.gcUser.SuspendLayout();
            ((ISupportInitialize) this.tlsUser).BeginInit();
            this.txtCooperateName.Properties.BeginInit();
            base.SuspendLayout();
            this.lbcInvite.Location = new Point(0x156, 10);
            this.lbcInvite.Name = "lbcInvite";
            this.lbcInvite.Size = new Size(0x34, 14);
            this.lbcInvite.TabIndex = 9;
            this.lbcInvite.Text = "邀请说明:";
            this.meExplain.EditValue = "你好,请接受我的邀请.来到我的会议室进行文本交流";
            this.meExplain.ImeMode = ImeMode.On;
            this.meExplain.Location = new Point(0x156, 30);
            this.meExplain.Name = "meExplain";
            this.meExplain.Properties.ScrollBars = ScrollBars.None;
            this.meExplain.Size = new Size(0xb9, 200);
            this.meExplain.TabIndex = 7;
            this.meExplain.Click += new EventHandler(this.meExplain_Click);
            this.gcUser.Appearance.ForeColor = Color.BlanchedAlmond;
            this.gcUser.Appearance.Options.UseForeColor = true;
            this.gcUser.Controls.Add(this.tlsUser);
            this.gcUser.Location = new Point(13, 9);
            this.gcUser.Name = "gcUser";
            this.gcUser.Size = new Size(0x13e, 0xd8);
            this.gcUser.TabIndex = 6;
            this.gcUser.Text = "请选择要邀请的对象";
            this.tlsUser.Columns.AddRange(new TreeListColumn[] { this.tlcSelect, this.tlcName, this.tlcJid });
            this.tlsUser.Dock = DockStyle.Fill;
            this.tlsUser.ImeMode = ImeMode.On;
            this.tlsUser.Location = new Point(2, 0x15);
            this.tlsUser.Name = "tlsUser";
            this.tlsUser.OptionsMenu.EnableColumnMenu = false;
            this.tlsUser.OptionsMenu.EnableFooterMenu = false;
            this.tlsUser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlsUser.OptionsView.ShowColumns = false;
            this.tlsUser.OptionsView.ShowIndicator = false;
            this.tlsUser.Size = new Size(0x13a, 0xc1);
            this.tlsUser.TabIndex = 0;
            this.tlsUser.CellValueChanging += new CellValueChangedEventHandler(this.tlsUser_CellValueChanging);
            this.tlcSelect.FieldName = "tlcSelect";
            this.tlcSelect.MinWidth = 0x38;
            this.tlcSelect.Name = "tlcSelect";
            this.tlcSelect.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.tlcSelect.Visible = true;
            this.tlcSelect.VisibleIndex = 0;
            this.tlcSelect.Width = 0x4a;
            this.tlcName.FieldName = "tlcName";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.ReadOnly = true;
            this.tlcName.Visible = true;
            this.tlcName.VisibleIndex = 1;
            this.tlcName.Width = 0xce;
            this.tlcJid.FieldName = "tlcJid";
            this.tlcJid.Name = "tlcJid";
            this.tlcJid.Width = 100;
            this.butNews.Image = (Image) manager.GetObject("butNews.Image");
            this.butNews.ImeMode = ImeMode.On;
            this.butNews.Location = new Point(0x181, 0xef);
            this.butNews.Name = "butNews";
            this.butNews.Size = new Size(0x60, 0x17);
            this.butNews.TabIndex = 8;
            this.butNews.Text = "建  立(&N)";
            this.butNews.Click += new EventHandler(this.butNews_Click);
            this.txtCooperateName.ImeMode = ImeMode.On;
            this.txtCooperateName.Location = new Point(0x51, 0xee);
            this.txtCooperateName.Name = "txtCooperateName";
            this.txtCooperateName.Size = new Size(240, 0x15);
            this.txtCooperateName.TabIndex = 10;
            this.txtCooperateName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCooperateName_KeyDown);
            this.lbcCooperateName.Location = new Point(20, 0xf2);
            this.lbcCooperateName.Name = "lbcCooperateName";
            this.lbcCooperateName.Size = new Size(0x30, 14);
            this.lbcCooperateName.TabIndex = 11;
            this.lbcCooperateName.Text = "协同名：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x21b, 0x10c);
            base.Controls.Add(this.lbcCooperateName);
            base.Controls.Add(this.txtCooperateName);
            base.Controls.Add(this.lbcInvite);
            base.Controls.Add(this.meExplain);
            base.Controls.Add(this.gcUser);
            base.Controls.Add(this.butNews);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "Frm_Cooperate";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "协同";
            base.TopMost = true;
            base.Shown += new EventHandler(this.Frm_Cooperate_Shown);
            this.meExplain.Properties.EndInit();
            ((ISupportInitialize) this.gcUser).EndInit();
            this.gcUser.ResumeLayout(false);
            ((ISupportInitialize) this.tlsUser).EndInit();
            this.txtCooperateName.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
