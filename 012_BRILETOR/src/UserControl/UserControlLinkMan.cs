/*
 * Shows the contacts of one IM type as a two-level tree: group nodes at the root and contact nodes
 * under them, each keyed by bare JID and tagged with its PresenceType. SetValue fills the tree
 * from Friend records, ChangStatus updates icons, tooltips and tags as presences arrive, and
 * GetNickName, GetPresence and FindFriend read them back. The right-click menus call IMOperation
 * to add, rename, move or delete contacts and groups, then update the tree and ToolBox.GroupList
 * to match. The constructor must run InitializeComponent before popFriend_BeforePopup, which
 * creates group roots and the move submenu from ToolBox.GroupList. OnAddContact may be raised off
 * the UI thread, so its handler marshals itself back through BeginInvoke.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Collections.Generic;
using agsXMPP.protocol.extensions.featureneg;
using DevExpress.XtraTab;
using IxdaVia;
using agsXMPP.protocol.x.data;
using agsXMPP.Xml.Dom;
using BRILETOR.Model;
using agsXMPP.protocol.client;


namespace BRILETOR.UserControl
{
    public partial class UserControlLinkMan : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// 在好友列表双击(联系人节点下)时触发
        /// </summary>
        /// <param name="userJid">好友JID</param>
        /// <param name="nickName">昵称名</param>
        /// <param name="imtype">Im类型</param> 
        /// <param name="statuType">状态</param> 
        public delegate void InstantHandler(agsXMPP.Jid userJid,string nickName,IMtype imtype,agsXMPP.protocol.client.PresenceType statuType);
        /// <summary>
        /// Raised only for contact nodes (level 1), by a double-click or the instant-message menu
        /// item; if nobody subscribes, nothing happens.
        /// </summary>
        public event InstantHandler onInstantHandlerEvent;

        private BRILETOR.Operation.IMOperation m_IMOperation;
        /// <summary>
        /// Fixed at construction; it filters friends, groups and add-contact events and picks the
        /// icon set.
        /// </summary>
        private IMtype _imType;

        public IMtype ImType{get{return _imType;}}

      

        /// <summary>
        /// Calling popFriend_BeforePopup with null arguments builds the group roots and move items
        /// before any menu is opened; it needs barMoveGroup and treeGroup from InitializeComponent.
        /// </summary>
        public UserControlLinkMan(IMtype imtype,BRILETOR.Operation.IMOperation imOperation)
        {
            InitializeComponent();
            this._imType = imtype;
            this.m_IMOperation = imOperation;
            popFriend_BeforePopup(null, null);

            m_IMOperation.OnAddContact += new BRILETOR.Operation.IMOperation.onAddContact(m_IMOperation_OnAddContact);
        }


        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="pres"></param>
        internal void ChangStatus(agsXMPP.protocol.client.Presence pres)
        {
            // Records whether any group held a node for the sender, which decides how IMPresence
            // is updated below.
            bool state = false;
          
            foreach (TreeNode groups in  treeGroup.Nodes)
            {
                // Keys are bare JIDs, so every resource of the same contact updates the same node;
                // ContainsKey searches only the direct children of each group.
                if (groups.Nodes.ContainsKey(pres.From.Bare))
                {
                    TreeNode tn=groups.Nodes[pres.From.Bare];
                    // The icon depends on IM type and presence; for example a QQ contact whose
                    // Show is away gets index 6.
                    tn.ImageIndex = GetImageIndex(this._imType, pres);
                    tn.ToolTipText = pres.Status + "\r\n[<" + ToolBox.CheckReplaceJid(pres.From.User) + ">]";
                    // The stored type is what findJidPresenceType and treeGroup_DoubleClick read
                    // back later.
                    tn.Tag = pres.Type;
                    tn.SelectedImageIndex = GetImageIndex(this._imType, pres);
                    state = true;
                    break;
                }           
            }

            // A presence for a contact not in the tree is kept in IMPresence, added only when
            // Contains reports it absent; once a presence was applied to a node, a matching entry
            // is removed from that list.
            if (!state)
            {
                 if(!AgsConnection.CurrentAgsConnection.IMPresence.Contains(pres))
                 {
                        AgsConnection.CurrentAgsConnection.IMPresence.Add(pres);
                 }
            }
            //移除此状态在集合AgsConnection.CurrentAgsConnection.IMPresence中
            else
            {
                    if (AgsConnection.CurrentAgsConnection.IMPresence.Contains(pres))
                    {
                        AgsConnection.CurrentAgsConnection.IMPresence.Remove(pres);
                    }
            }
        }


        /// <summary>
        /// 获取昵称
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        internal string GetNickName(agsXMPP.Jid jid)
        {
            // The JID's user part, passed through CheckReplaceJid, is the fallback; the text of
            // the first node keyed by the bare JID replaces it.
            string nickName = ToolBox.CheckReplaceJid(jid.User);
            foreach (TreeNode groups in treeGroup.Nodes)
            {
                // The string indexer of TreeNodeCollection returns null when no child has that
                // key.
                if ( groups.Nodes[jid.Bare]!= null)
                {
                    nickName = groups.Nodes[jid.Bare].Text;
                    break;
                }
            }
            return nickName;
        }

        /// <summary>
        /// 获取Presence类型
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        internal agsXMPP.protocol.client.PresenceType GetPresence(agsXMPP.Jid jid)
        {
            // With no group nodes in the tree, every JID is reported as unavailable without
            // searching the tree.
            if (treeGroup.Nodes.Count > 0)
            {
                string str = jid.Bare;
                // The lookup uses the bare JID, the same key SetValue gives contact nodes.
                return this.findJidPresenceType(str);
            }
            return agsXMPP.protocol.client.PresenceType.unavailable;
        }

        private agsXMPP.protocol.client.PresenceType findJidPresenceType(string jid)
        {
            agsXMPP.protocol.client.PresenceType result;
            foreach (TreeNode node in this.treeGroup.Nodes)
            {
                // The first group holding the JID with a non-null Tag decides the result; a JID
                // found nowhere yields unavailable.
                if (node.Nodes[jid] != null && node.Nodes[jid].Tag != null)
                {
                    result = (agsXMPP.protocol.client.PresenceType)node.Nodes[jid].Tag;
                    return result;
                }
            }
            result = agsXMPP.protocol.client.PresenceType.unavailable;
            return result;
        }

        /// <summary>
        /// 显示列表
        /// </summary>
        /// <param name="friends">friends列表</param>
        internal void SetValue(Dictionary<string, Friend> friends)
        {
            // Each friend goes through the single-friend overload, which drops friends of other IM
            // types, so a mixed dictionary can be passed.
            foreach (Friend fd in friends.Values)
            {
               
               this.SetValue(fd);
            }
        }

        internal void SetValue(Friend fd)
        {
            // Friends whose IM type differs from this control's are ignored.
            if (fd.ImType == _imType)
            {
                string friendGroup = fd.Group;
                TreeNode node = new TreeNode();
                string nickName = fd.NickName;
                // New contacts start with the offline icon of their type (QQ gives 7) and an
                // unavailable tag until ChangStatus updates them.
                int imageIndex = GetImageIndex(fd.ImType);
                node.Name = fd.Jid.Bare;
                // A null or empty nickname falls back to the JID user part.
                node.Text = (nickName != null && nickName != String.Empty) ? nickName : fd.Jid.User;
                node.ImageIndex = node.SelectedImageIndex = imageIndex;
                node.Tag = PresenceType.unavailable;

                // A friend without a group goes under the first root, which must exist; the
                // designer creates the default group there.
                if (friendGroup == null || friendGroup.Equals(""))
                    treeGroup.Nodes[0].Nodes.Add(node);
                else
                {
                    // A group named 默认组 falls back to the default root keyed defultgroup;
                    // TreeNodeCollection key lookups ignore case, so the designer key DefultGroup
                    // matches.
                    TreeNode groupnode = treeGroup.Nodes[fd.Group];
                    if (groupnode == null && fd.Group == "默认组")
                    {
                        groupnode = treeGroup.Nodes["defultgroup"];
                    }
                    if (groupnode != null)
                    {
                        // A contact already under this group is not added twice.
                        if (!groupnode.Nodes.ContainsKey(node.Name))
                        {
                            groupnode.Nodes.Add(node);
                        }
                    }
                    else
                    {
                        if (!treeGroup.Nodes.ContainsKey(node.Name))
                        {
                            // A group not yet in the tree gets a new root whose key and text are
                            // the group name, holding the contact as its first child.
                            TreeNode gn = new TreeNode();
                            gn.Name = fd.Group;
                            gn.Text = fd.Group;
                            gn.ImageIndex = 0;
                            gn.SelectedImageIndex = 0;
                            gn.Nodes.Add(node);
                            treeGroup.Nodes.Add(gn);
                        }
                    }
                }
            }           
        }


        /// <summary>
        /// Offline icon per IM type; any other type gives -1.
        /// </summary>
        private int GetImageIndex(IMtype imType)
        {
            switch (imType)
            {
                case IMtype.api:
                            return 2;
                case IMtype.QQ:
                            return 7;
                case IMtype.fetion:
                            return 10;
                default:
                            return -1;
            }
        }
        /// <summary>
        /// An unavailable presence gives the type's offline icon; otherwise Show picks one. Only
        /// api separates dnd (3) from away and xa (4); QQ and fetion share one busy icon. Example:
        /// fetion, available, Show chat gives 8. Show values not listed leave -1.
        /// </summary>
        private int GetImageIndex(IMtype imType, agsXMPP.protocol.client.Presence pres)
        {
            int imageIndex = -1;
            switch (imType)
            {
                case IMtype.api:
                    if (pres.Type == agsXMPP.protocol.client.PresenceType.unavailable)
                    {
                        imageIndex = 2;
                    }
                    else
                    {
                        switch (pres.Show)
                        {
                            case agsXMPP.protocol.client.ShowType.NONE:
                            case agsXMPP.protocol.client.ShowType.chat:
                                imageIndex = 1;
                                break;
                            case agsXMPP.protocol.client.ShowType.away:
                            case agsXMPP.protocol.client.ShowType.xa:
                                imageIndex = 4;
                                break;
                            case agsXMPP.protocol.client.ShowType.dnd:
                                imageIndex = 3;
                                break;
                        }
                    }
                    break;
                case IMtype.QQ:
                    if (pres.Type== agsXMPP.protocol.client.PresenceType.unavailable)
                    {
                        imageIndex = 7;
                    }
                    else
                    {
                        switch (pres.Show)
                        {
                            case agsXMPP.protocol.client.ShowType.NONE:
                            case agsXMPP.protocol.client.ShowType.chat:
                                imageIndex = 5;
                                break;
                            case agsXMPP.protocol.client.ShowType.away:
                            case agsXMPP.protocol.client.ShowType.dnd:
                            case agsXMPP.protocol.client.ShowType.xa:
                                imageIndex = 6;
                                break;
                        }
                    }
                    break;
                case IMtype.fetion:
                    if (pres.Type == agsXMPP.protocol.client.PresenceType.unavailable)
                    {
                        imageIndex = 10;
                    }
                    else
                    {
                        switch (pres.Show)
                        {
                            case agsXMPP.protocol.client.ShowType.NONE:
                            case agsXMPP.protocol.client.ShowType.chat:
                                imageIndex = 8;
                                break;
                            case agsXMPP.protocol.client.ShowType.away:
                            case agsXMPP.protocol.client.ShowType.dnd:
                            case agsXMPP.protocol.client.ShowType.xa:
                                imageIndex = 9;
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
            return imageIndex;
        }


        /// <summary>
        /// The JID is rebuilt from the node key, the nickname from its text through
        /// CheckReplaceJid, and a null tag counts as unavailable.
        /// </summary>
        private void treeGroup_DoubleClick(object sender, EventArgs e)
        {
            TreeNode node = this.treeGroup.SelectedNode;
            if (node!=null&&node.Level == 1)
            {
                if (onInstantHandlerEvent != null)
                {
                    onInstantHandlerEvent(new agsXMPP.Jid(node.Name), ToolBox.CheckReplaceJid(node.Text),
                        this._imType, node.Tag==null?agsXMPP.protocol.client.PresenceType.unavailable:(agsXMPP.protocol.client.PresenceType)node.Tag);
                }
            }
        }


        /// <summary>
        /// The node under the cursor is selected before any menu opens, so the menu handlers act on
        /// it; right-clicking empty space selects nothing and shows no menu.
        /// </summary>
        private void treeGroup_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = treeGroup.GetNodeAt(e.X, e.Y);
                treeGroup.SelectedNode=node;
                //鼠标点击位置有节点
                if (treeGroup.SelectedNode != null)
                {
                    //0表示是Group节点 1 表示是联系人节点
                    if (treeGroup.SelectedNode.Level == 0)
                    {
                        // The other menu is hidden first so only one popup is open; level 0 gets
                        // the group menu, deeper levels the contact menu.
                        popFriend.HidePopup();
                        this.popGroup.ShowPopup(Cursor.Position);
                    }
                    else
                    {
                        popGroup.HidePopup();
                        popFriend.ShowPopup(Cursor.Position);
                    }
                }
            }
        }

        /// <summary>
        /// 弹出右键菜单之前加载分组列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popFriend_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //清空之前添加项
            this.barMoveGroup.Reset();
            // Walks ToolBox.GroupList and keeps only groups of this IM type; the pass also adds
            // roots for groups missing from the tree.
            IEnumerator items = ToolBox.GroupList.GetEnumerator();

            #region 加载移动到位置
            while (items.MoveNext())
            {
                Group gp = items.Current as Group;
                if (gp.ImTypt == this._imType)
                {
                    DevExpress.XtraBars.BarButtonItem bitem = new DevExpress.XtraBars.BarButtonItem();
                    bitem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    // The tag holds the IM type name; bitem_ItemClick reads the caption, not the
                    // tag, as its target group.
                    bitem.Tag = gp.ImTypt.ToString();
                    bitem.Caption = gp.GroupName;
                    bitem.ImageIndex = 0;
                    bitem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bitem_ItemClick);
                    // Items are matched by caption, so a group name listed twice in GroupList
                    // yields one menu entry.
                    if (!hasSameMoveItem(gp.GroupName))
                    {
                        this.barMoveGroup.AddItem(bitem);
                    }
                    // Roots are matched by text, so the default root, whose text is 默认组, matches a
                    // GroupList entry of that name even though its key differs.
                    if (!hasSameNode(gp.GroupName))
                    {
                        this.treeGroup.Nodes.Add(gp.GroupName,gp.GroupName,0,0);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Linear scan of the submenu links by caption.
        /// </summary>
        private bool hasSameMoveItem(string str)
        {
            for(int i=0;i<barMoveGroup.ItemLinks.Count;i++)
            {
                if (barMoveGroup.ItemLinks[i].Caption == str)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares root text rather than key, unlike the key lookups used elsewhere.
        /// </summary>
        private bool hasSameNode(string str)
        {
            for (int i = 0; i < treeGroup.Nodes.Count; i++)
            {
                if (treeGroup.Nodes[i].Text == str)
                   return  true;
            }
            return false;
        }

        /// <summary>
        /// Reuses the double-click path, so the menu item behaves like double-clicking the selected
        /// contact.
        /// </summary>
        private void barButtonItemInstant_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            treeGroup_DoubleClick(sender, e);
        }


        /// <summary>
        ///是否存在好友列表中，以免重复添加
        /// </summary>
        /// <param name="friend"></param>
        internal bool FindFriend(agsXMPP.Jid friend)
        {
            // Searches the direct children of every group by bare JID key, so callers can skip
            // contacts already shown.
            foreach (TreeNode node in this.treeGroup.Nodes)
            {
                if (node.Nodes.ContainsKey(friend.Bare.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 添加好友
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barAddFriend_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This item sits on the group menu, so the selected group's text is passed to
            // OpenFriend.
            TreeNode sNode = treeGroup.SelectedNode;
            if (sNode != null)
            {
                this.m_IMOperation.OpenFriend(sNode.Text, _imType, null);
            }            
        }

        /// <summary>
        /// Handles contacts added through IMOperation; events for another IM type are dropped after
        /// the thread check.
        /// </summary>
        private void m_IMOperation_OnAddContact(string friend,string NickName, string groupName, IMtype imtype)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread the handler reposts itself with the same four arguments and
                // returns, so the tree is only touched on its own thread.
                this.BeginInvoke(new BRILETOR.Operation.IMOperation.onAddContact(m_IMOperation_OnAddContact), new object[4] { friend, NickName, groupName, imtype });
                return;
            }

            if (imtype != this._imType)
            {
                return;
            }

            // Same default-group fallback as SetValue; if no group node is found the contact is
            // not shown.
            TreeNode sNode = treeGroup.Nodes[groupName];
            if (sNode == null && groupName == "默认组")
            {
                sNode = treeGroup.Nodes["defultgroup"];
            }
            int imageIndex = GetImageIndex(imtype);
            agsXMPP.Jid jid = new agsXMPP.Jid(friend.Replace("@", "\\40") + "@" + imtype.ToString() + "." + IxdaVia.AgsConnection.CurrentAgsConnection.Server);
            // The lowercased JID string is both the duplicate check and the new node key.
            if (sNode != null&& sNode.Nodes[jid.ToString().ToLower()]==null)
            {
                sNode.Nodes.Add(jid.ToString().ToLower(), NickName, imageIndex, imageIndex);
            }
        }
        /// <summary>
        /// 删除好友
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            if (DialogResult.Yes == MessageBox.Show("你确定要删除好友[" + treeGroup.SelectedNode.Text + "]吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                agsXMPP.Jid ji = new agsXMPP.Jid(treeGroup.SelectedNode.Name);

                // Parent text and node name are read before the node is removed, which is why
                // Remove comes last.
                m_IMOperation.RemoveFromGroup(ji,treeGroup.SelectedNode.Parent.Text,_imType);
                m_IMOperation.DeleteFriend(ji, _imType);                
                treeGroup.SelectedNode.Remove();
            }
        }
        /// <summary>
        /// 修改好友昵称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barChangeName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Label editing is enabled only for this edit; treeGroup_AfterLabelEdit turns it off
            // again.
            treeGroup.LabelEdit = true;
            treeGroup.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// The selected node's level chooses between a group rename and a contact rename; e.Label
        /// is null when the edit is cancelled.
        /// </summary>
        private void treeGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            this.treeGroup.LabelEdit = false;
            if (this.treeGroup.SelectedNode.Level == 0)//改名字
            {
                 // A cancelled edit keeps the old name, so the GroupList entry removed when
                 // editing began is added back under it.
                 string GroupName = (e.Label == null) ? e.Node.Text : e.Label;
                //添加一个新组
                ToolBox.GroupList.Add(new Group(GroupName, _imType));
                foreach (TreeNode node in treeGroup.SelectedNode.Nodes)
                {
                    // e.Node.Text still holds the old name here, so each contact moves from the
                    // old group to the new; the node is renamed only after the loop.
                    m_IMOperation.MoveGroup(new agsXMPP.Jid(node.Name), node.Text, e.Node.Text, GroupName, this._imType);
                }
                e.Node.Text = GroupName;
                // The key is updated too, so later lookups by group name find the renamed node.
                e.Node.Name = GroupName;
            }
            else//改备注
            {
                string groupName=e.Node.Parent.Text;
                // Contacts in the default group are renamed with a null group name.
                if (e.Node.Parent.Name.ToLower() == "defultgroup")//默认组
                {
                    groupName = null;
                }

                m_IMOperation.ChangName(new agsXMPP.Jid(treeGroup.SelectedNode.Name), this._imType, e.Label, groupName);                
            }
        }

        //查看联系人vcard
        private void barVcard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The tooltip built in ChangStatus, status plus user part, is passed along with the
            // JID.
            m_IMOperation.OpenVcard(new agsXMPP.Jid(treeGroup.SelectedNode.Name), _imType, treeGroup.SelectedNode.ToolTipText);
        }

        /// <summary>
        /// 添加新组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barAddGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty result means no group was entered, so nothing is added.
            string groupName = m_IMOperation.GetAddGroup();
            if (!groupName.Equals(string.Empty))
            {
                this.AddNewGroup(groupName);                
            }            
        }

        private void AddNewGroup(string groupName)
        {
            // Key and text are both the group name, so Nodes[name] lookups in SetValue and
            // bitem_ItemClick find it.
            treeGroup.Nodes.Add(groupName, groupName, 0, 0);
            ToolBox.GroupList.Add(new Group(groupName, _imType));
        }
        /// <summary>
        /// 修改组名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barChangGroupName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.treeGroup.LabelEdit = true;
            TreeNode node = treeGroup.SelectedNode;
            if (node != null)
            {
                // The default group cannot be renamed; the key comparison is lowercased.
                if (treeGroup.SelectedNode.Name.ToLower() != "defultgroup")//默认组
                {
                    node.BeginEdit();
                    // The GroupList entry for the current name is dropped as editing starts;
                    // treeGroup_AfterLabelEdit adds the entry for the final name.
                    this.RemoveGroup(node);
                }
            }          
        }

        private void bitem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeNode node = treeGroup.SelectedNode;
            if (node != null)
            {
                // The contact is moved through IMOperation first, from its parent's text to the
                // clicked caption.
                m_IMOperation.MoveGroup(new agsXMPP.Jid(node.Name), node.Text, node.Parent.Text, e.Item.Caption, this._imType);

                // The local node moves only if a root is keyed by the caption.
                TreeNode nodet = this.treeGroup.Nodes[e.Item.Caption];
                if (nodet != null)
                {
                    // The node is detached first because a TreeNode can belong to only one parent
                    // collection.
                    treeGroup.SelectedNode.Remove();
                    nodet.Nodes.Add(node);
                    treeGroup.ExpandAll();
                }
            }
        }

        private void barDeletGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeNode node = treeGroup.SelectedNode;
            if (node != null)
            {
                // The default group cannot be deleted.
                if (treeGroup.SelectedNode.Name.ToLower() != "defultgroup")//默认组
                {
                    // GetNodeCount(true) counts all descendants, so a group with any contact is
                    // kept and a warning shown.
                    if (node.GetNodeCount(true) > 0)
                    {
                        MessageBox.Show("不能删除带有联系人的组", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    treeGroup.Nodes.Remove(node);
                    this.RemoveGroup(node);
                }                
            }           
        }

        private void RemoveGroup(TreeNode node)
        {
            // Matches the first GroupList entry with the node's text and this control's IM type.
            ToolBox.GroupList.Remove(ToolBox.GroupList.Find((Group Gp) => { return Gp.GroupName == node.Text && Gp.ImTypt == _imType; }));           
        }

    }
}
