/*
 * Handles the main window's menu, tree, tray-icon and timer events and routes each action to the
 * shared m_ComOperation components, the XMPP connection or a dialog. In treeViewInstant, level-0
 * roots named TreeNodeWork and TreeNodeService hold level-1 groups, and level-2 nodes under those
 * groups stand for users, with their Jid in Tag. Contact-group editing in treeViewLinkMen relies
 * on state shared across handlers: m_currTreeOperate picks between inserting and updating a group,
 * and m_LinkmanNum carries the "[n]" count suffix from the add or rename handler to a deferred
 * UI-thread append. Shutdown paths set Util.CloseType and m_isRealClose before Close(), and
 * Frm_Main_FormClosed uses CloseType to choose between exitApp and CloseApp. SetRights reads the
 * signed-in account's rights and turns off or hides the controls for features the account lacks.
 */
using System;
using System.Windows.Forms;
using NorvoVik;
using IxdaVia;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using LumaQQ.NET;
using System.Threading;
using JALLEVIO;
using DevExpress.XtraScheduler;
using Model;
using DataHandler;
using DataHandler.ServerWeb;
using JALLEVIO.EmailControl;
using SydeTix;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using JALLEVIO.Group;
using JALLEVIO.Login;
using ToolBox = SydeTix.ToolBox;
using System.Diagnostics;
using DevExpress.XtraNavBar;
namespace MineTia
{
    public partial class Frm_Main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Acts only when a level-2 node under the TreeNodeWork root is selected, that is root,
        /// group, then agent. Any other selection, or none, does nothing.
        /// </summary>
        private void PopuForwardUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeNode toForwardNode = treeViewInstant.SelectedNode;
            if (toForwardNode != null && toForwardNode.Level == 2 && toForwardNode.Parent.Parent.Name.Equals("TreeNodeWork"))
            {
                // An empty CurrentUserInfo means no user is open in the chat pane, so the agent is
                // prompted to pick one instead of sending a forward.
                if (m_ComOperation.ComDisplayInstant.UcDisPlayInstant.CurrentUserInfo.Count > 0)
                {
                    string toUser = toForwardNode.Tag.ToString();
                    Jid currentUserJid = new Jid(m_ComOperation.ComDisplayInstant.UcDisPlayInstant.CurrentUserInfo["userJid"].ToString());
                    // When Util.IIFVAFRuser returns true for the user's Jid, the forward is
                    // refused. The message lists voice/video, remote assistance and file transfer
                    // sessions with that user as the blocking cases.
                    if (Util.IIFVAFRuser(currentUserJid.ToString()))
                    {
                        MessageBox.Show("转接请求失败，请确认当前是否正在与此用户进行以下会话：语音视频、远程协助、文件传输！");
                        return;
                    }
                    // The request id is looked up with the Jid after it passes through
                    // Util.CheckIsWebJid, and it is sent alongside the user Jid in the IQ.
                    string requestId = this.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.GetRequestIdByJid(Util.CheckIsWebJid(currentUserJid.ToString()));
                    // The forward is a set-type IQ with a fresh id. It carries the user Jid, the
                    // request id and an attribute named after the FaqIqType enum type whose value
                    // is AgentForward, and it is sent over the shared connection to the agent Jid
                    // read from the node's Tag.
                    IQ iqForward = new IQ(IqType.set);
                    iqForward.GenerateId();
                    iqForward.Attributes.Add("userJid", currentUserJid.ToString());
                    iqForward.Attributes.Add("requestId", requestId);
                    iqForward.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.AgentForward.ToString());
                    iqForward.To = new Jid(toUser);
                    AgsConnection.CurrentAgsConnection.Send(iqForward);
                }
                else
                {
                    MessageBox.Show("请选择要转接的用户!");
                }
            }
        }
        /// <summary>
        /// Nodes named NodeInside and NodeClient are skipped. Every other mail node must carry an
        /// EmailBoxType in Tag, because the value is unboxed directly.
        /// </summary>
        private void treeViewMail_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = this.treeViewMail.SelectedNode;
            if (!node.Name.Equals("NodeInside") && !node.Name.Equals("NodeClient"))
            {
                m_ComOperation.ComEmails.Emails.ShowEmails((EmailBoxType)node.Tag);
            }
        }
        /// <summary>
        /// Only level-1 nodes filter the leave-word list. The parent's name decides agent-group or
        /// customer-group filtering, and the node's Tag is unboxed as the OfflineMsgType. Root
        /// nodes do nothing.
        /// </summary>
        private void treeViewNote_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = this.treeViewNote.SelectedNode;
            if (node.Level == 1 && node.Parent.Name.Equals("NodeInner"))
            {
                m_ComOperation.ComLeaveWords.UcLeaveWords.customFilter((OfflineMsgType)node.Tag, OfflineMsgGroupType.AgentGroup);
            }
            else if (node.Level == 1 && node.Parent.Name.Equals("NodeOuter"))
            {
                m_ComOperation.ComLeaveWords.UcLeaveWords.customFilter((OfflineMsgType)node.Tag, OfflineMsgGroupType.CustomerGroup);
            }
        }
        /// <summary>
        /// Both branches need a level-2 user node and pass its Tag string. Agents under
        /// TreeNodeWork open the private settings dialog, and users under TreeNodeService open the
        /// user info dialog.
        /// </summary>
        private void PopuViewUserInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeNode selectnode = treeViewInstant.SelectedNode;
            if (selectnode != null && selectnode.Level == 2 && selectnode.Parent.Parent.Name.Equals("TreeNodeWork"))
            {
                Frm_PrivateSetting frmprivateset = new Frm_PrivateSetting(selectnode.Tag.ToString());
                frmprivateset.ShowDialog();
            }
            else if (selectnode != null && selectnode.Level == 2 && selectnode.Parent.Parent.Name.Equals("TreeNodeService"))
            {
                Frm_UserInfo frmUserInfo = new Frm_UserInfo(selectnode.Tag.ToString());
                frmUserInfo.ShowDialog();
            }
        }
        /// <summary>
        /// Group text has the form "name[count]", and only the part before the first '[' is passed
        /// on. For example, "Sales[3]" yields "Sales". The text must contain '[' for the Substring
        /// call to succeed.
        /// </summary>
        private void treeViewLinkMen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selectGrp = treeViewLinkMen.SelectedNode;
            if (selectGrp != null && selectGrp.Level == 1 && selectGrp.Text != "" && selectGrp.Tag != null)
            {
                m_ComOperation.ComLinkmen.Linkmen.ShowLinkmen(selectGrp.Tag.ToString(), selectGrp.Text.Substring(0, selectGrp.Text.IndexOf('[')));
            }
        }
        private void treeViewLinkMen_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right click is handled. The node under the pointer is selected first so that
            // the rename and delete menu handlers, which read SelectedNode, act on it.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode selGrp = treeViewLinkMen.GetNodeAt(e.Location);
                if (selGrp != null)
                {
                    treeViewLinkMen.SelectedNode = selGrp;
                    // Non-level-1 nodes and the built-in groups, matched by their display text
                    // (all contacts, e-mail book, my friends, IM book, phone book, colleagues,
                    // customers), cannot be renamed or deleted.
                    if (selGrp.Level != 1 || selGrp.Text.Contains("所有联系人") || selGrp.Text.Contains("邮件通讯录") || selGrp.Text.Contains("我的好友") || selGrp.Text.Contains("IM通讯录") || selGrp.Text.Contains("电话通讯录") || selGrp.Text.Contains("我的同事") || selGrp.Text.Contains("我的客户"))
                    {
                        PopuModifLinkMen.Enabled = false;
                        PopuDelLinkMen.Enabled = false;
                    }
                    else
                    {
                        PopuModifLinkMen.Enabled = true;
                        PopuDelLinkMen.Enabled = true;
                    }

                    popupMenuLinkMenGroup.ShowPopup(Cursor.Position);
                }
            }
        }
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new group starts with the suffix "[0]". A GUID serves as its initial name, so the
            // new node's key is unique until the server returns a real group id.
            m_LinkmanNum = "[0]";
            string linkmanGroupName = Guid.NewGuid().ToString();
            this.AddTreeNode(treeViewLinkMen, 0, linkmanGroupName, 2);
        }
        private void treeViewLinkMen_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only group nodes at level 1 are validated and saved. Whatever the level, label
            // editing is switched off and the groups are reloaded afterwards.
            if (e.Node.Level == 1)
            {
                // CheckTheNewName decides whether the typed label is accepted before anything is
                // sent to the server.
                if (this.CheckTheNewName(e, treeViewLinkMen, 0))
                {
                    if (m_currTreeOperate == TreeOperateType.AddNodeOpe)
                    {
                        // AddGroup returns null on failure, and the new node is then removed by
                        // its key from under the first root. On success, the returned id replaces
                        // both Tag and Name, so later lookups by Name and the delete and update
                        // calls use the server id.
                        string groupID = new JALLEVIO.Contact.DealLinkManGroup().AddGroup(e.Label);
                        if (groupID == null)
                        {
                            treeViewLinkMen.Nodes[0].Nodes[e.Node.Name].Remove();
                        }
                        else
                        {
                            e.Node.Tag = groupID;
                            e.Node.Name = groupID;
                        }
                    }
                    else if (m_currTreeOperate == TreeOperateType.UpdateNodeOpe)
                    {
                        // In rename mode, the group id in Tag identifies which group gets the new
                        // label on the server.
                        new JALLEVIO.Contact.DealLinkManGroup().UpdateGroup(e.Node.Tag.ToString(), e.Label);
                        treeViewLinkMen.Nodes[0].Nodes[e.Node.Name].Text = e.Node.Text;
                    }
                }
                else if (m_currTreeOperate == TreeOperateType.AddNodeOpe && (e.Label == null || e.Label.Equals(e.Node.Text)))
                {
                    // A new group whose edit is cancelled or left with its GUID label is not kept.
                    e.Node.Remove();
                }
            }
            // Turning LabelEdit off ends in-place editing for the whole tree, so a click cannot
            // start a new edit on its own.
            this.treeViewLinkMen.LabelEdit = false;
            // The count suffix cannot be added inside this handler, because the edited label is
            // applied after AfterLabelEdit returns. The worker thread posts the append back to the
            // UI thread so it runs later; a node removed above gets none.
            if (e.Node.TreeView != null)
            {
                // dh holds this thread so that the UI-thread pass of Frm_Main_onModifGropName can
                // clear it after appending the suffix.
                dh = new Thread(new ThreadStart(Frm_Main_onModifGropName));
                dh.Start();
            }
            // The contact component reloads its group list after every label edit, whether the
            // edit was accepted, cancelled or removed.
            m_ComOperation.ComLinkmen.Linkmen.ReLoadGroups();
        }

        private void Frm_Main_onModifGropName()
        {
            // The first call runs on the worker thread, where InvokeRequired is true, so it only
            // queues itself on the UI thread with BeginInvoke. The queued call runs after
            // AfterLabelEdit has applied the new label.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ThreadStart(Frm_Main_onModifGropName));
            }
            else
            {
                // On the UI thread, the saved suffix is appended to the selected node. For
                // example, renaming "Sales[3]" to "Clients" with m_LinkmanNum "[3]" gives
                // "Clients[3]". The 50 ms sleep blocks the UI thread briefly first.
                Thread.Sleep(50);
                this.treeViewLinkMen.SelectedNode.Text += m_LinkmanNum;
                dh.Abort();
                dh = null;
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string curLinkmanNum = treeViewLinkMen.SelectedNode.Text;
            // The suffix from the last '[' onward is kept so it can be re-appended after the
            // rename. For example, "Sales[12]" keeps "[12]".
            m_LinkmanNum = curLinkmanNum.Substring(curLinkmanNum.LastIndexOf('['));
            this.RenameTreeNodeName(treeViewLinkMen);
        }
        private void PopuDelLinkMen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deletion happens only after a Yes answer and only for level-1 groups. The node is
            // removed locally only when DeleteGroup reports success, and a failure message says
            // the group must be empty.
            if (MessageBox.Show("您确定要删除该组吗?", "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeNode m_SelTreeNode = treeViewLinkMen.SelectedNode;
                if (m_SelTreeNode.Level == 1)
                {
                    if (new JALLEVIO.Contact.DealLinkManGroup().DeleteGroup(m_SelTreeNode.Tag.ToString()))
                    {
                        m_SelTreeNode.Remove();
                        m_ComOperation.ComLinkmen.Linkmen.ReLoadGroups();
                    }
                    else
                    {
                        MessageBox.Show("删除失败,请确认该组中没有联系人", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        private void barButtonItemAddToLinkMen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both branches read Parent.Parent, so the selected node is expected to be a level-2
            // user node.
            TreeNode m_SelectNode = treeViewInstant.SelectedNode;
            if (m_SelectNode != null)
            {
                //坐席
                if (m_SelectNode.Parent.Parent.Name.Equals("TreeNodeWork"))
                {
                    // For agents, Tag is cast to a Jid and its bare form looks up the AgentStatus
                    // in Util.AgentAll. With no status, nothing is added and no message appears.
                    AgentStatus status = (AgentStatus)Util.AgentAll[((Jid)m_SelectNode.Tag).Bare];
                    if (status == null) return;
                    string AgentID = status.AgentID;
                    ModEmployee employee = DataAssembly.ServersHandler.GetOneEmployeeInfo(AgentID);
                    if (employee != null)
                    {
                        // The employee record fetched by AgentID is converted with GetMyIdentity.
                        // A false result from AddLinkman is reported as a possible duplicate
                        // contact.
                        Agent agent = m_AgsOperation.GetMyIdentity(employee);
                        if (m_ComOperation.ComLinkmen.Linkmen.AddLinkman(agent))
                        {
                            MessageBox.Show("添加到联系人成功");
                        }
                        else
                        {
                            MessageBox.Show("添加到联系人失败,此联系人可能已经存在", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (m_SelectNode.Parent.Parent.Name.Equals("TreeNodeService"))
                {
                    // Customer nodes use the parameterless AddLinkman, and nothing from the
                    // selected node is passed to it.
                    m_ComOperation.ComLinkmen.Linkmen.AddLinkman();
                }
            }
        }
        private void ucDisplayInstant_XieTongEventArgs(Jid userjid, string nickNames)
        {
            Frm_Cooperate frmCooperate = new Frm_Cooperate(userjid.ToString());
            frmCooperate.ShowDialog();
        }
        private void barButtonItemConference_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Frm_Conference frm_conference = new Frm_Conference();
            frm_conference.Show();
        }
        private void timerValdata_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first so the error box appears only once per start. The
            // hidden m_Fl and the message tell the user that the account could not be fetched.
            this.timerValdata.Enabled = false;
            m_Fl.Visible = false;
            MessageBox.Show("获取帐号失败,无法进行验证,请确认：\n1、您的帐号为有效帐号\n2、服务项目已经正常启动!", "获取帐号失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The form closes only when CloseApp has a subscriber. CloseType Logon makes
            // Frm_Main_FormClosed invoke CloseApp.
            if (this.CloseApp != null)
            {
                Util.CloseType = Close_Type.Logon;
                m_isRealClose = true;
                this.Close();
            }
        }
        private void timerChangeColor_Tick(object sender, EventArgs e)
        {
            // Each tick flashes the window in the taskbar. Frm_Main_Activated stops the timer once
            // the user brings the form forward.
            Operation.PublicOperation.FlashWindow(this.Handle, true);
        }

        private void Frm_Main_Activated(object sender, EventArgs e)
        {
            this.timerChangeColor.Enabled = false;
            // Removing the "Window" entry drops it from the tray notice list that timerNotify_Tick
            // cycles through.
            if (Util.NotifyMove["Window"] != null)
                Util.NotifyMove.Remove("Window");
        }
        private void timerCheckUser_Tick(object sender, EventArgs e)
        {
            try
            {
                // Users in Util.RequestUser whose status check fails get their chat ended, their
                // request removed, a disconnect notice shown and a history timeout recorded. Once
                // no requests remain, the timer switches itself off.
                if (Util.RequestUser.Count > 0)
                {
                    // A copy of the keys, as the offline users are removed from the table inside the loop.
                    foreach (string strUserJid in new System.Collections.ArrayList(Util.RequestUser.Keys))
                    {
                        if (!Util.GetUserStatus(strUserJid))
                        {
                            m_ComOperation.ComDisplayInstant.UcDisPlayInstant.endOneChat(strUserJid);
                            // The request id is read from RequestUser before the next line deletes
                            // the entry, so this order must be kept.
                            m_ComOperation.ComDisplayInstant.UcDisPlayInstant.RemoveUserRequest(Util.RequestUser[strUserJid].ToString(), true, true);
                            Util.RequestUser.Remove(strUserJid);
                            m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("<font size=2 color=blue>提示：对方异常与服务器断开了连接，会话被迫终止!</font>", strUserJid);
                            m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.SystemTimeOut(new agsXMPP.Jid(strUserJid));
                        }
                        // Application.DoEvents keeps the UI responsive between users. Any
                        // exception in the tick is swallowed, which skips the remaining users
                        // until the next tick.
                        Application.DoEvents();
                    }
                }
                else
                {
                    timerCheckUser.Enabled = false;
                }
            }
            catch
            {

            }
        }
        private void PopuSendMessage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sending a message reuses the double-click handler, which works on the current
            // selection.
            treeViewInstant_DoubleClick(sender, new EventArgs());
        }

        private void timerNotify_Tick(object sender, EventArgs e)
        {
            int messageCount = 0;
            // Each pending notice becomes a line prefixed with "\n* ". For example, the values "A"
            // and "B" give "\n* A\n* B".
            messageCount = Util.NotifyMove.Count;
            if (messageCount > 0)
            {
                string[] strTip = new string[messageCount];
                Util.NotifyMove.Values.CopyTo(strTip, 0);
                string strMessage = string.Empty;
                for (int i = 0; i < strTip.Length; i++)
                {
                    strMessage += "\n* " + strTip[i].ToString();
                }
                // Tag toggles between "F" and "T" on each tick, so the tray icon alternates
                // between the NONE and chat images and blinks while notices remain.
                if (m_NotifyIcon.Tag.ToString().Equals("F"))
                {
                    this.m_PublicOperation.SetNotifyIcon(strMessage, ShowType.NONE, true);
                    m_NotifyIcon.Tag = "T";
                }
                else
                {
                    this.m_PublicOperation.SetNotifyIcon(strMessage, ShowType.chat, true);
                    m_NotifyIcon.Tag = "F";
                }
            }
            else
            {
                // When no notices are left, the timer stops and the tray shows the icon and text
                // for the current status.
                timerNotify.Enabled = false;
                //恢复托盘状态
                this.m_PublicOperation.SetNotifyIcon(Util.GetState(Util.CruuStatus), Util.CruuStatus, false);
            }
        }
        private void m_NotifyIcon_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering over the tray icon while the form is hidden calls Activate, and the form
            // stays hidden.
            if (!this.Visible)
            {
                base.Activate();
            }
        }
        internal void m_NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The form is shown maximized. When UserInfo_HistoryRecord.m_AVJid is set, the
                // lower splitter is moved to 367. Any exception is ignored.
                this.Visible = true;
                this.WindowState = FormWindowState.Maximized;
                if (m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.m_AVJid != null)
                {
                    splitterControlB.SplitPosition = 367;
                }
            }
            catch
            {
            }
        }

        private void m_NotifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                popupMenuNotify.ShowPopup(Cursor.Position);
            }
        }

        private void popuOpenJALLEVIO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_NotifyIcon_DoubleClick(sender, e);
        }

        private void popuLogon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CloseType Logon plus Close() makes Frm_Main_FormClosed call CloseApp. m_isRealClose
            // is set before Close() runs.
            Util.CloseType = Close_Type.Logon;
            m_isRealClose = true;
            this.Close();
        }

        private void popuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CloseType CloseAll makes Frm_Main_FormClosed call exitApp instead of CloseApp.
            Util.CloseType = Close_Type.CloseAll;
            m_isRealClose = true;
            this.Close();
        }

        private void popNone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The tray status items only set the status editor's value to idle, busy, away or
            // offline text.
            this.barEditItemState.EditValue = "空闲";
        }

        private void popuBusy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.barEditItemState.EditValue = "忙碌";
        }

        private void popuLeave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.barEditItemState.EditValue = "离开";
        }

        private void popuXa_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.barEditItemState.EditValue = "离线";
        }
        private void Frm_Main_Resize(object sender, EventArgs e)
        {
            // When minimizing with IsToNotify set, the form hides and a 3-second balloon says it
            // keeps running and can be restored by double-clicking the tray icon.
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (ToolBox.CruuOther.IsToNotify)
                {
                    this.Visible = false;
                    m_NotifyIcon.ShowBalloonTip(3000, "程序隐藏", "calrivel UCDesk 在后台运行,以便接收即时信息\n您可以双击此图标唤出程序", ToolTipIcon.Info);
                }
            }
            else
            {
                try
                {
                    // Any other window state refreshes the bulletin and the chat pane height, and
                    // errors are ignored.
                    m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.InitBulletin();
                    m_ComOperation.ComDisplayInstant.UcDisPlayInstant.SetCurrHeight();
                }
                catch { }
            }
        }

        private void Frm_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CloseAll calls exitApp. Logon, TimeOut and ReLogon call CloseApp. Any other
            // CloseType, or a null delegate, calls neither.
            if (exitApp != null && Util.CloseType == Close_Type.CloseAll)
            {
                exitApp();
            }
            else if (this.CloseApp != null && (Util.CloseType == Close_Type.Logon || Util.CloseType == Close_Type.TimeOut || Util.CloseType == Close_Type.ReLogon))
            {
                this.CloseApp();
            }
        }
        private void treeViewInstant_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a level-2 user stores its Jid and text in m_userJid and m_nickName. Other
            // selections leave the previous values in place.
            if (treeViewInstant.SelectedNode.Level == 2)
            {
                TreeNode node = treeViewInstant.SelectedNode;
                m_userJid = new Jid(node.Tag.ToString());
                m_nickName = node.Text;
            }
        }

        private void PopuGroupInform_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The selection chooses the mass-message type: the agent root sends to all agents, the
            // service root to the custom group, and a level-1 group to its agent or customer
            // group. Other levels do nothing.
            TreeNode selectNode = treeViewInstant.SelectedNode;
            if (selectNode.Level == 0 && selectNode.Name.Equals("TreeNodeWork"))
            {
                m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.MultiSendMsg(SydeTix.Frm_multiInfo.MultipleType.AllAgent, selectNode);
            }
            else if (selectNode.Level == 0 && selectNode.Name.Equals("TreeNodeService"))
            {
                m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.MultiSendMsg(SydeTix.Frm_multiInfo.MultipleType.CustomGroup, selectNode);
            }
            else if (selectNode.Level == 1 && selectNode.Parent.Name.Equals("TreeNodeWork"))
            {
                m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.MultiSendMsg(SydeTix.Frm_multiInfo.MultipleType.AgentGroup, selectNode);
            }
            else if (selectNode.Level == 1 && selectNode.Parent.Name.Equals("TreeNodeService"))
            {
                m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.MultiSendMsg(SydeTix.Frm_multiInfo.MultipleType.CustomerGroup, selectNode);
            }
        }

        private void popuSupervise_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeNode selectNode = treeViewInstant.SelectedNode;
            if (selectNode != null && selectNode.Level == 2)
            {
                // Only one monitor window exists at a time. While m_fs is set, a click just
                // activates it, and its onCloseWindow event is wired to m_fs_onCloseWindow.
                if (m_fs == null)
                {
                    m_fs = new Frm_Scrutiny(treeViewInstant.Nodes[0], this.imageListTree, new Jid(selectNode.Tag.ToString()));
                    m_fs.onCloseWindow += new EventHandler(m_fs_onCloseWindow);
                    m_fs.Show();
                }
                else
                {
                    m_fs.Activate();
                }
            }
        }

        private void navBarItem5_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // These navigation links reuse bar-button handlers and pass null event args.
            barOftenMsg_ItemClick(sender, null);
        }

        private void navBarItem4_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            barTimeMsg_ItemClick(sender, null);
        }

        private void navBarItem3_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            barSendedMsg_ItemClick(sender, null);
        }

        private void navBarItem2_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CyteVia.UI.frm_BindAccount frmBindAccount = new CyteVia.UI.frm_BindAccount();
            frmBindAccount.ShowDialog();
        }

        private void popuSendEmail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> mList = new List<string>();
            // The menu item's Tag holds the recipient address, which becomes the only entry in the
            // list for a new e-mail.
            mList.Add(e.Item.Tag.ToString());
            m_ComOperation.ComEmails.Emails.WriteEmails(mList);
        }

        private void popuMobile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The number comes from the menu item's Tag and the recipient name from the selected
            // instant-tree node's text.
            string toNum = e.Item.Tag.ToString();
            string toName = this.treeViewInstant.SelectedNode.Text;
            m_ComOperation.ComMessageMain.UserControl_MsgMain.SendSMS(toNum, toName);
        }

        private void barSubItemIm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// 右击权限管理
        /// </summary>

        private void barButtonItem2_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The rights manager receives the first root of the instant tree, which holds the
            // agents.
            Frm_RightManager frmRighManager = new Frm_RightManager(treeViewInstant.Nodes[0]);
            frmRighManager.Show();
        }

        /// <summary>
        /// 设置操作权限
        /// </summary>
        internal void SetRights()
        {
            DataHandler.Handler.RightsOperation rightOpk = new DataHandler.Handler.RightsOperation();
            // Rights are loaded for the signed-in Jid. An account without the HaveUseUCDesk right
            // is told it is disabled and is sent back to logon through popuLogon_ItemClick.
            rightOpk.GetRight(AgsConnection.CurrentAgsConnection.MyJid.ToString());
            if (!rightOpk.HaveUseUCDesk())
            {
                MessageBox.Show("该帐号被禁用，请联系管理员!", "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                popuLogon_ItemClick(null, null);
            }
            else
            {
                //右击权限管理
                if (!rightOpk.HaveRights())
                    barButtonItem_RightManager.Enabled = false;
                //发起群发消息
                if (!rightOpk.HaveGroupMsg())
                    PopuGroupInform.Enabled = false;
                //发送文件
                if (!rightOpk.HaveSendFile())
                    b30005.Enabled = false;
                //音视频
                if (!rightOpk.HaveAudioAndVideo())
                    b30006.Enabled = false;
                //qq
                if (!rightOpk.HaveQQ())
                    barButtonQQ.Enabled = false;
                //Skype
                if (!rightOpk.HaveSkype())
                    barButtonSkype.Enabled = false;
                //雅虎
                if (!rightOpk.HaveYMG())
                    barButtonYahoo.Enabled = false;
                //监控
                if (!rightOpk.HaveMonitor())
                {
                    b50002.Enabled = false;
                    popuSupervise.Enabled = false;
                }
                //IM查询
                if (!rightOpk.HaveQueryIMMsg())
                    b50004.Enabled = false;
                //知识库
                if (!rightOpk.HaveKnowledgeBase())
                {
                    b20005.Enabled = false;
                    b400026.Enabled = false;
                }
                //统计报表
                if (!rightOpk.HaveReports())
                    b500064.Enabled = false;
                //电话脚本
                if (!rightOpk.HaveMakeScript())
                    b500121.Enabled = false;
                //电子邮件
                if (!rightOpk.HaveEMail())
                {
                    b400025.Enabled = false;
                    navBarGroupMail.Visible = false;
                    b20003.Enabled = false;
                    popuSendEmail.Enabled = false;
                }
                //短信
                if (!rightOpk.HaveSMS())
                {
                    navBarGroupMessage.Visible = false;
                    b20007.Enabled = false;
                    popuMobile.Enabled = false;
                }
                //留言信箱
                if (!rightOpk.HaveLeaveWord())
                {
                    navBarGroupNote.Visible = false;
                    b20002.Enabled = false;
                }
                //传真
                if (!rightOpk.HaveNetFaxes())
                {
                    navBarGroupFAX.Visible = false;
                }
                //网络电话
                if (!rightOpk.HaveVOIPPhone())
                {
                    navBarGroupSoftPhone.Visible = false;
                }
                //管理公告
                if (rightOpk.HaveManageBulletin())
                {
                    // b50010 is enabled only when the bulletin-management right is present, and it
                    // is left as it is otherwise.
                    b50010.Enabled = true;
                }

            }
        }

        private void barButtonItem2_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The account window opens centered on screen and without a modal dialog.
            SydeTix.frm_Account account = new SydeTix.frm_Account();
            account.StartPosition = FormStartPosition.CenterScreen;
            account.Show();
        }

        private void b60005_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The main menu item and the tray popup item both run the same manual update check.
            AutoUpdater au = new AutoUpdater();
            au.ClickCheckUpdate();
        }

        private void b500061_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            JALLEVIO.Chat.Frm_RequestRecord.GetFrm().Show();
        }

        private void popuCheckUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AutoUpdater au = new AutoUpdater();
            au.ClickCheckUpdate();
        }

        private void b50007_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SydeTix.Frm_KnowledgeManagement frm = SydeTix.Frm_KnowledgeManagement.GetFrm();
            frm.Show();
        }

        private void b500033_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        private void fSPL_onCloseWindow(object sender, EventArgs e)
        {
            // Clearing fSPL on close lets a later request open a new window.
            fSPL = null;
        }

        private void navBarItem6_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            CyteVia.UI.frm_BindAccount frmbind = new CyteVia.UI.frm_BindAccount();
            frmbind.Show();
        }

        private void b50008_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string url = string.Empty;
            try
            {
                // The URL is read from EP.Data under WebManageURL and opened with Process.Start.
                // If reading fails, the error.log entry shows an empty URL together with the
                // exception message.
                url = XmlUpdate.GetXmlString(Util.AppPath + "EP.Data", "WebManageURL", null, false);
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]打开企业管理网址失败！网址：" + url + "。错误信息：" + ex.Message, "error.log");
            }

        }

        private void btnSetSMSBind_Click(object sender, EventArgs e)
        {
            // Only one SMS binding window exists at a time. Its update event refreshes the bound
            // SMS info through m_ComOperation.GetBindSMSInfo, and its close event resets the
            // field.
            if (frmSmsBindAcc == null)
            {
                frmSmsBindAcc = new CyteVia.UI.frm_BindAccount();
                frmSmsBindAcc.OnUpdateSetSMSInfo += new CyteVia.UI.frm_BindAccount.UpdateSetSMSInfo(m_ComOperation.GetBindSMSInfo);
                frmSmsBindAcc.onCloseWindow += new EventHandler(frmSmsBindAcc_onCloseWindow);
                frmSmsBindAcc.Show();
            }
            else
            {
                frmSmsBindAcc.Activate();
            }
        }

        private void frmSmsBindAcc_onCloseWindow(object sender, EventArgs e)
        {
            frmSmsBindAcc = null;
        }
        private void b5000901_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_ComOperation.ComCallManage.CallManage.ShowManageForm();
        }

        private void b5000902_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_ComOperation.ComCallNormalManage.CallNormalManage.ShowManageForm();
        }

        private void popupMRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reloads the agent list in the instant tree.
            m_AgsOperation.RefreshAgentList();
        }

        private void popupGAddFriend_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> currGroups = new List<string>();
            // Names of the level-1 groups under the second root are collected so the add dialog
            // can offer them as choices.
            foreach (TreeNode node in treeViewInstant.Nodes[1].Nodes)
            {
                if (node.Level == 1)
                {
                    currGroups.Add(node.Name);
                }
            }
            // ShowFrmAddAgent returns null when nothing was added.
            var added = Frm_AddAgent.ShowFrmAddAgent(currGroups);
            if (added != null)
            {
                // The friend is shown under its group as the friends' tree lists it at login.
                RemoveTreeNode(added.Jid, treeViewInstant);
                // Any existing node for the Jid is removed first. The friend is then added under
                // its first group, keyed by its lower-case bare Jid, with the 离开 status image and
                // its Jid in Tag. A group with that name must exist under the second root.
                TreeNode friend = treeViewInstant.Nodes[1].Nodes[added.GetGroups()[0]].Nodes.Add(added.Jid.Bare.ToLower(), added.Name);
                friend.ImageIndex = friend.SelectedImageIndex = (int)DISPALYCOLOR.离开;
                friend.Tag = added.Jid;
            }
        }

        private void b500062_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The agent reports window is opened for the signed-in user's company id.
            AgentReports.AgentReports agentReport = new AgentReports.AgentReports(Util.MyUser.CompanyID.ToString());
            agentReport.Show();
        }

        public void navBarGroupAPP_ItemLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Links without a Tag are ignored. For the others, the caption is used as the page
            // title and the Tag as the address.
            if (e.Link.Item.Tag != null)
            {
                this.m_ComOperation.ComAPP.WebBrowser.OpenWeb(e.Link.Item.Caption, e.Link.Item.Tag.ToString());
            }
        }
    

        /// <summary>
        /// 添加应用: the settings window saves the new link through fAPP_OnAddNav.
        /// </summary>
        private void barBtnAddAPP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Frm_APPSetting fAPP = new Frm_APPSetting();
            fAPP.OnAddNav += new Frm_APPSetting.AddNav(fAPP_OnAddNav);
            fAPP.ShowDialog();
        }

        /// <summary>
        /// 修改应用: the link last chosen in the APP group.
        /// </summary>
        private void barBtnModifyAPP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // SelectedLink is null when no link in the APP group has been chosen, and then nothing
            // opens.
            NavBarItemLink link = navBarGroupAPP.SelectedLink;
            if (link == null) return;
            Frm_APPSetting fAPP = new Frm_APPSetting(link.Item.Caption, link.Item.Tag.ToString());
            fAPP.OnAddNav += new Frm_APPSetting.AddNav(fAPP_OnAddNav);
            fAPP.ShowDialog();
        }

        /// <summary>
        /// 删除应用: the link last chosen in the APP group, from the group and from APPConfig.Data.
        /// </summary>
        private void barBtnDelAPP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NavBarItemLink link = navBarGroupAPP.SelectedLink;
            if (link == null || MessageBox.Show("确定要删除应用“" + link.Item.Caption + "”吗？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The entry is removed from the configuration by caption first and then from the
            // navigation group, only after a Yes answer.
            m_ComOperation.ComAPP.DelAPPToXML(link.Item.Caption);
            navBarGroupAPP.ItemLinks.Remove(link);
        }
    }
}
