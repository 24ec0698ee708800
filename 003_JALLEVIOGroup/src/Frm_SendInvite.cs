/*
 * Lets the user pick online agents and send them an XMPP MUC invitation to a conference or
 * cooperate room. The constructor builds the room JID from the group name, a type marker, the
 * service and the group chat server, the same form Frm_BackInvite takes apart on the receiving
 * side. It fills a checkbox tree with department nodes, whose Tag is "", and agent leaf nodes
 * under them, leaving out anyone in existsUsers, then removes departments left empty. Clicking a
 * department sets all its children to its check state, and the send button invites every checked
 * leaf and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using IxdaVia;
using agsXMPP.protocol.x.muc;
using System.Collections;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.Base;
using Model;

namespace JALLEVIO.Group
{
    public partial class Frm_SendInvite : DevExpress.XtraEditors.XtraForm
    {
        string GroupsName;     //会议室名称
        string GroupsId;       //会议室的JID

        public Frm_SendInvite(string _GroupsName, bool IsConference, List<string> existsUsers)
        {
            InitializeComponent();

            this.GroupsName = _GroupsName;
            if (IsConference)
            {
                GroupsId = GroupsName + "_conference_" + JALLEVIO.Login.ToolBox.GetService() + "@" + JALLEVIO.Login.ToolBox.GeGourpChatRoomServer(); //会议室JID
            }
            else
            {
                GroupsId = GroupsName + "_cooperate_" + JALLEVIO.Login.ToolBox.GetService() + "@" + JALLEVIO.Login.ToolBox.GeGourpChatRoomServer(); //会议室JID
            }

            this.Text = GroupsName + "  邀请用户";

            this.tlsUser.Nodes.Clear();

            LoadAgents(existsUsers);    //载入座席

            // Temp is created empty and filled nowhere here, so the "用户" node and LoadUsers are
            // skipped.
            Hashtable Temp = new Hashtable();

            if (Temp.Count > 0)
            {
                TreeNode Node = new TreeNode();
                Node.Text = "用户";
                Node.Tag = "";
                tlsUser.Nodes.Add(Node);

                LoadUsers(Temp, Node, existsUsers);
            }

            List<int> arrDelList = new List<int>();

            try
            {
                // Departments are created in GetParentNode before an agent's online status is
                // checked, so a department whose agents are all offline is left with no children
                // and is removed here.
                for (int i = 0; i < tlsUser.Nodes.Count; i++)
                {
                    if (tlsUser.Nodes[i].Tag.ToString().Equals("") && tlsUser.Nodes[i].Nodes.Count <= 0)
                    {
                        arrDelList.Add(i);
                    }
                }

                if (arrDelList.Count > 0)
                {
                    // Removes in reverse index order so each removal does not shift the positions
                    // still to be removed; empty nodes at 1 and 3 are removed as 3, then 1.
                    for (int i = arrDelList.Count - 1; i >= 0; i--)
                    {
                        tlsUser.Nodes.RemoveAt(arrDelList[i]);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("清除没有座席或用户的组出错");
            }

            tlsUser.ExpandAll();
        }

        #region 载入座席列表
        /// <summary>
        /// 载入座席列表
        /// </summary>
        private void LoadAgents(List<string> users)
        {
            try
            {
                AgentStatus Agent;
                TreeNode node;
                TreeNode node2;
                // Any exception stops the loop silently, leaving the agents added up to that point
                // in the tree.
                foreach (string key in Util.AgentAll.Keys)
                {
                    Agent = (AgentStatus)Util.AgentAll[key];
                    // Agents already in the room are matched by the user part of their JID only,
                    // not by the full JID.
                    if (Agent != null && Agent.AgentJid != null && !IIfExists(users, Agent.AgentJid.User))
                    {
                        // The department node is fetched or created even if the agent is then
                        // skipped as offline.
                        node = GetParentNode(Agent.DeptName);
                        // Only agents for which Util.GetUserStatus returns true, for the JID
                        // passed through Util.CheckIsWebJid, are listed; the leaf's Tag is the
                        // AgentAll key, which InviteUser later turns into the invitee JID.
                        if (Util.GetUserStatus(Util.CheckIsWebJid(Agent.AgentJid.ToString())) && node != null)
                        {
                            node2 = new TreeNode();
                            node2.Text = Agent.NickName;
                            node2.Tag = key;
                            node.Nodes.Add(node2);
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 查找部门节点
        /// </summary>
        /// <param name="pCaption">部门名称</param>
        /// <returns></returns>
        private TreeNode GetParentNode(string pCaption)
        {
            // Looks up top-level nodes by exact text; when none matches, a new one is added with
            // Tag "", which marks it as a group node for tlsUser_Click and the constructor's
            // cleanup.
            for (int i = 0; i < this.tlsUser.Nodes.Count; i++)
            {
                if (tlsUser.Nodes[i].Text == pCaption)
                {
                    return tlsUser.Nodes[i];
                }
            }
            TreeNode node = new TreeNode();
            node.Text = pCaption;
            node.Tag = "";

            tlsUser.Nodes.Add(node);
            return node;
        }

        #endregion
        #region 载入用户列表

        private void LoadUsers(Hashtable Temp, TreeNode pNode, List<string> users)
        {
            try
            {
                RosterItem Item;
                TreeNode node;
                String Sys_UserName;
                foreach (string key in Temp.Keys)
                {
                    Item = (RosterItem)Temp[key];
                    if (Item.Jid.User.Contains("_"))
                    {
                        // Takes the current user name after its first "_", so "x_bob" gives "bob";
                        // a roster entry with that user part is skipped.
                        Sys_UserName = AgsConnection.CurrentAgsConnection.UserName.Substring(AgsConnection.CurrentAgsConnection.UserName.IndexOf("_") + 1, AgsConnection.CurrentAgsConnection.UserName.Length - AgsConnection.CurrentAgsConnection.UserName.IndexOf("_") - 1);
                        if (Sys_UserName.Equals(Item.Jid.User))
                        {
                            continue;
                        }
                    }
                    if (null != Item.Jid && !IIfExists(users, Item.Jid.User) && Util.GetUserStatus(Util.CheckIsWebJid(Item.Jid.ToString())))
                    {
                        Util.WriterLog(Item.Name + "   " + Item.Jid, "用户信息.log");
                        node = new TreeNode();
                        node.Text = Item.Name;
                        // Unlike agent leaves, the Tag here is the Jid itself, whose string form
                        // InviteUser parses back into a Jid.
                        node.Tag = Item.Jid;
                        pNode.Nodes.Add(node);
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        private bool IIfExists(List<string> users, string user)
        {
            // Exact string match; returns true if any element equals user.
            List<string> list = users.FindAll(delegate(string s)
            {
                return s.Equals(user);
            }
            );
            if (null != list && list.Count > 0)
                return true;
            return false;
        }

        #region 发送邀请
        private void InviteUser()
        {
            try
            {
                bool flag = false;
                MucManager m_MucManager = new MucManager(AgsConnection.CurrentAgsConnection.XmppCon);

                if (GroupsId.Equals(""))
                {
                    MessageBox.Show("会议室的服务器地址不能为空");
                    return;
                }

                // An empty explanation is replaced with "无" in the memo itself, and that text is
                // then sent.
                if (this.meExplain.Text.ToString().Equals(""))
                {
                    this.meExplain.Text = "无";
                }

                // Only the second tree level is scanned, so top-level nodes are never invited,
                // even when checked.
                for (int i = 0; i < tlsUser.Nodes.Count; i++)
                {
                    for (int j = 0; j < tlsUser.Nodes[i].Nodes.Count; j++)
                    {
                        if (tlsUser.Nodes[i].Nodes[j].Checked == true)
                        {
                            m_MucManager.Invite(new agsXMPP.Jid(tlsUser.Nodes[i].Nodes[j].Tag.ToString()), new agsXMPP.Jid(GroupsId), this.meExplain.Text.Trim());
                            flag = true;
                        }
                    }
                }

                if (flag == false)
                {
                    MessageBox.Show("请选择要邀请的座席或好友");
                    return;
                }

            }
            catch
            {
                // Invitations sent before an exception are not withdrawn.
                MessageBox.Show("未知错误,发送邀请失败！");
            }
        }
        #endregion

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            InviteUser();
            // The form closes after any outcome, including when nothing was selected and only the
            // warning was shown.
            this.Close();
        }


        private void meExplain_Click(object sender, EventArgs e)
        {
            // Clears the text only when it still equals the designer's default, so text the user
            // has typed is kept.
            if (this.meExplain.Text == "你好,请接受我的邀请.来到我的会议室进行文本交流")
            {
                this.meExplain.Text = "";
            }
        }

        //选中父节点则子节点都选中
        private void tlsUser_Click(object sender, EventArgs e)
        {
            // Hit-tests the node under the mouse; clicks on leaf nodes, whose Tag is not "",
            // change nothing else.
            TreeNode tn = tlsUser.GetNodeAt(tlsUser.PointToClient(Control.MousePosition));
            if (tn != null && tn.Tag.ToString().Equals(""))
            {
                if (tn.Checked)
                {
                    for (int i = 0; i < tn.Nodes.Count; i++)
                    {
                        tn.Nodes[i].Checked = true;
                    }
                    return;
                }
                else
                {
                    for (int i = 0; i < tn.Nodes.Count; i++)
                    {
                        tn.Nodes[i].Checked = false;
                    }
                    return;
                }
            }
        }
    }
}
