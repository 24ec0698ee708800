/*
 * Shows a checkbox tree of agents from Util.AgentAll, grouped by department, so the user can pick
 * new chat-room managers. Agents whose bare JID is already in the list passed to the constructor
 * are left out. Group nodes carry an empty Tag and agent nodes carry their Util.AgentAll key. The
 * constructor prunes groups by that Tag rule, and AfterCheck uses it to cascade a group's check to
 * its children. On OK, OnAddManagerToList fires once for each checked agent node, and then the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxdaVia;

namespace SydeTix
{
    public class Frm_ChatRoomAddManager : Form
    {
        private TreeView tlsUser;
        private Label label1;
        private Button btnOK;
        private Button btnClose;

        /// <summary>
        /// Receives the Util.AgentAll key and nickname of one checked agent, once per agent, when
        /// OK is pressed.
        /// </summary>
        public delegate void AddManagerToList(String key, String nickName);
        public event AddManagerToList OnAddManagerToList;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ChatRoomAddManager));
            this.tlsUser = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tlsUser
            // 
            this.tlsUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlsUser.CheckBoxes = true;
            this.tlsUser.Location = new System.Drawing.Point(12, 24);
            this.tlsUser.Name = "tlsUser";
            this.tlsUser.Size = new System.Drawing.Size(343, 242);
            this.tlsUser.TabIndex = 0;
            this.tlsUser.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tlsUser_AfterCheck);
            this.tlsUser.Click += new System.EventHandler(this.tlsUser_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "请选择要设为聊天室管理员的对象：";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(186, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(280, 283);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Frm_ChatRoomAddManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 315);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tlsUser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_ChatRoomAddManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加聊天室管理员";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The existsUsers entries are compared with each agent's AgentJid.Bare, so they must be
        /// bare JIDs.
        /// </summary>
        public Frm_ChatRoomAddManager(List<string> existsUsers)
        {
            InitializeComponent();
            LoadAgents(existsUsers);

            #region 清除
            // Indices are gathered first and removed from highest to lowest, so each removal
            // leaves the remaining indices valid. For example, with indices 1 and 3, node 3 is
            // removed before node 1.
            List<int> intListClear = new List<int>();
            try
            {
                for (int c = 0; c < tlsUser.Nodes.Count; c++)
                {
                    // Only a top-level node with an empty Tag, meaning a group, and no children is
                    // removed.
                    if (tlsUser.Nodes[c].Tag.ToString().Equals(""))
                    {
                        if (!(tlsUser.Nodes[c].Nodes.Count > 0))
                        {
                            intListClear.Add(c);
                        }
                    }
                }

                if (intListClear.Count > 0)
                {
                    for (int i = intListClear.Count - 1; i >= 0; i--)
                    {
                        tlsUser.Nodes.RemoveAt(intListClear[i]);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("清除没有座席或用户的组出错");
            }
            #endregion
            tlsUser.ExpandAll();
        }

		/// <summary>
		/// 得到用户
		/// </summary> 
		private void LoadAgents(List<String> users)
		{
            try {
		        Model.AgentStatus agent;
		        TreeNode parentNode, tn;
        		foreach (String key in Util.AgentAll.Keys) {
        			agent = (Model.AgentStatus)Util.AgentAll[key];
        			// Agents that are null, have no JID, or are already listed are skipped.
        			if (agent != null && agent.AgentJid != null && !IIfExists(users, agent.AgentJid.Bare)) {
        				// Looks up or creates the department node, so groups appear in the order
        				// their first agent is met.
        				parentNode = GetParentNode(agent.DeptName);
        				if (parentNode != null) {
                            tn = new TreeNode();
                            tn.Text = agent.NickName;
                            // The Tag holds the Util.AgentAll key, which btnOK_Click later passes
                            // to the event.
                            tn.Tag = key;
                            parentNode.Nodes.Add(tn);
        				}
        			}
		        }
			}catch(Exception){
			}
		}

		/// <summary>
		/// 得到对应的部门节点树
		/// </summary>
		/// <param name="pCaption">部门名称</param>
		/// <returns></returns>
		private TreeNode GetParentNode(String pCaption)
		{
			// Matches on the exact caption of top-level nodes only, and the first match wins.
			for (int i = 0; i < tlsUser.Nodes.Count; i++) {
        			if (tlsUser.Nodes[i].Text == pCaption) {
        				return tlsUser.Nodes[i];
        			}
			}
            TreeNode tn = new TreeNode();
            tn.Text = pCaption;
            // An empty Tag marks this node as a group for the constructor's pruning and for the
            // cascade in tlsUser_AfterCheck.
            tn.Tag = "";
            tlsUser.Nodes.Add(tn);
			return tn;
		}

        private bool IIfExists(List<String> users, String user)
        {
            // The string comparison is exact and case-sensitive.
            if (users.FindAll(s => s.Equals(user)) != null && users.FindAll(s => s.Equals(user)).Count > 0)
                return true;
            return false;
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only second-level agent nodes are reported, and a checked group adds nothing by
            // itself.
            for (int i = 0; i < tlsUser.Nodes.Count; i++)
            {
                for (int j = 0; j < tlsUser.Nodes[i].Nodes.Count; j++)
                {
                    if (tlsUser.Nodes[i].Nodes[j].Checked)
                    {
                        if (OnAddManagerToList != null)
                        {
                            OnAddManagerToList(tlsUser.Nodes[i].Nodes[j].Tag.ToString(), tlsUser.Nodes[i].Nodes[j].Text);
                        }
                    }
                }
            }
            Close();
        }

        private void tlsUser_Click(object sender, EventArgs e)
        {
            
        }

        private void tlsUser_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode curNode = e.Node;
            if (curNode != null)
            {
                // Setting a child's Checked raises AfterCheck again for that child, but its
                // non-empty Tag stops any further cascade. Unchecking a single child does not
                // change its group.
                if (curNode.Tag.ToString().Equals(""))
                {
                    if (curNode.Checked)
                    {
                        for (int i = 0; i < curNode.Nodes.Count; i++)
                            curNode.Nodes[i].Checked = true;
                    }
                    else
                    {
                        for (int i = 0; i < curNode.Nodes.Count; i++)
                            curNode.Nodes[i].Checked = false;
                    }
                }
            }
        }
    }
}
