/*
 * Shows a three-level tree of message categories and their messages, loaded and saved through
 * MessageClassOperation, and lets the user add, rename and delete categories and add, edit, delete
 * and pick messages. Level 0 is a single root, level 1 nodes hold a category Id in Name, and level
 * 2 nodes hold a message Id in Name and its content in Text. Most handlers act on
 * treeKind.SelectedNode, so a right-click first selects the node under the cursor and the context
 * menu shows only the items for that level. Category creation and renaming use inline label
 * editing: the menu handler records the mode and AfterLabelEdit passes it to SaveKind. Message
 * bodies are saved through the public UpdateMsg, and a chosen message leaves the control through
 * OnSelectMsg.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyteVia.Operation;
using CyteVia.Model;
using CyteVia.UI;

namespace CyteVia.UserControl
{
    public partial class UserControl_MsgDictionary : XtraUserControl
    {
        /// <summary>
        /// Raised on double-click or the send item with the selected message's parent category Id
        /// and its text; nothing is raised when no handler is attached.
        /// </summary>
        public event SelectMsgHander OnSelectMsg;
        /// <summary>
        /// Single data-access object used for every load, insert, edit and delete in this control.
        /// </summary>
        MessageClassOperation m_ClassOperation = new MessageClassOperation();
        /// <summary>
        /// Set by popAddKind or popEdit before inline editing starts and read when the edit ends,
        /// so an edit must be begun from one of those handlers for SaveKind to take the right
        /// branch.
        /// </summary>
        private EditType m_KindOperationType;
        /// <summary>
        /// Holds the most recent message dialog; each add or edit click replaces it with a new
        /// modal instance.
        /// </summary>
        private AddNewMsg frmAddMsg;
        public delegate void SelectMsgHander(OftenMessage Msg);
        public UserControl_MsgDictionary()
        {
            InitializeComponent();
            // InitializeComponent builds the designer's sample tree; Init clears it and rebuilds
            // from stored data, so the sample nodes are never kept.
            Init();
        }

        private void popDelKind_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (treeKind.SelectedNode != null && treeKind.SelectedNode.Level != 0 && MessageBox.Show("你确定删除这个类吗？", treeKind.SelectedNode.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Called with null arguments for its side effect: a category with no child nodes
                // gets its stored messages loaded, so DeleteData's child count reflects stored
                // messages before it decides whether to ask about deleting them.
                treeKind_NodeMouseClick(sender, null);
                DeleteData(EditObj.Kind);
            }
        }

        private void popEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_KindOperationType = EditType.Edit;
            treeKind.LabelEdit = true;
            treeKind.SelectedNode.BeginEdit();
        }

        private void popAddKind_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_KindOperationType = EditType.New;
            // The new category goes under the root; its GUID Name is a placeholder until SaveKind
            // replaces it with the Id of the inserted class.
            treeKind.SelectedNode = treeKind.Nodes[0].Nodes.Add("新建类");
            treeKind.SelectedNode.Name = Guid.NewGuid().ToString();
            treeKind.LabelEdit = true;
            treeKind.SelectedNode.BeginEdit();
        }

        private void treeKind_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Turned off once the edit ends so later clicks don't start another label edit;
                // only the add and rename items turn it on.
                treeKind.LabelEdit = false;
                // A null Label means the edit was cancelled, so nothing is saved. A cancelled new
                // category's placeholder node with the GUID name is removed.
                if (e.Label != null && treeKind.SelectedNode.Level == 1)
                {
                    // Only category nodes are saved. The new label is not yet applied to the node,
                    // so SaveKind still sees the old text in SelectedNode.Text and can compare old
                    // and new names.
                    SaveKind(e.Label.ToString(), m_KindOperationType);
                }
                else if (e.Label == null && m_KindOperationType == EditType.New)
                {
                    e.Node.Remove();
                }
            }
            catch (Exception)
            {
            }
        }

        private void treeKind_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeKind.LabelEdit = false;
        }

        private void treeKind_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // GetNodeAt returns null over an empty area, which clears the selection and shows
                // no menu.
                TreeNode tn = treeKind.GetNodeAt(e.X, e.Y);
                treeKind.SelectedNode = tn;
                if (treeKind.SelectedNode != null)
                {
                    // Root shows only the add-category item; a category shows add-message, rename
                    // and delete-category; a message shows edit, delete and send.
                    popAddKind.Visibility = treeKind.SelectedNode.Level == 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                    barAddMsg.Visibility = treeKind.SelectedNode.Level == 1 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                    popEdit.Visibility = barAddMsg.Visibility;
                    popDelKind.Visibility = barAddMsg.Visibility;
                    barEditMsg.Visibility = treeKind.SelectedNode.Level == 2 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                    barDelMsg.Visibility = barEditMsg.Visibility;
                    barSendMsg.Visibility = barEditMsg.Visibility;
                    // Cursor.Position is in screen coordinates, so the menu opens at the mouse
                    // pointer.
                    pop_Kind.ShowPopup(Cursor.Position);
                }
            }
        }

        private void barAddMsg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // For a new message the third argument is the selected category's Name, that is its
            // class Id, and the body starts empty.
            frmAddMsg = new AddNewMsg(this, EditType.New, treeKind.SelectedNode.Name, "");
            frmAddMsg.ShowDialog();
        }

        private void barEditMsg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Here the selected node is a message, so the third argument is the message Id and its
            // current text is passed as the body.
            frmAddMsg = new AddNewMsg(this, EditType.Edit, treeKind.SelectedNode.Name, treeKind.SelectedNode.Text);
            frmAddMsg.ShowDialog();
        }

        private void barDelMsg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MessageBox.Show("你确定删除这条消息吗？", "八佰通", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DeleteData(EditObj.MSG);
            }
        }

        private void treeKind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Takes the message-delete path, with its confirmation, whatever level of node is
                // selected.
                barDelMsg_ItemClick(sender, null);
            }
        }

        private void treeKind_DoubleClick(object sender, EventArgs e)
        {
            // Only message nodes are reported; the parent's Name supplies the category Id.
            if (treeKind.SelectedNode.Level == 2 && OnSelectMsg != null)
            {
                OnSelectMsg(new OftenMessage(treeKind.SelectedNode.Parent.Name,treeKind.SelectedNode.Text));
            }
        }

        private void barSendMsg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sending reuses the double-click path, so the same level check applies.
            treeKind_DoubleClick(sender, null);
        }

        private void treeKind_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Works on SelectedNode rather than e.Node, which lets other handlers call it with
            // null arguments; a node that already has children is not reloaded, so messages are
            // not added twice.
            if (treeKind.SelectedNode.Nodes.Count <= 0)
            {
                FindMsg(new MessageClass(GetSelectNode().Text, GetSelectNode().Name));
            }
        }
        #region 方法

        public void Init()
        {
            // Drops the designer nodes; the rebuilt root is named Root and uses image 0,
            // categories image 1 and messages image 2.
            treeKind.Nodes.Clear();
            TreeNode tn = new TreeNode();
            tn.Text = "常用短信分类";
            tn.Name= "Root";
            tn.ImageIndex = 0;
            tn.SelectedImageIndex = 0;
            treeKind.Nodes.Add(tn);
            List<MessageClass> lstMessageClass = m_ClassOperation.FindMessageClass();
            // With no stored categories only the empty root is shown.
            if (lstMessageClass.Count > 0)
            {
                ShowKind(lstMessageClass);
            }
            tn.Expand();

        }

        public void UpdateMsg(string MsgBody, EditType type, string MsgClassId)
        {
            // Reorders the arguments for SaveMsg, which works against whichever node is selected
            // when this is called.
            SaveMsg(MsgClassId, MsgBody, type);
        }

        /// <summary>
        /// 显示常用语分类
        /// </summary>
        /// <param name="lst">常用语分类列表</param>
        private void ShowKind(List<MessageClass> lst)
        {
            foreach (MessageClass m in lst)
            {
                TreeNode tnKind = new TreeNode();
                tnKind.Name = m.Id;
                tnKind.Text = m.ClassName;
                tnKind.ImageIndex = 1;
                tnKind.SelectedImageIndex = 1;
                treeKind.Nodes[0].Nodes.Add(tnKind);
                MessageClass mCls = new MessageClass(m.ClassName, m.Id);
                // Each category costs one query for its messages, so load time grows with the
                // number of categories.
                List<OftenMessage> lstMsg = m_ClassOperation.FindOftenMessage(mCls);
                for (int j = 0; j < lstMsg.Count; j++)
                {
                    // Lets the window repaint during a long load, but also lets other queued
                    // events run in the middle of it.
                    Application.DoEvents();
                    tnKind.Nodes.Add(lstMsg[j].Id, lstMsg[j].Content, 2, 2);
                }

            }
        }

        /// <summary>
        /// 显示常用语
        /// </summary>
        /// <param name="mCls">常用语分类</param>
        private void FindMsg(MessageClass mCls)
        {
            if (mCls != null)
                ShowMsg(m_ClassOperation.FindOftenMessage(mCls));
        }

        private void ShowMsg(List<OftenMessage> lst)
        {
            // Messages are attached to the selected node, so the caller must have the category
            // selected.
            TreeNode tnKind = treeKind.SelectedNode;
            //显示常用语
            for (int j = 0; j < lst.Count; j++)
            {
                Application.DoEvents();
                tnKind.Nodes.Add(lst[j].Id, lst[j].Content, 2, 2);
            }
        }

        /// <summary>
        /// 保存类型
        /// </summary>
        /// <param name="KindName">类型名称</param>
        /// <param name="editType">编辑类型(添加/编辑)</param>
        private void SaveKind(string KindName, EditType editType)
        {
            if (editType == EditType.New)
            {
                // A new name must differ, ignoring case, from the text of every child of the root.
                if (CheckSave(KindName, treeKind.SelectedNode.Parent))
                {
                    MessageClass m = new MessageClass(KindName);
                    if (m_ClassOperation.InsertMessageClass(m))
                    {
                        TreeNode tnKind = treeKind.SelectedNode;
                        tnKind.Text = m.ClassName;
                        tnKind.Name = m.Id;
                        tnKind.ImageIndex = 1;
                        tnKind.SelectedImageIndex = 1;
                        // ExpandAll opens every category, not just the new one.
                        this.treeKind.ExpandAll();
                        return;
                    }
                }
            }
            else if (editType == EditType.Edit)
            {
                MessageClass m = m_ClassOperation.FindMessageClass(new MessageClass(treeKind.SelectedNode.Text, treeKind.SelectedNode.Name));
                // Keeping the current name skips the duplicate check, which would otherwise match
                // the category against itself; renaming a category to its own current text goes
                // straight to the save.
                if (KindName == treeKind.SelectedNode.Text || CheckSave(KindName, treeKind.Nodes[0]))
                {
                    m.ClassName = KindName;
                    if (m_ClassOperation.EditMessageClass(m))
                    {
                        treeKind.SelectedNode.Text = m.ClassName;
                        return;
                    }
                }
            }
            // Reached whenever a branch does not return: a duplicate name or a failed insert or
            // edit. In both modes the selected node is then removed from the tree.
            MessageBox.Show("不能创建相同的分类！", treeKind.SelectedNode.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            treeKind.SelectedNode.Remove();
        }

        /// <summary>
        /// 保存短信
        /// </summary>
        /// <param name="msgClassId">类型Id</param>
        /// <param name="msgBody">短信内容</param>
        /// <param name="type">编辑类型(添加/编辑)</param>
        private void SaveMsg(string msgClassId,string msgBody, EditType type)
        {
            // For a new message the selected node is the category, so the body is compared,
            // ignoring case, with its existing messages.
            if (CheckSave(msgBody, treeKind.SelectedNode))
            {
                if (type == EditType.New)
                {

                    OftenMessage o = new OftenMessage();
                    o.Content = msgBody;
                    o.MsgClassId = msgClassId;
                    // A failed insert adds no node and shows no message before returning.
                    if (m_ClassOperation.InsertOftenMessage(o))
                    {
                        #region 显示添加后的常用话
                        TreeNode tnMsg = new TreeNode();
                        tnMsg.Name = o.Id;
                        tnMsg.Text = o.Content;
                        tnMsg.ImageIndex = 2;
                        tnMsg.SelectedImageIndex = 2;
                        treeKind.SelectedNode.Nodes.Add(tnMsg);
                        #endregion
                    }
                    return;
                }
                else if (type == EditType.Edit)
                {
                    // The selected node is the message itself, so its Name is the message Id to
                    // look up.
                    OftenMessage o = m_ClassOperation.FindOftenMessage(GetSelectNode().Name);
                    if (o != null)
                    {
                        if (CheckSave(msgBody, treeKind.SelectedNode))
                        {
                            o.Content = msgBody;
                            if (m_ClassOperation.EditOftenMessage(o))
                            {
                                GetSelectNode().Text = o.Content;
                            }
                        }
                    }
                    return;
                }
            }
            else 
            {
                MessageBox.Show("不能创建重复的短信息！", treeKind.SelectedNode.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 选中结点
        /// </summary>
        /// <returns>选中的结点</returns>
        private TreeNode GetSelectNode()
        {
            // Same result as SelectedNode; callers still dereference it, so a selection is
            // required.
            if (treeKind.SelectedNode != null)
            {
                return treeKind.SelectedNode;
            }
            return null;
        }

        /// <summary>
        /// 检查同级是否有相同的顶级节点
        /// </summary>
        /// <param name="text">正在添加的节点内容</param>
        /// <param name="node">正在添加的节点的上级节点</param>
        /// <returns>重复与否</returns>
        private bool CheckSave(string text, TreeNode node)
        {
            // True means no child matches. Example: children "Hello" and "Thanks", text "hello"
            // gives false; text "Hi" gives true.
            foreach (TreeNode tn in node.Nodes)
            {
                if (tn.Text.ToLower().Equals(text.ToLower()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 删除分类或者常用语
        /// </summary>
        /// <param name="kind">删除的对象(分类/常用语)</param>
        private void DeleteData(EditObj kind)
        {
            try
            {
                if (kind == EditObj.Kind)
                {
                    // Child nodes stand for the category's messages, loaded earlier by the click
                    // handler.
                    if (treeKind.SelectedNode.Nodes.Count > 0)
                    {
                        // Declining leaves both the messages and the category untouched.
                        if (MessageBox.Show("确定删除该组下的所有短信息吗？", "八佰通", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            m_ClassOperation.DeleteOftenMessageOfKind(treeKind.SelectedNode.Name);
                        else
                            return;
                    }
                    // The category is deleted only after its messages, and its node is removed
                    // only when the delete reports success.
                    if (m_ClassOperation.DelMessageClass(new MessageClass(treeKind.SelectedNode.Text, treeKind.SelectedNode.Name)))
                        treeKind.SelectedNode.Remove();
                }
                else
                {
                    // The selected node's Name is the message Id.
                    if (m_ClassOperation.DeleteOftenMessage(GetSelectNode().Name))
                        treeKind.SelectedNode.Remove();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion


        /// <summary>
        /// Public because the public UpdateMsg takes it; New and Edit choose the insert or update
        /// branch.
        /// </summary>
        public enum EditType 
        {
            New = 0,
            Edit = 1
        }

        /// <summary>
        /// Chooses which branch of DeleteData runs.
        /// </summary>
        private enum EditObj
        {
            Kind = 0,
            MSG = 1
        }


    }
}
