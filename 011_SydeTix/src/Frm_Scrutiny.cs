/*
 * Shows a supervisor a three-level tree of departments, available agents and their user sessions,
 * and lets them watch up to three sessions at once. Every exchange with an agent is an XMPP IQ
 * stanza sent on the shared AgsConnection.CurrentAgsConnection, with a FaqIqType attribute naming
 * the request. Building the tree (RestTreeNode or AddTreeNode) sends GetAgentSession to each
 * agent, and replies are fed back through SetImageBox, which adds user nodes and keeps the agent's
 * "[n]" count suffix current. Double-clicking a user node starts monitoring in scrutinyListControl
 * and sends Supervise. The user node's image index doubles as its monitored state: 0x1a with red
 * text means monitored, 0x19 with black means not. Closing the form closes all panes and sends
 * CloseAllSupervise to each listed agent.
 */
namespace SydeTix
{
    using System;
    using IxdaVia;
    using agsXMPP;
    using agsXMPP.protocol.client;
    using agsXMPP.protocol.Base;
    using agsXMPP.Xml.Dom;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using Model;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Frm_Scrutiny : XtraForm
    {
        /// <summary>
        /// Holds the monitoring panes; its close, take-over and end-session events are handled
        /// below and answered with IQs to the owning agent.
        /// </summary>
        private SydeTix.UserControl.ScrutinyListControl scrutinyListControl;
        private PanelControl panelControl1;
        private BarManager barManager;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Status-bar captions written by SetStatusBox.
        /// </summary>
        private BarStaticItem barSessionNum;
        private BarStaticItem barSessionIngNum;
        private PanelControl panelControl2;
        /// <summary>
        /// Level 0 holds departments, level 1 holds agents (Name is the CheckIsWebJid key, Tag is
        /// the agent Jid), and level 2 holds user sessions keyed the same way.
        /// </summary>
        private TreeView treeAgentList;

        /// <summary>
        /// Raised at the end of FormClosing, after every agent has been sent CloseAllSupervise.
        /// </summary>
        public event System.EventHandler onCloseWindow;
        private IContainer components = null;

        /// <summary>
        /// Runs the other constructor first, so the tree is already built before the agent node is
        /// looked up; the agent is expanded only if it passed the filter in RestTreeNode.
        /// </summary>
        public Frm_Scrutiny(TreeNode node, ImageList imageList, Jid agentJid) : this(node, imageList)
        {
            TreeNode nodeByAgentJid = getNodeByAgentJid(agentJid);
            if (nodeByAgentJid != null)
            {
                nodeByAgentJid.ExpandAll();
            }
        }

        public Frm_Scrutiny(TreeNode node, ImageList imageList)
        {
            // ImageList must be set before nodes are added, because the image indexes copied from
            // the source tree refer to it.
            this.InitializeComponent();
            this.treeAgentList.ImageList = imageList;
            this.RestTreeNode(node);
            this.treeAgentList.ExpandAll();
            this.Text = "实时监控[双击会话开始监控]";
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
        /// Copies the department→agent tree from the caller into this form's tree, keeping only
        /// agents whose status is available and whose role is not Superviser.
        /// </summary>
        private void RestTreeNode(TreeNode node)
        {
            foreach (TreeNode node2 in node.Nodes)
            {
                // A fresh department node is built rather than reused, because a TreeNode can
                // belong to only one tree at a time.
                TreeNode node3 = new TreeNode(node2.Text);
                node3.ImageIndex = node2.ImageIndex;
                node3.SelectedImageIndex = node2.SelectedImageIndex;
                foreach (TreeNode node4 in node2.Nodes)
                {
                    agsXMPP.protocol.client.IQ element;
                    // The agent node's Tag string, passed through CheckIsWebJid, is the key into
                    // Util.AgentAll; a null status skips the agent.
                    AgentStatus status = (AgentStatus) IxdaVia.Util.AgentAll[IxdaVia.Util.CheckIsWebJid(node4.Tag.ToString())];
                    if (((status != null) && (status.PresenceType == PresenceType.available)) && (status.Role != Model.Role.Superviser))
                    {
                        // Clone gives an unattached copy, so the caller's tree is left unchanged.
                        TreeNode node5 = (TreeNode) node4.Clone();
                        // Every agent starts with a "[0]" count suffix, which SetImageBox and
                        // StopSession later rewrite by cutting at the last '['.
                        node5.Text = node5.Text + "[0]";
                        node3.Nodes.Add(node5);
                        element = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.get);
                        element.GenerateId();
                        element.To = new Jid(node5.Tag.ToString());
                        element.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.GetAgentSession.ToString());
                        AgsConnection.CurrentAgsConnection.Send(element);
                    }
                }
                // A department with no qualifying agents is not shown at all.
                if (node3.Nodes.Count > 0)
                {
                    this.treeAgentList.Nodes.Add(node3);
                }
            }
        }

        /// <summary>
        /// The department is matched by its display text, so two departments with the same name
        /// share one node. A department not yet present gets a new node with the department image.
        /// </summary>
        public void AddTreeNode(AgentStatus status)
        {
            // Name is the lookup key used by getNodeByAgentJid, RemoveTreeNode and SetImageBox;
            // Tag keeps the Jid used to address IQs.
            TreeNode node = new TreeNode();
            node.Name = IxdaVia.Util.CheckIsWebJid(status.AgentJid.ToString());
            node.Tag = status.AgentJid;
            node.Text = status.NickName;
            IxdaVia.Util.GetRosterImageIndex(node, status.PresenceType, status.ShowType);
            node.Text = node.Text + "[0]";
            bool flag = false;
            foreach (TreeNode node2 in this.treeAgentList.Nodes)
            {
                if (node2.Text.Equals(status.DeptName))
                {
                    node2.Nodes.Add(node);
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                TreeNode node4 = new TreeNode();
                node4.ImageIndex = (int)Model.DISPALYCOLOR.部门;
                node4.SelectedImageIndex = (int)Model.DISPALYCOLOR.部门;
                node4.Text = status.DeptName;
                node4.Nodes.Add(node);
                this.treeAgentList.Nodes.Add(node4);
            }
            // Requests the new agent's current sessions, just as RestTreeNode does for the initial
            // agents.
            agsXMPP.protocol.client.IQ element = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.get);
            element.GenerateId();
            element.To = new Jid(node.Tag.ToString());
            element.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.GetAgentSession.ToString());
            AgsConnection.CurrentAgsConnection.Send(element);
        }

        /// <summary>
        /// Looks up the department by display text and removes the agent by Name key. If the
        /// department node ends up empty it is removed too. Only the first department with a
        /// matching name is searched.
        /// </summary>
        public void RemoveTreeNode(AgentStatus status)
        {
            foreach (TreeNode node in this.treeAgentList.Nodes)
            {
                if (node.Text.Equals(status.DeptName))
                {
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        if (node2.Name.Equals(IxdaVia.Util.CheckIsWebJid(status.AgentJid.ToString())))
                        {
                            node2.Remove();
                            break;
                        }
                    }
                    if (node.Nodes.Count <= 0)
                    {
                        node.Remove();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Order matters: the local panes close first, then each agent (level-1 node) is told to
        /// stop all supervision, and only then are listeners told the window closed.
        /// </summary>
        private void Frm_Scrutiny_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.scrutinyListControl.CloseScruinyAll();
            // One stanza is built once; only its To changes before each send.
            agsXMPP.protocol.client.IQ element = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.set);
            element.GenerateId();
            element.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.CloseAllSupervise.ToString());
            foreach (TreeNode node in this.treeAgentList.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    element.To = new Jid(node2.Tag.ToString());
                    AgsConnection.CurrentAgsConnection.Send(element);
                }
            }
            if (this.onCloseWindow != null)
            {
                this.onCloseWindow(sender, e);
            }
        }

        /// <summary>
        /// Escape closes the form, which runs the FormClosing cleanup. KeyPreview, set in
        /// InitializeComponent, lets the key arrive here even when a child control has focus.
        /// </summary>
        private void Frm_Scrutiny_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                base.Close();
            }
        }

        public void AddCont(Jid agentJid, Jid userJid, string cont)
        {
            this.scrutinyListControl.AddChatContent(agentJid, userJid, cont);
        }

        /// <summary>
        /// Applies a session's open or closed state to its user node, using the same image and
        /// colour pair as the double-click handler, so a later double-click sees the correct state.
        /// </summary>
        public void ChangStatus(Jid userJid, bool isOpen)
        {
            TreeNode nodeByUserJid = this.getNodeByUserJid(userJid);
            if (nodeByUserJid != null)
            {
                if (!isOpen)
                {
                    nodeByUserJid.ImageIndex = 0x19;
                    nodeByUserJid.SelectedImageIndex = 0x19;
                    nodeByUserJid.ForeColor = Color.Black;
                }
                else
                {
                    nodeByUserJid.ImageIndex = 0x1a;
                    nodeByUserJid.SelectedImageIndex = 0x1a;
                    nodeByUserJid.ForeColor = Color.Red;
                }
            }
        }

        public void CloseScrutiny(Jid agentJid, Jid userJid)
        {
            this.scrutinyListControl.CloseScrutiny(agentJid, userJid);
        }

        /// <summary>
        /// Searches only the agent level (direct children of departments) and returns the first
        /// match, or null.
        /// </summary>
        private TreeNode getNodeByAgentJid(Jid agentJid)
        {
            foreach (TreeNode node in this.treeAgentList.Nodes)
            {
                if (node.Nodes.ContainsKey(IxdaVia.Util.CheckIsWebJid(agentJid.ToString())))
                {
                    return node.Nodes[IxdaVia.Util.CheckIsWebJid(agentJid.ToString())];
                }
            }
            return null;
        }

        /// <summary>
        /// Searches only the user-session level under every agent. If the same user key sits under
        /// two agents, the first one found wins.
        /// </summary>
        private TreeNode getNodeByUserJid(Jid userJid)
        {
            foreach (TreeNode node in this.treeAgentList.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    if (node2.Nodes.ContainsKey(IxdaVia.Util.CheckIsWebJid(userJid.ToString())))
                    {
                        return node2.Nodes[IxdaVia.Util.CheckIsWebJid(userJid.ToString())];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Handles an agent's reply to Supervise: the sending agent comes from iq.From, and the
        /// user and the chat so far come from the userJid and chatContent attributes.
        /// </summary>
        public void OkSupervise(agsXMPP.protocol.client.IQ iq)
        {
            Jid attributeJid = iq.GetAttributeJid("userJid");
            string attribute = iq.GetAttribute("chatContent");
            this.scrutinyListControl.OkScrutiny(iq.From, attributeJid, attribute);
        }

        /// <summary>
        /// Runs when a pane is closed locally. The user node's Parent is the agent node, whose Tag
        /// addresses the CloseSupervise IQ. The node is then reset to the unmonitored look, so a
        /// double-click can start it again.
        /// </summary>
        private void scrutinyListControl_onCloseEvent(Jid jid)
        {
            TreeNode nodeByUserJid = this.getNodeByUserJid(jid);
            if (nodeByUserJid != null)
            {
                agsXMPP.protocol.client.IQ element = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.set);
                element.GenerateId();
                element.To = new Jid(nodeByUserJid.Parent.Tag.ToString());
                element.Attributes.Add("userJid", jid.ToString());
                element.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.CloseSupervise.ToString());
                AgsConnection.CurrentAgsConnection.Send(element);
                nodeByUserJid.ImageIndex = 0x19;
                nodeByUserJid.SelectedImageIndex = 0x19;
                nodeByUserJid.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// After confirmation, asks the owning agent to hand this user's session to the supervisor.
        /// It does nothing if the user node is no longer in the tree.
        /// </summary>
        private void scrutinyListControl_onFwordSession(Jid jid)
        {
            if (MessageBox.Show("你确定要将此会话转为你来服务吗？", "接管会话", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeNode nodeByUserJid = this.getNodeByUserJid(jid);
                if (nodeByUserJid == null)
                {
                    return;
                }
                agsXMPP.protocol.client.IQ element = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.set);
                element.GenerateId();
                element.To = new Jid(nodeByUserJid.Parent.Tag.ToString());
                element.Attributes.Add("userJid", jid.ToString());
                element.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.TakeOverSession.ToString());
                AgsConnection.CurrentAgsConnection.Send(element);
            }
        }

        /// <summary>
        /// After confirmation, asks the owning agent to end its session with this user. It does
        /// nothing if the user node is no longer in the tree.
        /// </summary>
        private void scrutinyListControl_onOverSession(Jid jid)
        {
            if (MessageBox.Show("此操作将会终止此坐席的本次会话，你确定要执行吗？", "终止会话", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeNode nodeByUserJid = this.getNodeByUserJid(jid);
                if (nodeByUserJid == null)
                {
                    return;
                }
                agsXMPP.protocol.client.IQ element = new agsXMPP.protocol.client.IQ(agsXMPP.protocol.client.IqType.set);
                element.GenerateId();
                element.To = new Jid(nodeByUserJid.Parent.Tag.ToString());
                element.Attributes.Add("userJid", jid.ToString());
                element.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.OverSession.ToString());
                AgsConnection.CurrentAgsConnection.Send(element);
            }
        }

        /// <summary>
        /// A null or empty list adds nothing.
        /// </summary>
        public void SetImageBox(List<UserLogonInfoEntity> users, Jid agentJid)
        {
            if ((users != null) && (users.Count > 0))
            {
                foreach (UserLogonInfoEntity entity in users)
                {
                    this.SetImageBox(entity, agentJid);
                }
            }
        }

        /// <summary>
        /// Adds a user-session node under the agent unless that user key is already there, so
        /// repeated replies do not duplicate nodes. It does nothing if the agent is not in the
        /// tree.
        /// </summary>
        public void SetImageBox(UserLogonInfoEntity user, Jid agentJid)
        {
            TreeNode nodeByAgentJid = this.getNodeByAgentJid(agentJid);
            if (nodeByAgentJid != null)
            {
                if (!nodeByAgentJid.Nodes.ContainsKey(IxdaVia.Util.CheckIsWebJid(user.UserJid.ToString())))
                {
                    TreeNode node3 = new TreeNode(user.NickName + "[" + user.NetworkType + "]");
                    node3.Name = IxdaVia.Util.CheckIsWebJid(user.UserJid.ToString());
                    node3.Tag = user.UserJid;
                    // user.Value must be text that bool.Parse accepts; "true" marks the session as
                    // already monitored.
                    if (bool.Parse(user.Value))
                    {
                        node3.ImageIndex = 0x1a;
                        node3.SelectedImageIndex = 0x1a;
                        node3.ForeColor = Color.Red;
                    }
                    else
                    {
                        node3.ImageIndex = 0x19;
                        node3.SelectedImageIndex = 0x19;
                        node3.ForeColor = Color.Black;
                    }
                    nodeByAgentJid.Nodes.Add(node3);
                    // Rewrites the count from the child total, e.g. "Agent[2]" gaining a third
                    // user becomes "Agent" + "[3]". This depends on the "[n]" suffix added when
                    // the agent node was created.
                    nodeByAgentJid.Text = nodeByAgentJid.Text.Substring(0, nodeByAgentJid.Text.LastIndexOf('[')) + "[" + nodeByAgentJid.Nodes.Count + "]";
                }
            }
        }

        public void SetStatusBox(string nickName)
        {
            if ((nickName != null) && (nickName != null))
            {
                this.barSessionNum.Caption = nickName + "的会话数:";
            }
            // The monitored-session count always comes from scrutinyListControl, so it updates
            // even when nickName is null.
            this.barSessionIngNum.Caption = "正在监控的会话数:" + this.scrutinyListControl.GetSessionIngNum();
        }

        /// <summary>
        /// Closes the pane first, then drops the user node and recounts the agent's suffix from the
        /// remaining children, e.g. "Agent[3]" becomes "Agent[2]".
        /// </summary>
        public void StopSession(Jid agentJid, Jid userJid)
        {
            this.scrutinyListControl.StopSession(agentJid, userJid);
            TreeNode nodeByUserJid = this.getNodeByUserJid(userJid);
            if (nodeByUserJid != null)
            {
                TreeNode parent = nodeByUserJid.Parent;
                nodeByUserJid.Remove();
                parent.Text = parent.Text.Substring(0, parent.Text.LastIndexOf('[')) + "[" + parent.Nodes.Count + "]";
            }
        }

        private void treeAgentList_DoubleClick(object sender, System.EventArgs e)
        {
            TreeNode node = this.treeAgentList.SelectedNode;
            // Only level-2 nodes (user sessions) start monitoring; department and agent nodes are
            // ignored.
            if ((node != null) && (node.Level == 2))
            {
                // Only an unmonitored node (0x19) acts, and at most three panes may be open at
                // once; a pane already open for this agent and user pair is not opened twice.
                if (node.ImageIndex == 0x19)
                {
                    if (this.scrutinyListControl.GetScrutinyCount() >= 3)
                    {
                        MessageBox.Show("您只能够同时监控3个会话");
                    }
                    else if (!this.scrutinyListControl.IsOpen(new Jid(node.Parent.Tag.ToString()), new Jid(node.Tag.ToString())))
                    {
                        node.ImageIndex = 0x1a;
                        node.SelectedImageIndex = 0x1a;
                        node.ForeColor = Color.Red;
                        bool isCreate = true;
                        // Sessions whose text contains "[同事]" or "[好友]" are passed with isCreate
                        // false.
                        if (node.Text.Contains("[同事]") || node.Text.Contains("[好友]"))
                        {
                            isCreate = false;
                        }
                        this.scrutinyListControl.AddScrutiny(new Jid(node.Tag.ToString()), node.Parent.Text, node.Text, new Jid(node.Parent.Tag.ToString()), isCreate);
                        agsXMPP.protocol.client.IQ element = new agsXMPP.protocol.client.IQ();
                        element.GenerateId();
                        element.To = new Jid(node.Parent.Tag.ToString());
                        element.Type = agsXMPP.protocol.client.IqType.get;
                        element.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.Supervise.ToString());
                        // The Supervise request goes to the agent and names the user through
                        // SuperviseJid; the agent's answer arrives at OkSupervise.
                        element.Attributes.Add("SuperviseJid", node.Tag.ToString());
                        AgsConnection.CurrentAgsConnection.Send(element);
                    }
                }
            }
        }

        /// <summary>
        /// Designer layout: the tree panel docks left, the monitoring control fills the rest, and a
        /// bottom status bar holds the two caption items. It also wires the control's three events,
        /// the tree's DoubleClick, KeyUp and FormClosing; the title set here is replaced by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Scrutiny));
            this.scrutinyListControl = new SydeTix.UserControl.ScrutinyListControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.treeAgentList = new System.Windows.Forms.TreeView();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barSessionNum = new DevExpress.XtraBars.BarStaticItem();
            this.barSessionIngNum = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((ISupportInitialize) this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize) this.panelControl2).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize) this.barManager).BeginInit();
            base.SuspendLayout();
            this.scrutinyListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrutinyListControl.Location = new System.Drawing.Point(0xba, 0);
            this.scrutinyListControl.Name = "scrutinyListControl";
            this.scrutinyListControl.Size = new System.Drawing.Size(0x2c2, 0x15f);
            this.scrutinyListControl.TabIndex = 0;
            this.scrutinyListControl.onOverSession += new SydeTix.UserControl.ScrutinyListControl.PuHandler(this.scrutinyListControl_onOverSession);
            this.scrutinyListControl.onFwordSession += new SydeTix.UserControl.ScrutinyListControl.PuHandler(this.scrutinyListControl_onFwordSession);
            this.scrutinyListControl.onCloseEvent += new SydeTix.UserControl.ScrutinyListControl.PuHandler(this.scrutinyListControl_onCloseEvent);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(0xba, 0x15f);
            this.panelControl1.TabIndex = 1;
            this.panelControl2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.panelControl2.Controls.Add(this.treeAgentList);
            this.panelControl2.Location = new System.Drawing.Point(5, 6);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(0xaf, 0x152);
            this.panelControl2.TabIndex = 0;
            this.treeAgentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAgentList.ItemHeight = 0x14;
            this.treeAgentList.Location = new System.Drawing.Point(2, 2);
            this.treeAgentList.Name = "treeAgentList";
            this.treeAgentList.Size = new System.Drawing.Size(0xab, 0x14e);
            this.treeAgentList.TabIndex = 7;
            this.treeAgentList.DoubleClick += new System.EventHandler(this.treeAgentList_DoubleClick);
            Bar[] bars = new Bar[] { this.bar3 };
            this.barManager.Bars.AddRange(bars);
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            BarItem[] items = new BarItem[] { this.barSessionIngNum, this.barSessionNum };
            this.barManager.Items.AddRange(items);
            this.barManager.MaxItemId = 6;
            this.barManager.StatusBar = this.bar3;
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.barSessionNum), new LinkPersistInfo(this.barSessionIngNum) });
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.barSessionNum.Id = 5;
            this.barSessionNum.LeftIndent = 5;
            this.barSessionNum.Name = "barSessionNum";
            this.barSessionNum.TextAlignment = StringAlignment.Near;
            this.barSessionIngNum.Id = 3;
            this.barSessionIngNum.LeftIndent = 10;
            this.barSessionIngNum.Name = "barSessionIngNum";
            this.barSessionIngNum.TextAlignment = StringAlignment.Near;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x37c, 0x175);
            base.Controls.Add(this.scrutinyListControl);
            base.Controls.Add(this.panelControl1);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.Icon = (System.Drawing.Icon) manager.GetObject("$this.Icon");
            base.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(900, 400);
            base.Name = "Frm_Scrutiny";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "坐席的监控";
            base.KeyUp += new KeyEventHandler(this.Frm_Scrutiny_KeyUp);
            base.FormClosing += new FormClosingEventHandler(this.Frm_Scrutiny_FormClosing);
            ((ISupportInitialize) this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize) this.panelControl2).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((ISupportInitialize) this.barManager).EndInit();
            base.ResumeLayout(false);
        }
    }
}
