/*
 * Lets an operator assign agents to permission groups and edit which right items each group holds.
 * The constructor derives the service name from the current user's Jid, copies the agent tree from
 * the passed node, fills the group tree and the right-item checklist, and then fills the group
 * combo. The group map turns a combo name into a group id. The two right-item maps turn checklist
 * positions into right item ids and back; they are built once and used when a group is selected
 * and when it is saved. Deleting or creating a group clears the combo and the group map before
 * refilling them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Model;
using IxdaVia;
using DataHandler;
using DataHandler.Handler;
using DataHandler.RightManage;
using DataHandler.ServerWeb;

namespace SydeTix
{
    public partial class Frm_RightManager : DevExpress.XtraEditors.XtraForm
    {
        #region 声明变量
        /// <summary>
        /// Set in the constructor to the text after the first underscore of the user's Jid, with
        /// "/Agent" removed.
        /// </summary>
        string serviceName = "";
        /// <summary>
        /// Group name to group id for the combo. Dictionary.Add throws on a duplicate name, so it
        /// must be cleared before AddGroupToCbo runs again.
        /// </summary>
        private Dictionary<string, int> group = new Dictionary<string, int>();
        /// <summary>
        /// Checklist row index to right item id; filled in the same loop as rightItemSub, so the
        /// two stay exact inverses.
        /// </summary>
        private Dictionary<int, string> rightItemIndex = new Dictionary<int, string>();
        private Dictionary<string, int> rightItemSub = new Dictionary<string, int>();
        private RightsManageHandler RightsMan = DataHandler.DataAssembly.RightsManage;
        #endregion

        public Frm_RightManager(TreeNode nd)
        {
            // The agent tree is filled, and its first agent selected, before the combo and group
            // map are filled. That first AfterSelect therefore runs against an empty combo.
            InitializeComponent();
            string tmp = Util.MyUser.Jid.ToString();
            // Example: "7_svc/Agent" gives "svc". With no underscore, IndexOf is -1 and the whole
            // Jid is kept.
            serviceName = tmp.Substring(tmp.IndexOf("_") + 1, tmp.Length - tmp.IndexOf("_") - 1).Replace("/Agent", "");
            showagent(nd);
            showGroup();
            AddGroupToCbo();
        }
        /// <summary>
        /// 绑定组下拉列表框
        /// </summary>
        private void AddGroupToCbo()
        {
            List<Group> ls = RightsMan.GetAllGroup(serviceName);
            if (ls.Count > 0)
            {
                foreach (Group gro in ls)
                {
                    group.Add(gro.GroupName, gro.GroupId);
                    cboGroup.Items.Add(gro.GroupName);
                }
            }
           
            try
            {   
               
                // Selecting index 0 fires SelectedIndexChanged, which lists that group's rights.
                // On an empty combo the assignment throws, and the empty catch ignores it.
                cboGroup.SelectedIndex = 0;
            }
            catch { }
            
        }
        #region 绑定座席
        /// <summary>
        /// nd holds two levels: group nodes, each with agent nodes whose Tag is a Jid. Both levels
        /// are copied into the user tree.
        /// </summary>
        private void showagent(TreeNode nd)
        {
            List<string> userList = new List<string>();
            foreach (TreeNode node in nd.Nodes)
            {
                TreeNode tn = new TreeNode();
                tn.Text = node.Text;
                listBoxControl_UserList.Nodes.Add(tn);

                foreach (TreeNode node1 in node.Nodes)
                {
                    // The agent's Tag must contain an underscore, or Substring(0, -1) throws.
                    // Example: Tag "1001_svc/Agent" and Text "X" give the label "1001(X)" and the
                    // Tag "1001_svc".
                    string j_name = node1.Tag.ToString().Substring(0, node1.Tag.ToString().IndexOf("_"));
                    TreeNode tn1 = new TreeNode();
                    tn1.Text = j_name + "(" + node1.Text + ")";
                    tn1.Tag = node1.Tag.ToString().Replace("/Agent", "");
                    tn.Nodes.Add(tn1);
                    userList.Add(node1.Tag.ToString().Replace("/Agent", ""));
                }
            }

            //同步信息->因为是把座席丢到一个List内的，那么可能List内顺序不是从1开始的连续编号，所以选择组后，应该根据ItemDescription去找对应ID

            if (userList.Count <= 0)
            {//代码不丢到workThread后使用，避免为空时左listBox异常
                // With no agents, the current user's own Jid is sent, so the sync call never
                // receives an empty array.
                userList.Add(Util.MyUser.Jid.ToString().Replace("/Agent", ""));
            }

            listBoxControl_UserList.ExpandAll();
            try
            {
                // Selecting the first agent of the first group fires
                // listBoxControl_UserList_AfterSelect. With no group or an empty group the indexer
                // throws and nothing is selected.
                listBoxControl_UserList.SelectedNode = listBoxControl_UserList.Nodes[0].Nodes[0];
            }
            catch { }
            RightsMan.SynchronizationUserRight(serviceName, userList.ToArray());
        }
        #endregion

        #region 绑定组操作
        private void bindGroup()
        {
            listBoxControl_RightGroupList.Nodes.Clear();
            List<DataHandler.RightManage.Group> groupList = RightsMan.GetAllGroup(serviceName);
            if (groupList == null) return;
            foreach (DataHandler.RightManage.Group gro in groupList)
            {
                TreeNode tn = new TreeNode();
                tn.Text = gro.GroupName;
                // The Tag holds the int group id, which the handlers parse back from its string
                // form.
                tn.Tag = gro.GroupId;
                listBoxControl_RightGroupList.Nodes.Add(tn);
            }
            //oldListBox处理:OldSelection
            try
            {
                // Selecting node 1 and then node 0 raises AfterSelect twice, leaving node 0 shown.
                // With fewer than two groups, Nodes[1] throws first, and node 0 is not selected
                // either.
                listBoxControl_RightGroupList.SelectedNode = listBoxControl_RightGroupList.Nodes[1];
                listBoxControl_RightGroupList.SelectedNode = listBoxControl_RightGroupList.Nodes[0];
            }
            catch { }
        }
        /// <summary>
        /// 绑定组权限设置页面
        /// </summary>
        private void showGroup()
        {
            // Runs before the checklist and rightItemSub are filled, so the selection made inside
            // bindGroup finds no rows or keys yet.
            bindGroup();
            List<DataHandler.RightManage.RightItem> rightList = RightsMan.GetAllRightItem();
            if (rightList == null) return;
            for (int i = 0; i < rightList.Count; i++)
            {
                // Row i shows the description with two leading spaces. Example: an item with id
                // "R5" at i = 2 gives rightItemIndex[2] = "R5" and rightItemSub["R5"] = 2.
                checkedListBoxControl_RightItem.Items.Add("  " + rightList[i].ItemDescription);
                rightItemIndex.Add(i, rightList[i].RightItemId);
                rightItemSub.Add(rightList[i].RightItemId, i);
            }
        }
        private void cboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lists the rights of the group chosen in the combo, in the user pane. A null result
            // shows a single "no rights" line instead.
            listBoxControl_UserRightItems.Items.Clear();
            string groupName = cboGroup.SelectedItem.ToString();
            if (groupName == "") return;
            int gid = group[groupName];
            List<DataHandler.RightManage.RightItem> rightItems = RightsMan.QueryGroupRight(gid);
            if (rightItems == null)
            {
                listBoxControl_UserRightItems.Items.Add("此权限组没有任何权限！");
            }
            else
            {
                foreach (DataHandler.RightManage.RightItem it in rightItems) listBoxControl_UserRightItems.Items.Add(it.ItemDescription);
            }

        }
        #endregion

        #region 修改权限
        /// <summary>
        /// 更改用户权限
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string groupName = cboGroup.SelectedItem.ToString();
            int gid = group[groupName];
            // Needs an agent node selected. Group nodes in this tree have no Tag, so
            // Tag.ToString() would throw on them.
            string jid = listBoxControl_UserList.SelectedNode.Tag.ToString();
            bool flg = RightsMan.ChangUserRight(jid, gid);
            if (flg) MessageBox.Show("修改权限成功！");
            else MessageBox.Show("修改权限失败！");
        }

        #endregion

        #region 查询当前用户权限
        /// <summary>
        /// A group node only resets the pane. For an agent, the admin step runs first, and then the
        /// user's current group is read and shown.
        /// </summary>
        private void listBoxControl_UserList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (listBoxControl_UserList.SelectedNode.Level == 0)
            {
                groupControl_AgentRight.Text = listBoxControl_UserList.SelectedNode.Text;
                listBoxControl_UserRightItems.Items.Clear();
                cboGroup.Text = "";
            }
            if (listBoxControl_UserList.SelectedNode.Level == 0) return;
            string Jid = listBoxControl_UserList.SelectedNode.Tag.ToString().Replace("/Agent", "");
            if (Jid == "") return;

            /*
             * 思路：
            用户名发送到server得到工号->通过工号与/Employee表对比是否为管理员
            如果是管理员，设定对应权限为管理员权限
             * */

            #region 管理员操作，如果在/Employee表中是管理员，则置为座席管理员
            try
            {
                string agentID = "";
                // The Jid is normalised by CheckIsWebJid before the AgentAll lookup. Without an
                // entry, agentID stays "" and the employee lookup still runs with it.
                if (Util.AgentAll[Util.CheckIsWebJid(Jid)]!=null)
                {
                    agentID=((AgentStatus)Util.AgentAll[Util.CheckIsWebJid(Jid)]).AgentID;
                }

                ModEmployee employee = DataHandler.DataAssembly.ServersHandler.GetOneEmployeeInfo(agentID);
                // An admin employee is moved into every group named "管理组" before the user's group
                // is read, so the read below already sees that change. Any exception here, such as
                // a null employee, is only logged, and the lookup below still runs.
                if (employee.IsAdmin==1)
                {
                    List<Group> ls = DataHandler.DataAssembly.RightsManage.GetAllGroup(serviceName);
                    if (ls != null&&ls.Count>0)
                    {
                        foreach (Group gro in ls)
                        {
                            if (gro.GroupName=="管理组")
                            {
                                DataHandler.DataAssembly.RightsManage.ChangUserRight(Jid, gro.GroupId);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + " ；事件： 权限管理界面，出错信息：" + ex.Message, "warning.log");
            }
	        #endregion

            UserGroup uGroup = RightsMan.GetUserRight(serviceName, Jid);
            if (uGroup == null) return;
            // On a DropDownList combo, setting Text to a matching item selects it, which fires
            // cboGroup_SelectedIndexChanged and refreshes the rights list.
            cboGroup.Text = uGroup.Groups.GroupName;
            groupControl_AgentRight.Text =" 用户名:"+ listBoxControl_UserList.SelectedNode.Text+"   权限组："+ uGroup.Groups.GroupName;
        }
        #endregion 

        #region 组权限设置
        /// <summary>
        /// 查询组所有权限
        /// </summary>
        private void listBoxControl_RightGroupList_AfterSelect(object sender, TreeViewEventArgs e)
        {

            //清除所有选择，上次的选项影响
            for (int i = 0; i < checkedListBoxControl_RightItem.Items.Count; i++)
            {
                // Every box is cleared first; otherwise checks left from the previously selected
                // group would remain.
                checkedListBoxControl_RightItem.Items[i].CheckState = CheckState.Unchecked;
            }

            string groupName = listBoxControl_RightGroupList.SelectedNode.Text;
            int gid = int.Parse(listBoxControl_RightGroupList.SelectedNode.Tag.ToString());
            int type = RightsMan.QueryGroupType(gid);
            // Groups whose type is 0 or 1 cannot be deleted; every other type can.
            if (type == 0 || type == 1) btnDel.Enabled = false;
            else btnDel.Enabled = true;
            groupControl_GroupSet.Text = "权限组： " + groupName;
            try
            {
                List<DataHandler.RightManage.RightItem> res = RightsMan.QueryGroupRight(gid);
                if (res == null) return;
                foreach (DataHandler.RightManage.RightItem rt in res)
                {
                    // A right id that is not in the checklist throws KeyNotFoundException, which
                    // is caught and shown in a message box.
                    int sub = rightItemSub[rt.RightItemId];
                    checkedListBoxControl_RightItem.Items[sub].CheckState = CheckState.Checked;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 修改组权限
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Collects the ids of the checked rows through rightItemIndex. If nothing is checked,
            // an empty array is sent and the group is saved with no rights.
            List<string> itemId = new List<string>();
            for (int i = 0; i < checkedListBoxControl_RightItem.Items.Count; i++)
            {
                if (checkedListBoxControl_RightItem.Items[i].CheckState == CheckState.Checked)
                {
                    itemId.Add(rightItemIndex[i]);
                }
            }
            int gid = int.Parse(listBoxControl_RightGroupList.SelectedNode.Tag.ToString());
            bool flg = RightsMan.UpdateGroupItems(gid, itemId.ToArray());
            if (flg) MessageBox.Show("修改权限成功！");
            else MessageBox.Show("修改权限失败！");
        }
        #endregion

        #region 创建组、删除组
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            int gid = int.Parse(listBoxControl_RightGroupList.SelectedNode.Tag.ToString());
            // A nonzero user count blocks deletion. Only an empty group reaches the confirm
            // dialog.
            int tCont = RightsMan.QueryUsersByGroupId(gid);
            if (tCont != 0)
            {
                MessageBox.Show("该组存在用户，删除失败！");
            }
            else
            {
                DialogResult result = MessageBox.Show("确认删除？", "删除么？", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return;
                }
                bool flg = RightsMan.DelGroup(gid);
                // The node is removed from the tree whether or not DelGroup succeeded.
                listBoxControl_RightGroupList.SelectedNode.Remove();
                cboGroup.Items.Clear();
                // Cleared before refilling, because AddGroupToCbo uses Dictionary.Add, which
                // throws on names already present.
                group.Clear();
                AddGroupToCbo();
                if (flg) MessageBox.Show("删除权限组成功！");
                else MessageBox.Show("删除权限组失败！");
            }
        }
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Opened without waiting. CreateGroupEnd rebuilds the group tree and the combo once a
            // group is created.
            Frm_CreatGroup creatgroup = new Frm_CreatGroup(RightsMan, serviceName);
            creatgroup.CreateGroupEnd += new Frm_CreatGroup.CreateGroup(creatgroup_CreateGroupEnd);
            creatgroup.Show();
        }
        void creatgroup_CreateGroupEnd(object sender)
        {
            // bindGroup reselects the first group, so the checklist shows that group's rights
            // rather than the new one's.
            bindGroup();
            cboGroup.Items.Clear();
            group.Clear();
            AddGroupToCbo();
        }
        #endregion

        #region 右键菜单快捷选择/清空权限
        private void SelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int i = 0; i < checkedListBoxControl_RightItem.ItemCount; i++)
            {
                checkedListBoxControl_RightItem.Items[i].CheckState = CheckState.Checked;
            }
        }

        private void ClearAllSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int i = 0; i < checkedListBoxControl_RightItem.ItemCount; i++)
            {
                checkedListBoxControl_RightItem.Items[i].CheckState = CheckState.Unchecked;
            }
        }

        private void checkedListBoxControl_RightItem_MouseUp(object sender, MouseEventArgs e)
        {
            //鼠标右键
            if (e.Button == MouseButtons.Right)
            {
                // Shows the select-all / clear-all menu at the cursor's screen position, only on a
                // right click.
                this.popupMenu1.ShowPopup(Cursor.Position);
            }
        }
        #endregion
    }
}
