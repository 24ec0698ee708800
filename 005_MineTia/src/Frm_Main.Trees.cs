/*
 * Runs the main form's side navigation, the instant-messaging contact tree and the mail and note
 * folder counters. Switching a navigation group rebuilds the menu, toolbar and panels, and
 * right-clicking the contact tree enables popup items by node level and root. Group edits follow a
 * fixed order: AddTreeNode or RenameTreeNodeName records the operation in m_currTreeOperate, turns
 * on LabelEdit and starts editing. AfterLabelEdit then validates through CheckTheNewName, updates
 * m_groups, saves it through the roster manager and turns LabelEdit off. Dragging a contact onto a
 * group sends a roster set IQ, and dropping files onto a contact starts transfers. m_MyOldNode is
 * shared by all drag handlers as the highlighted target.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using agsXMPP.protocol.iq.disco;
using DevExpress.XtraBars;
using agsXMPP.protocol.iq.roster;
using System.Threading;
using System.IO;
using System.Web;
using agsXMPP;
using RosterItem = agsXMPP.protocol.iq.roster.RosterItem;
using DevExpress.XtraNavBar;
using DataHandler;
using DevExpress.XtraEditors.Controls;
using Model;
using DevExpress.XtraScheduler;
using IxdaVia;
using System.Web.UI;

using JALLEVIO.Chat;
using BRILETOR.UI;

using NorvoVik;
using MineTia.Operation;
using MineTia;

using SydeTix;
using CyteVia.UserControl;

namespace MineTia
{
    public partial class Frm_Main : DevExpress.XtraEditors.XtraForm
    {

        #region 子窗体关闭事件
        /// <summary>
        /// Each close handler clears the field that holds its child window, so a null field marks
        /// that window as closed.
        /// </summary>
        private void m_fdl_onCloseWindow(object sender, EventArgs e)
        {
            m_fdl = null;
        }
        private void m_tagCodeList_onCloserEvent(object sender, EventArgs e)
        {
            m_tagCodeList = null;
        }
        private void m_ft_onCloserEvent(object sender, EventArgs e)
        {
            m_ft = null;
        }

        void m_fs_onCloseWindow(object sender, EventArgs e)
        {
            m_fs = null;
        }
        #endregion

        #region 修改用户信息
        /// <summary>
        /// sender must be an Agent: the as-cast yields null for any other type, and the nickname
        /// read on the next line would then throw.
        /// </summary>
        private void fps_onModifUserInfo(object sender)
        {
            Agent agent2 = sender as Agent;

            m_ComOperation.ComDisplayInstant.UcDisPlayInstant.updateTag(agent2.NickName); 
        }
        #endregion 

        #region 点击功能菜单
        /// <summary>
        /// Dispatches on the activated group's Name. Each branch runs only when m_cullMenuType
        /// differs from the group's menu type, so activating the group already in use does nothing.
        /// A branch rebuilds the menu through CreateMenu with a lower-case key, sets the toolbar
        /// through SetTool, shows its panels through ShowCom and, for some groups, writes the
        /// status bar. The soft phone group does nothing, and the APP branch neither calls
        /// CreateMenu nor touches the modify-nick button.
        /// </summary>
        private void navBarControlNavigate_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            if (e.Group.Name.Equals("navBarGroupInstant"))//实时通讯
            {
                if (m_cullMenuType != menuType.Instant)
                {
                    // Any pending "Instant" entry in Util.NotifyMove is dropped as soon as the
                    // instant group is opened.
                    if (Util.NotifyMove["Instant"] != null)
                        Util.NotifyMove.Remove("Instant"); 
                    this.CreateMenu("instant");

                    m_PublicOperation.SetTool(menuType.Instant);
                    m_ComOperation.ShowCom(ComType.DisplayInstant);
                    m_ComOperation.ShowCom(ComType.HistoryRecordInfo);
                    // The waiting and in-call counts are those held in m_reqestNum and
                    // m_SessionNum at the moment of switching.
                    m_PublicOperation.SetStatus("等待应答：" + this.m_reqestNum + "人", "正在通话：" + this.m_SessionNum + "人", "");
                }
            }
            else if (e.Group.Name.Equals("navBarGroupNote"))//留言
            {
                if (m_cullMenuType != menuType.Note)
                {
                    // The modify-nick button is enabled only for the contact and message groups;
                    // the instant and APP branches leave it as it was.
                    barButtonItemModifyNick.Enabled = false;
                    this.CreateMenu("note");
                    m_PublicOperation.SetTool(menuType.Note);
                    m_ComOperation.ShowCom(ComType.LeaveWords);
                    m_ComOperation.ShowCom(ComType.LeveWordDetailparti);
                    InintNoteWindow();
                }
            }
            else if (e.Group.Name.Equals("navBarGroupMail"))//邮件
            {
                if (m_cullMenuType != menuType.Mail)
                {
                    barButtonItemModifyNick.Enabled = false;
                    this.CreateMenu("mail");
                    m_PublicOperation.SetTool(menuType.Mail);
                    m_ComOperation.ShowCom(ComType.Emails);
                    m_ComOperation.ShowCom(ComType.EmailInfo);
                    // InintEmailWindow has a WaitCallback-shaped signature, so a placeholder
                    // object fills its unused parameter.
                    InintEmailWindow(new object());
                }
            }
            else if (e.Group.Name.Equals("navBarGroupLinkMan"))//联系人
            {
                if (m_cullMenuType != menuType.Address)
                {
                    barButtonItemModifyNick.Enabled = true;
                    this.CreateMenu("linkman");
                    m_PublicOperation.SetTool(menuType.Address);
                    m_ComOperation.ShowCom(ComType.Linkmen);
                    // The status bar shows the contact count read from the contact panel at the
                    // moment of switching.
                    m_PublicOperation.SetStatus("所有联系人：" + m_ComOperation.ComLinkmen.Linkmen.LinkmanCount + "人", "", "");
                }
            }
            else if (e.Group.Name.Equals("navBarGroupTask"))//任务
            {
                if (m_cullMenuType != menuType.Task)
                {
                    barButtonItemModifyNick.Enabled = false;
                    this.CreateMenu("task");
                    m_PublicOperation.SetTool(menuType.Task);
                    m_ComOperation.ShowCom(ComType.Schedule);
                    m_ComOperation.ShowCom(ComType.TaskList);
                }
            }
            else if (e.Group.Name.Equals("navBarGroupMessage"))//短信息
            {
                if (m_cullMenuType != menuType.Message)
                {
                    barButtonItemModifyNick.Enabled = true;
                    this.CreateMenu("message");
                    m_PublicOperation.SetTool(menuType.Message);
                    m_ComOperation.ShowCom(ComType.MessageMain);
                    m_ComOperation.ShowCom(ComType.MessageInfo);
                    // The three message counters are written as fixed zeros here.
                    m_PublicOperation.SetStatus("常用短信息:0",
                        "定时发送短信息:0",
                        "定期发送短信息:0");
                    // The list view is initialised first, then the SMS binding info is loaded,
                    // then the main message control receives the mobile contacts from the contact
                    // panel.
                    m_ComOperation.ComMessageInfo.UserControl_MsgListView.Init(ShowPage.MessageList);
                    m_ComOperation.GetBindSMSInfo();
                    m_ComOperation.ComMessageMain.UserControl_MsgMain.SetContant(m_ComOperation.ComLinkmen.Linkmen.GetMobileContacts());
                }
            }
            else if (e.Group.Name.Equals("navBarGroupSoftPhone"))//软电话
            {
            }
            else if (e.Group.Name.Equals("navBarGroupFAX"))//传真
            {
                if (m_cullMenuType != menuType.FAX)
                {
                    barButtonItemModifyNick.Enabled = false;
                    this.CreateMenu("fax");
                    m_PublicOperation.SetTool(menuType.FAX);
                    m_ComOperation.ShowCom(ComType.Fax);
                }
            }
            else if (e.Group.Name.Equals("navBarGroupAPP"))//APP
            {
                // The APP branch only swaps the toolbar and the panel.
                if (m_cullMenuType != menuType.APP)
                {
                    m_PublicOperation.SetTool(menuType.APP);
                    m_ComOperation.ShowCom(ComType.APP);
                }
            }
        }
        /// <summary>
        /// 默认展开的菜单项
        /// </summary>
        private void Expanded(menuType muType)
        {
            // Expands the navigation group matching muType. SoftPhone, APP and any other value
            // match no case and change nothing.
            switch (muType)
            {
                case menuType.Instant:
                    {
                        this.navBarGroupInstant.Expanded = true;
                    }
                    break;
                case menuType.Address:
                    {
                        this.navBarGroupLinkMan.Expanded = true;
                    }
                    break;
                case menuType.Mail:
                    {
                        this.navBarGroupMail.Expanded = true;
                    }
                    break;

                case menuType.Message:
                    {
                        this.navBarGroupMessage.Expanded = true;
                    }
                    break;
                case menuType.Note:
                    {
                        this.navBarGroupNote.Expanded = true;
                    }
                    break;
                case menuType.Task:
                    {
                        this.navBarGroupTask.Expanded = true;
                    }
                    break;
                case menuType.FAX:
                    {
                        this.navBarGroupFAX.Expanded = true;
                    }
                    break;
            }
        }
        #endregion

        #region 实时通讯
        #region 树/弹出菜单事件
        /// <summary>
        /// The instant tree has root nodes at level 0, groups at level 1 and contacts at level 2.
        /// The root named "TreeNodeWork" holds work groups, which get a different set of menu items
        /// than the private groups.
        /// </summary>
        private void treeViewInstant_MouseUp(object sender, MouseEventArgs e)//右键菜单
        {
            if (e.Button == MouseButtons.Right)
            {
                // MouseUp gives client coordinates, so the location is used directly. A click on
                // empty space finds no node and shows no menu.
                TreeNode theNode = treeViewInstant.GetNodeAt(e.Location);
                
                if (theNode != null)
                {
                    // Selecting the clicked node first makes the menu handlers, which read
                    // SelectedNode in RenameTreeNodeName and DeleteGroup, act on the node that was
                    // clicked.
                    treeViewInstant.SelectedNode = theNode;
                    // Levels 0 and 1 get the group menu; level 2 gets the member menu. Deeper
                    // nodes get no menu.
                    if (theNode.Level == 0 || theNode.Level == 1)
                    {
                        // A private group may be renamed or deleted unless its text is "默认组". A
                        // private root allows only adding a group. Work roots and work groups show
                        // the conference item and disable all group edits.
                        if (theNode.Level == 1 && !theNode.Parent.Name.Equals("TreeNodeWork"))
                        {
                            this.PopuAddGroup.Enabled = true;
                            barButtonItemConference.Visibility = BarItemVisibility.Never;
                            if (theNode.Text != "默认组")
                            {
                                this.PopuModifGroupName.Enabled = true;
                                this.PopuDelGroup.Enabled = true;
                            }
                            else
                            {
                                this.PopuModifGroupName.Enabled = false;
                                this.PopuDelGroup.Enabled = false;
                            }
                        }
                        else if (theNode.Level == 0 && !theNode.Name.Equals("TreeNodeWork"))
                        {
                            barButtonItemConference.Visibility = BarItemVisibility.Never;
                            this.PopuAddGroup.Enabled = true;
                            this.PopuModifGroupName.Enabled = false;
                            this.PopuDelGroup.Enabled = false;
                        }
                        else
                        {
                            barButtonItemConference.Visibility = BarItemVisibility.Always;
                            this.PopuAddGroup.Enabled = false;
                            this.PopuModifGroupName.Enabled = false;
                            this.PopuDelGroup.Enabled = false;
                        }

                        popupMenuGroup.ShowPopup(Cursor.Position);
                    }
                    else if (theNode.Level == 2)
                    {
                        // A private contact can have its nickname changed or be deleted. A work
                        // contact can be forwarded, and mail, mobile and supervise depend on its
                        // AgentStatus entry.
                        if (!theNode.Parent.Parent.Name.Equals("TreeNodeWork"))
                        {
                            this.PopuModifNick.Enabled = true;
                            this.PopuDelFread.Enabled = true;
                            this.PopuForwardUser.Enabled = false;
                            popuSendEmail.Enabled = false;
                            popuMobile.Enabled = false;
                            popuSupervise.Visibility = BarItemVisibility.Never;
                            
                        }
                        else
                        {
                            this.PopuModifNick.Enabled = false;
                            this.PopuDelFread.Enabled = false;
                            this.PopuForwardUser.Enabled = true;
                            Agent myUser = Util.MyUser;
                            // The agent status is looked up by the node's JID. When it is not found,
                            // the mail and mobile items are disabled.
                            AgentStatus agent = (AgentStatus)Util.AgentAll[Util.CheckIsWebJid(theNode.Tag.ToString())];
                            // Supervise is shown only when the current user is a Monitor and the
                            // target agent is neither a Monitor nor unavailable. Otherwise, and
                            // when the user is not a Monitor or the agent is not found,
                            // popuSupervise keeps the visibility it had before.
                            if (myUser.Role == Role.Monitor)
                            {
                                if (agent != null)
                                {
                                    if (agent.Role == Role.Monitor || agent.PresenceType == agsXMPP.protocol.client.PresenceType.unavailable)
                                    {
                                        popuSupervise.Visibility = BarItemVisibility.Never;
                                    }
                                    else
                                    {

                                        popuSupervise.Visibility = BarItemVisibility.Always;
                                    }
                                }
                            }

                            // The address rides in the item's Tag. A null or empty address
                            // disables the item, and so does a missing agent.
                            if (agent != null && agent.Email != null && !agent.Email.Equals(""))
                            {
                                popuSendEmail.Enabled = true;
                                popuSendEmail.Tag = agent.Email;

                            }
                            else
                            {
                                popuSendEmail.Enabled = false;
                            }

                            if (agent != null && agent.Mobile != null && !agent.Mobile.Equals(""))
                            {
                                popuMobile.Enabled = true;
                                popuMobile.Tag = agent.Mobile;
                            }
                            else
                            {
                                popuMobile.Enabled = false;
                            }

                           
                        }
                        
                        // The member menu opens at the current cursor position, which is in screen
                        // coordinates.
                        popupMenuMember.ShowPopup(Cursor.Position); 
                    }
                }
            }
        }
        /// <summary>
        /// Adds a private group under root index 1. A name is taken only when the dialog returns
        /// Yes, and an empty name stops the method.
        /// </summary>
        private void PopuAddGroup_ItemClick(object sender, ItemClickEventArgs e)//添加组
        {
            string groupname = string.Empty;
            BRILETOR.UI.frm_AddGroup fg = new BRILETOR.UI.frm_AddGroup();
            if (fg.ShowDialog() == DialogResult.Yes)
                groupname = fg.GroupName;
            if (string.IsNullOrEmpty(groupname))
                return;
            // The duplicate check ignores case: if "Sales" exists, entering "sales" shows the
            // warning and adds nothing.
            foreach (TreeNode tni in treeViewInstant.Nodes[1].Nodes)
            {
                if (groupname.ToLower() == tni.Text.ToLower())
                {
                    MessageBox.Show("已存在相同的组！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Image index 17 is the group icon. AddTreeNode also sets m_currTreeOperate to Add and
            // opens the label editor.
            this.AddTreeNode(treeViewInstant, 1, groupname, 17);
            // The group is saved as the dialog named it: the label edit that follows saves a
            // changed name only.
            if (m_groups != null)
            {
                // A new group's m_groups key and display value are the same text. A later rename
                // changes only the value.
                m_groups[groupname] = groupname;
                m_RosterOperation.m_RosterManager.AsynchSavePrivateGroups(m_groups);
            }
        }

        private void treeViewInstant_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            AfterLabelEdit(treeViewInstant, e);
        }
        /// <summary>
        /// Only level-2 contacts whose root is not "TreeNodeWork" can be dragged, and DragOver and
        /// DragDrop accept only level-1 groups as contact targets.
        /// </summary>
        private void treeViewInstant_ItemDrag(object sender, ItemDragEventArgs e)
        {
            BeginDragDrop(sender, e, 2, "TreeNodeWork");
        }
        private void treeViewInstant_DragOver(object sender, DragEventArgs e)
        {
            TreeViewDragOver(treeViewInstant, sender, e, 1, "TreeNodeWork");
        }
        private void treeViewInstant_DragLeave(object sender, EventArgs e)
        {
            // m_MyOldNode must already reference a node here; leaving the tree clears the last
            // highlight.
            m_MyOldNode.BackColor = Color.White;
        }
        private void treeViewInstant_DragEnter(object sender, DragEventArgs e)
        {
            TreeViewDragEnter(sender, e, 2);
        }
        private void treeViewInstant_DragDrop(object sender, DragEventArgs e)
        {
            TreeViewDragDrop(treeViewInstant, sender, e, 1);
        }
        /// <summary>
        /// Contact and group renames share one path, and AfterLabelEdit tells them apart by the
        /// node's level.
        /// </summary>
        private void PopuModifNick_ItemClick(object sender, ItemClickEventArgs e)//更改节点名
        {
            RenameTreeNodeName(treeViewInstant);
        }
        private void PopuModifGroupName_ItemClick(object sender, ItemClickEventArgs e)//更改组节点名
        {
            RenameTreeNodeName(treeViewInstant);
        }
        #endregion

        #region TreeView编辑方法
        /// <summary>
        /// Prepares an in-place rename and sets m_currTreeOperate to Modify, which AfterLabelEdit
        /// passes to the duplicate check so that a failed rename never removes the node.
        /// </summary>
        private void RenameTreeNodeName(TreeView treeView)
        {
            m_currTreeOperate = TreeOperateType.Modify;
            TreeNode getNode = treeView.SelectedNode;
            // This check is on Name, while the popup menu checks the node's Text against "默认组".
            if (getNode == null || getNode.Name.Equals("默认组"))
                return;
            // Only nodes whose runtime type is exactly TreeNode can be edited; a subclass of
            // TreeNode is skipped.
            if (getNode.GetType() == typeof(TreeNode))
            {
                // In the contacts tree the count suffix is cut off before editing, so "Alice[3]"
                // becomes "Alice". The text must contain '[': without one, IndexOf returns -1 and
                // Substring throws.
                if (treeView.Name.Equals("treeViewLinkMen"))
                {
                    treeView.SelectedNode.Text = treeView.SelectedNode.Text.Substring(0,treeView.SelectedNode.Text.IndexOf("["));
                }
                else
                {
                    treeView.SelectedNode.Text = treeView.SelectedNode.Text;
                    // The group key is set to the current text, while it has no m_groups entry yet,
                    // so that AfterLabelEdit can use Name as the key for m_groups. This applies
                    // only to groups under root index 1.
                    if (getNode.Level == 1 && getNode.Parent.Index == 1 && (m_groups == null || !m_groups.ContainsKey(getNode.Name)))//权限组
                    {
                        treeView.SelectedNode.Name = treeView.SelectedNode.Text;
                    }
                }
                // TreeNode.BeginEdit throws unless LabelEdit is on, so the flag has to be set
                // first; AfterLabelEdit turns it off again.
                treeView.LabelEdit = true;
                getNode.BeginEdit();
            }
        }
        /// <summary>
        /// Name and Text both get the new name so that later lookups by Name under Nodes[level]
        /// find the node. The group is saved by the caller or by AfterLabelEdit, not here.
        /// </summary>
        private void AddTreeNode(TreeView tree, int level, string treeNodeName, int imageIdex)
        {
            m_currTreeOperate = TreeOperateType.Add;
            TreeNode tNode = new TreeNode();
            tNode.Name = treeNodeName;
            tNode.Text = treeNodeName;
            tNode.ImageIndex = imageIdex;
            tNode.SelectedImageIndex = imageIdex;
            // level is used as an index into the root nodes, so the new node goes under the
            // level-th root.
            tree.Nodes[level].Nodes.Add(tNode);
            // LabelEdit is enabled before BeginEdit for the same reason as in RenameTreeNodeName.
            tree.LabelEdit = true;
            tNode.BeginEdit();
            tree.SelectedNode = tNode;
        }
        /// <summary>
        /// Handles the end of an in-place edit. For a level-1 group it writes the new label into
        /// m_groups under the node's Name, saves the groups and moves every contact in that group
        /// to the new group name on the roster. For a level-2 contact it updates the roster
        /// nickname and keeps the parent group's Name.
        /// </summary>
        private void AfterLabelEdit(TreeView treeView, NodeLabelEditEventArgs e)
        {
            if (e.Node.Level == 1)//修改组名
            {
                // CheckTheNewName cancels the edit itself when it fails, so nothing further runs
                // on a rejected label.
                if (CheckTheNewName(e, treeView, 1, m_currTreeOperate))//没有重复性
                {
                    if (m_groups != null)
                    {
                        // The key stays the node's original Name: renaming "Sales" to "Team A"
                        // leaves the key "Sales" and stores the value "Team A".
                        if (!m_groups.ContainsKey(e.Node.Name))
                        {
                            m_groups.Add(e.Node.Name, e.Label);
                        }
                        else
                        {
                            m_groups[e.Node.Name] = e.Label;
                        }
                        m_RosterOperation.m_RosterManager.AsynchSavePrivateGroups(m_groups);
                    }
                    // The group is found by Name under root index 1, which is why
                    // RenameTreeNodeName keeps Name equal to the key. Each contact's JID comes
                    // from its Tag.
                    foreach (TreeNode tn in (treeView.Nodes[1].Nodes[e.Node.Name]).Nodes)
                    {
                        m_RosterOperation.m_RosterManager.UpdateRosterItem(new agsXMPP.Jid(tn.Tag.ToString()), tn.Text, e.Label);
                    }
                }

            }
            else if (e.Node.Level == 2)//修改联系人昵称
            {
                // Only a changed, non-blank nickname without ',' or ';' reaches the roster update.
                if (CheckTheNewName(e, treeView, 1, m_currTreeOperate))//没有重复性
                {
                    m_RosterOperation.m_RosterManager.UpdateRosterItem(new agsXMPP.Jid(e.Node.Tag.ToString()), e.Label, e.Node.Parent.Name);
                }
            }

            // Runs on every outcome, so the tree stays read-only until the next add or rename.
            treeView.LabelEdit = false;
        }
        /// <summary>
        /// Basic label rules. A null label, a label that is blank after Trim, or one containing ','
        /// or ';' cancels the edit and returns false. In those cases a node whose text is still
        /// empty is removed from under the level-th root.
        /// </summary>
        private bool CheckTheNewName(NodeLabelEditEventArgs e, TreeView treeView, int level)
        {
            // NodeLabelEditEventArgs.Label is null when the user cancels the edit.
            if (e.Label == null)
            {
                if (e.Node.Text.Length < 1)
                {
                    treeView.Nodes[level].Nodes[e.Node.Name].Remove();
                }
                e.CancelEdit = true;
                return false;
            }
            // For example, "   " trims to an empty string and is rejected the same way as a
            // cancelled edit.
            if (e.Label.Trim().Length < 1)
            {
                if (e.Node.Text.Length < 1)
                {
                    treeView.Nodes[level].Nodes[e.Node.Name].Remove();
                }
                e.CancelEdit = true;
                return false;
            }
            // A label such as "A,B" triggers the warning and is rejected.
            if (e.Label.Contains(",") || e.Label.Contains(";"))
            {
                MessageBox.Show("分组含有非法字符" + ',' + "或" + ';');
                if (e.Node.Text.Length < 1)
                {
                    treeView.Nodes[level].Nodes[e.Node.Name].Remove();
                }
                e.CancelEdit = true;
                return false;
            }
            // An unchanged label returns false without cancelling, so the text stays as it is and
            // nothing is saved.
            if (e.Label.Equals(e.Node.Text))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds the duplicate-group check to the basic rules, for level-1 nodes only. When m_groups
        /// has entries, the new label is compared case-sensitively with every stored display value.
        /// Otherwise it is compared case-insensitively with the text of the sibling groups under
        /// root index 1.
        /// </summary>
        private bool CheckTheNewName(NodeLabelEditEventArgs e, TreeView treeView, int level, TreeOperateType type)
        {
            if (CheckTheNewName(e, treeView, level) == false)
            {
                return false;
            }

            if (e.Node.Level == 1)
            {
                // With m_groups holding "Sales", the label "Sales" is rejected but "sales" passes,
                // because == compares exactly.
                if (m_groups != null && m_groups.Count > 0)
                {
                    foreach (string keyRoot in m_groups.Keys)
                    {
                        if (e.Label == m_groups[keyRoot].ToString())
                        {
                            MessageBox.Show("已经重在相同的组!");
                            // Only a group that was just added is discarded on a clash; a clashing
                            // rename keeps the old name because the edit is cancelled.
                            if (type == TreeOperateType.Add)
                                treeView.Nodes[1].Nodes[e.Node.Name].Remove();
                            e.CancelEdit = true;
                            return false;
                        }
                        Application.DoEvents();
                    }
                }
                else
                {
                    // isExit turns false when another group has the same text in any case. The
                    // edited node itself is skipped, so typing its own name in a different case is
                    // allowed.
                    bool isExit = true;
                    foreach (TreeNode tni in treeView.Nodes[1].Nodes)
                    {
                        if (e.Label.ToLower() == tni.Text.ToLower() && tni != e.Node)
                        {
                            isExit = false;
                        }
                    }
                    if (!isExit)
                    {
                        MessageBox.Show("已经存在相同的组!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (type == TreeOperateType.Add)
                            treeView.Nodes[1].Nodes[e.Node.Name].Remove();
                        e.CancelEdit = true;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes the selected group unless its Name is "默认组" or it still has nodes below it, then
        /// removes its m_groups entry and saves the groups.
        /// </summary>
        private void DeleteGroup(TreeView treeView)
        {
            TreeNode delNode = treeView.SelectedNode;
            if (delNode.Name == "默认组")
                return;
            // GetNodeCount(true) counts all descendants, so any contact left in the group blocks
            // the deletion.
            if (delNode.GetNodeCount(true) > 0)
            {
                MessageBox.Show("该组不为空，不能直接删除！");
                return;
            }
            if (m_groups != null && m_groups.ContainsKey(delNode.Name))
            {
                m_groups.Remove(delNode.Name);
            }
            delNode.Remove();
            // The save runs after the local removal and receives m_groups even when the key was
            // absent.
            m_RosterOperation.m_RosterManager.AsynchSavePrivateGroups(m_groups);

        }

        /// <summary>
        /// Removes a contact whose node Name equals the normalized sender JID. Only groups under
        /// root index 1 are searched, the search stops at the first group holding the key, and an
        /// unknown JID changes nothing.
        /// </summary>
        internal void RemoveTreeNode(agsXMPP.protocol.client.Presence pres, TreeView treeView)
        {
            TreeNode temp = null;
            foreach (TreeNode tni in treeView.Nodes[1].Nodes)
            {
                Application.DoEvents();
                // Util.CheckIsWebJid maps the raw JID to the form used as the node key, and the
                // same mapping is used when the node is taken out.
                if (tni.Nodes.ContainsKey(Util.CheckIsWebJid(pres.From.ToString())))
                {
                    temp = tni.Nodes[Util.CheckIsWebJid(pres.From.ToString())];
                    break;
                }
            }
            if (temp != null)
            {
                temp.Remove();
            }
        }
        /// <summary>
        /// Same search and removal as the Presence overload, keyed on the given JID.
        /// </summary>
        internal void RemoveTreeNode(Jid jid, TreeView treeView)
        {
            TreeNode temp = null;
            foreach (TreeNode tni in treeView.Nodes[1].Nodes)
            {
                Application.DoEvents();
                if (tni.Nodes.ContainsKey(Util.CheckIsWebJid(jid.ToString())))
                {
                    temp = tni.Nodes[Util.CheckIsWebJid(jid.ToString())];
                    break;
                }
            }
            if (temp != null)
            {
                temp.Remove();
            }
        }
        /// <summary>
        /// Starts a Move drag only for nodes at the given level whose root (Parent.Parent) is not
        /// named nodeName, so work contacts are never dragged.
        /// </summary>
        private void BeginDragDrop(object sender, ItemDragEventArgs e, int level, string nodeName)
        {
            if (((TreeNode)e.Item).Level == level && !((TreeNode)e.Item).Parent.Parent.Name.Equals(nodeName))
            {
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }
        /// <summary>
        /// Highlights a possible drop target. Group targets must be at the given level, must not be
        /// the dragged contact's current group or lie under nodeName. File targets must be
        /// contacts. The earlier highlight is cleared through m_MyOldNode.
        /// </summary>
        private void TreeViewDragOver(TreeView treeView, object sender, DragEventArgs e, int level, string nodeName)
        {
            TreeView tv = (TreeView)sender;
            // DragEventArgs X and Y are screen coordinates and must be converted to client
            // coordinates before the hit test.
            TreeNode move2 = tv.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));
            if (e.Data.GetData(typeof(TreeNode)) != null)//拖放联系人
            {
                // The Parent check keeps the dragged contact's current group from being
                // highlighted, and since only level-1 nodes qualify, move2.Parent always exists
                // here.
                if (move2 != null && move2 != m_MyOldNode.Parent && move2.Level == level && !move2.Parent.Name.Equals(nodeName))
                {
                    m_MyOldNode.BackColor = Color.White;
                    move2.BackColor = Color.YellowGreen;
                    m_MyOldNode = move2;
                }
            }
            else if ((e.Data.GetData(DataFormats.FileDrop) != null))//传文件
            {
                // Files can target only contacts, and they are highlighted in a different color
                // than group targets.
                if (move2 != null && move2.Level == 2)
                {
                    m_MyOldNode.BackColor = Color.White;
                    move2.BackColor = Color.Chartreuse;
                    m_MyOldNode = move2;
                }
            }
        }
        /// <summary>
        /// Sets the drop effect: Move for a dragged TreeNode or a file list, and None for any other
        /// data, which makes the tree refuse the drop.
        /// </summary>
        private void TreeViewDragEnter(object sender, DragEventArgs e, int level)//拖放进入节点
        {
            object streeNode = e.Data.GetData(typeof(TreeNode));
            if (streeNode != null)
            {
                e.Effect = DragDropEffects.Move;
                TreeView twInstant = (TreeView)sender;
                TreeNode enterNode = twInstant.GetNodeAt(twInstant.PointToClient(new Point(e.X, e.Y)));
                // m_MyOldNode changes only when the entry point is at the target level; otherwise
                // it keeps the node it held before.
                if (enterNode != null && enterNode.Level == level)
                {
                    enterNode.BackColor = Color.YellowGreen;//显示第一个拖拉节点
                    m_MyOldNode = enterNode;
                }
            }
            else if (e.Data.GetData(DataFormats.FileDrop) != null)
            {
                e.Effect = DragDropEffects.Move;
                TreeView twInstant = (TreeView)sender;
                TreeNode enterNode = twInstant.GetNodeAt(twInstant.PointToClient(new Point(e.X, e.Y)));
                if (enterNode != null && enterNode.Level == 2)
                {
                    enterNode.BackColor = Color.Chartreuse;//显示第一个拖拉节点
                    m_MyOldNode = enterNode;
                }
            }
            else
            {
                // With None set, the tree shows no drop cursor and DragDrop is not raised for this
                // data.
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// Completes a drop. A contact dropped on another group is moved in the tree and then on
        /// the server by a roster set IQ. Files dropped on an online contact open a chat window and
        /// start one transfer per file. Either way the target is expanded and the highlight
        /// cleared.
        /// </summary>
        private void TreeViewDragDrop(TreeView treeView, object sender, DragEventArgs e, int leve)
        {
            TreeView treeViewInstant = (TreeView)sender;
            TreeNode movenode = treeViewInstant.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));
            if (e.Data.GetData(typeof(TreeNode)) != null)
            {
                TreeNode moving = (TreeNode)e.Data.GetData(typeof(TreeNode));
                // The target must be a group at the given level, must differ by text from the
                // contact's current group and must not sit under a root named "TreeLB".
                if (movenode != null && movenode.Level == leve && !moving.Parent.Text.Equals(movenode.Text) && !movenode.Parent.Name.Equals("TreeLB"))
                {
                    // The tree is changed before the server answers. OnDragDropResult only shows a
                    // message on error, and the node stays in its new group.
                    moving.Remove();
                    movenode.Nodes.Add(moving);
                    movenode.BackColor = Color.White;
                    treeViewInstant.SelectedNode = movenode;

                    // The IQ carries one item: the JID from the node's Name, the nickname from its
                    // Text, subscription both and the target group's text as the only group.
                    RosterIq rosterIq = new RosterIq();
                    rosterIq.Type = agsXMPP.protocol.client.IqType.set;
                    rosterIq.To = new Jid(AgsConnection.CurrentAgsConnection.Server);
                    RosterItem rosterItem = new RosterItem();
                    rosterItem.Jid = new Jid(moving.Name);
                    rosterItem.Name = moving.Text;
                    rosterItem.Subscription = SubscriptionType.both;
                    rosterItem.AddGroup(movenode.Text);
                    rosterIq.Query.AddChild(rosterItem);

                    // The reply is routed to OnDragDropResult through the IQ grabber, and no state
                    // object is passed.
                    AgsConnection.CurrentAgsConnection.SendIQGrabber(rosterIq, new IqCB(OnDragDropResult), null);

                }
            }
            else if (e.Data.GetData(DataFormats.FileDrop) != null && movenode != null && movenode.Level == 2)
            {
                string userNickname = movenode.Text;
                Jid incomingUser = new Jid(movenode.Tag.ToString());
                // Sending is allowed only when Util.GetUserStatus reports the normalized JID as
                // online; otherwise a message is shown and nothing is sent.
                if (Util.GetUserStatus(Util.CheckIsWebJid(incomingUser.ToString())))
                {
                    m_ComOperation.ComDisplayInstant.UcDisPlayInstant.add_ChatToolForm(userNickname, incomingUser);
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    foreach (string path in files)
                    {
                        // Directories are skipped: dropping "a.txt" together with a folder "docs"
                        // starts only the a.txt transfer.
                        if (!Directory.Exists(path))
                        {
                            m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.StartFileTransfer(incomingUser, userNickname, path);
                            Util.AddVAFRuser(incomingUser.ToString());
                        }
                    }
                }
                else
                {
                    MessageBox.Show("对方不在线,您不能发送文件");
                }
            }
            // Expanding the target shows the contact that was just moved into it.
            if (movenode != null)
                movenode.ExpandAll();
            // m_MyOldNode holds the last highlighted target, or the node it starts with.
            m_MyOldNode.BackColor = Color.White;
        }
        /// <summary>
        /// A result reply needs no action. An error shows a message, and other IQ types are
        /// ignored.
        /// </summary>
        private void OnDragDropResult(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            if (iq.Type == agsXMPP.protocol.client.IqType.result)
            {
            }
            else if (iq.Type == agsXMPP.protocol.client.IqType.error)
            {
                MessageBox.Show("更换组失败");
            }
        }
        #endregion

        #region 邮件方法
        /// <summary>
        /// Refreshes the mail folder labels and the status bar from the local db4o store. Called
        /// from another thread, it re-queues itself on the UI thread with BeginInvoke and returns
        /// at once; the update then runs on the UI thread.
        /// </summary>
        internal void InintEmailWindow(object o)
        {
            // BeginInvoke passes o back in, so the queued call takes the else branch on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new WaitCallback(InintEmailWindow), new object[] { o });
            }
            else
            {
                List<Email> mailList = new List<Email>();
                Db4objects.Db4o.Query.IQuery queryMail = FaqLocalDBHelper.Email.Query;
                // Keeps only stored Email objects whose _mailId field is not empty.
                queryMail.Descend("_mailId").Constrain("").Not();
                Db4objects.Db4o.IObjectSet mailOs = FaqLocalDBHelper.Email.RetrieveObject<Email>(queryMail);
                foreach (Email email in mailOs)
                {
                    System.Windows.Forms.Application.DoEvents();
                    mailList.Add(email);
                }
                // The counts are recomputed on every call, with one pass over mailList per
                // GetMailNum call.
                this.treeViewMail.Nodes["NodeInside"].Nodes["NodeMailInBox"].Text = "收件箱[" + GetMailNum(mailList, EmailBoxType.Inbox) + "]";
                this.treeViewMail.Nodes["NodeInside"].Nodes["NodeInsideMailUnsettedBox"].Text = "已删除邮件[" + GetMailNum(mailList, EmailBoxType.Removed) + "]";
                this.treeViewMail.Nodes["NodeSendBox"].Text = "已发送邮件[" + GetMailNum(mailList, EmailBoxType.Submitted) + "]";
                this.treeViewMail.Nodes["NodeGarbageBox"].Text = "垃圾邮件[" + GetMailNum(mailList, EmailBoxType.Unapproved) + "]";
                this.treeViewMail.Nodes["NodeDraftBox"].Text = "草稿箱[" + GetMailNum(mailList, EmailBoxType.Saved) + "]";
                // The undisposed count includes every mail not marked Disposed, so it can exceed
                // the inbox count.
                m_PublicOperation.SetStatus("待处理邮件：" + GetMailNum(mailList, EmailBoxType.Undisposed), "已处理邮件：" + GetMailNum(mailList, EmailBoxType.Disposed), "收件箱：" + GetMailNum(mailList, EmailBoxType.Inbox));
            }
        }
        #endregion

        #region 留言方法
        /// <summary>
        /// 初始化留言窗口
        /// </summary>
        internal void InintNoteWindow()
        {
            // The audio and video counters are always written as 0, and only the outer text label
            // uses currLeaveWordNum. The status bar is reset to zero counts whatever
            // currLeaveWordNum holds.
            this.treeViewNote.Nodes["NodeInner"].Nodes["NodeInnerAudio"].Text = "语音留言[" + 0 + "]";
            this.treeViewNote.Nodes["NodeInner"].Nodes["NodeInnerVideo"].Text = "视频留言[" + 0 + "]";
            this.treeViewNote.Nodes["NodeOuter"].Nodes["NodeOuterText"].Text = "文字留言[" + this.currLeaveWordNum + "]";
            this.treeViewNote.Nodes["NodeOuter"].Nodes["NodeOuterAudio"].Text = "语音留言[" + 0 + "]";
            this.treeViewNote.Nodes["NodeOuter"].Nodes["NodeOuterVideo"].Text = "视频留言[" + 0 + "]";
            m_PublicOperation.SetStatus("留言总数：" + 0 + " 条", "客户文字留言：" + 0 + " 条", ""); 
           
        }

        /// <summary>
        /// Stores num so that a later InintNoteWindow shows the same text count. With num = 3 the
        /// label reads "文字留言[3]", and the total and the customer text count both show 3.
        /// </summary>
        internal void SetOffMsgNum(int num)
        {
            this.currLeaveWordNum = num;
            this.treeViewNote.Nodes["NodeOuter"].Nodes["NodeOuterText"].Text = "文字留言[" + num.ToString() + "]";
            m_PublicOperation.SetStatus("留言总数：" + num.ToString() + " 条", "客户文字留言：" + num.ToString() + "条", "");
        }
        #endregion

        /// <summary>
        /// Counts the mails matching boxType and returns the count as a string. An Inbox, Disposed,
        /// Removed, Saved or Submitted request matches only mails of that same type.
        /// </summary>
        private string GetMailNum(List<Email> mailList, EmailBoxType boxType)
        {
            return mailList.FindAll(delegate(Email email)
            {
                // Undisposed counts every mail not marked Disposed. For the types Inbox, Disposed
                // and Removed this gives "2", while Disposed gives "1" and Inbox gives "1".
                if (boxType == EmailBoxType.Undisposed && email.MailBoxType != EmailBoxType.Disposed)
                {
                    return true;
                }
                else if (boxType == EmailBoxType.Unapproved && email.MailBoxType == EmailBoxType.Undisposed)
                {
                    return true;
                }
                else if (boxType == EmailBoxType.Inbox && email.MailBoxType == EmailBoxType.Inbox)
                {
                    return true;
                }
                else if (boxType == EmailBoxType.Disposed && email.MailBoxType == EmailBoxType.Disposed)
                {
                    return true;
                }
                else if (boxType == EmailBoxType.Removed && email.MailBoxType == EmailBoxType.Removed)
                {
                    return true;
                }
                else if (boxType == EmailBoxType.Saved && email.MailBoxType == EmailBoxType.Saved)
                {
                    return true;
                }
                else if (boxType == EmailBoxType.Submitted && email.MailBoxType == EmailBoxType.Submitted)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }).Count.ToString();
        }
        #endregion
    }
}
