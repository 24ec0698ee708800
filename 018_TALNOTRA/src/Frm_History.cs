/*
 * Shows the saved call records as a flat tree, newest first. Right-click and double-click actions
 * on the tree either delete records or raise events for the owning code. The constructor loads all
 * records through DBOperation, sorts them oldest to newest and inserts each one at the top.
 * AddtreeNode is also public and puts any later record above the rest in the same way. Each node
 * keeps the record Id as its Name, which is the key handed to DBOperation.Del, and the number as
 * its Text, which is passed as the sender of onDial and onAddToLinkMan.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TALNOTRA.Model;
using DevExpress.XtraBars;

namespace TALNOTRA
{
    internal partial class Frm_History : XtraForm
    {
        #region 初始化窗体
        /// <summary>
        /// Raised from FormClosing, with the original FormClosingEventArgs passed on as e.
        /// </summary>
        public event EventHandler CloseWindow;

        /// <summary>
        /// Raised with the selected node's Text, the number, as sender; e is null when the dial
        /// comes from a double-click.
        /// </summary>
        public event EventHandler onDial;

        /// <summary>
        /// Raised like onDial, with the number as sender and the menu click arguments as e.
        /// </summary>
        public event EventHandler onAddToLinkMan;

        public Frm_History()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it fills treeHistory.
            InitCallNote();
        }
        #endregion

        #region 窗体事件

        private void Frm_History_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseWindow != null)
            {
                CloseWindow(sender, e);
            }
        }
        #endregion

        #region 初始化树结构
        private void InitCallNote()
        {
            DBOperation dbOperation = new DBOperation();
            List<CallNote> callNoteS = dbOperation.FindCallNote();
            // Ascending by start time; because each record is then inserted at index 0, the tree
            // ends up newest first. Example: records at 09:00 and 10:00 sort as 09:00, 10:00, and
            // inserting them in turn leaves 10:00 on top.
            callNoteS.Sort(new Comparison<CallNote>(ToolBox.ComPoreNote));
            treeHistory.Nodes.Clear();
            foreach (CallNote tempNode in callNoteS)
            {
                AddtreeNode(tempNode);
            }
        }

        /// <summary>
        /// 添加呼叫记录
        /// </summary>
        /// <param name="tempNode"></param>
        public void AddtreeNode(CallNote tempNode)
        {
            TreeNode temp = new TreeNode();
            // The GUID Id becomes the node key that popDelSelect passes to DBOperation.Del.
            temp.Name = tempNode.Id;
            temp.Text = tempNode.CallNum;
            int nodeImageType = GetNodeImage(tempNode.CallType);
            // The same index is used for the normal and the selected image, so the icon does not
            // change when the node is selected.
            temp.ImageIndex = nodeImageType;
            temp.SelectedImageIndex = nodeImageType;
            temp.ToolTipText = GetNodeString(tempNode);
            this.treeHistory.Nodes.Insert(0, temp);
        }
        /// <summary>
        /// 获取结点显示内容
        /// </summary>
        /// <returns></returns>
        private string GetNodeString(CallNote callNote)
        {
            StringBuilder tooltipStr = new StringBuilder();
            tooltipStr.Append("对方号码：" + callNote.CallNum);
            // Kept when CallType matches none of the three cases below.
            string String_Ctype = "未知类型";
            switch (callNote.CallType)
            {
                case CallType.Dial:
                    String_Ctype = "已拨电话";
                    break;
                case CallType.Receive_Ok:
                    String_Ctype = "已接电话";
                    break;
                case CallType.Receive_No:
                    String_Ctype = "未接电话";
                    break;
            }
            tooltipStr.Append("\n呼叫类型：" + String_Ctype);
            tooltipStr.Append("\n开始时间：" + callNote.CallStartDateTime.ToString());
            tooltipStr.Append("\n结束时间：" + callNote.CallEndDateTime.ToString());
            tooltipStr.Append("\n通话时长：" + callNote.CallTimeLong);
            return tooltipStr.ToString();
        }
        /// <summary>
        /// 根据类型获取类型对应图片
        /// </summary>
        /// <param name="callType"></param>
        /// <returns></returns>
        private int GetNodeImage(CallType callType)
        {
            // Indices follow the key names given to imageList in InitializeComponent; any other
            // type gets -1.
            switch (callType)
            {
                case CallType.Dial:
                    return 2;
                case CallType.Receive_Ok:
                    return 0;
                case CallType.Receive_No:
                    return 1;
                default:
                    return -1;
            }
        }
        #endregion

        #region 右键菜单
        //删除
        private void popDelSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeNode selectNode = treeHistory.SelectedNode;
            if (selectNode != null)
            {
                DBOperation dbOperation = new DBOperation();
                // The node is removed only when the delete reports success, so a failed delete
                // leaves the tree matching the stored records.
                if (dbOperation.Del(selectNode.Name))
                {
                    selectNode.Remove();
                }
            }
        }

        //删除全部
        private void popDelAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            DBOperation dbOperation = new DBOperation();
            // Clears the tree only when deleting every record reports success.
            if (dbOperation.Del())
            {
                treeHistory.Nodes.Clear();
            }
        }

        //拨打
        private void popDial_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeNode selectNode = treeHistory.SelectedNode;
            if (selectNode != null && onDial != null)
            {
                // The number string is sent as sender, not the form, so subscribers must read it
                // from there.
                onDial(selectNode.Text, e);
            }
        }
        #region 鼠标点击事件
        private void treeHistory_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click does not change the TreeView selection by itself, so the node
                // under the pointer is selected here; over empty space this sets SelectedNode to
                // null.
                TreeNode SelectedNode = treeHistory.GetNodeAt(e.Location);
                treeHistory.SelectedNode = SelectedNode;
                // Only the two delete items are toggled; dial and add-to-contact stay enabled, and
                // their handlers skip the action when no node is selected.
                if (treeHistory.Nodes.Count > 0)
                {
                    popDelAll.Enabled = true;
                }
                else
                {
                    popDelAll.Enabled = false;
                }
                if (SelectedNode == null)
                {
                    popDelSelect.Enabled = false;
                }
                else
                {
                    popDelSelect.Enabled = true;
                }
                popupMenu.ShowPopup(Cursor.Position);

            }
        }
        #endregion
        //双击拨打
        private void treeHistory_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the dial menu handler with null arguments, so onDial receives e as null.
            popDial_ItemClick(sender, null);
        }

        private void PopAddToLinMan_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeNode selectNode = treeHistory.SelectedNode;
            if (selectNode != null && onAddToLinkMan != null)
            {
                onAddToLinkMan(selectNode.Text, e);
            }
        }
        #endregion
    }
}
