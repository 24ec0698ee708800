/*
 * Lets the user browse and edit named groups of phone numbers kept in a per-user XML file, and
 * copy one group into the message form's telephone box. Every handler rebuilds the path from the
 * startup folder, the current connection's user name and fileName, then loads the file fresh, so
 * the trees only mirror what is on disk. The file is read as a "Phone" root whose child elements
 * carry a GroupName attribute and hold the group's numbers as semicolon-separated text. Selecting
 * a group fills the number tree and records strGroupName for the number add and edit buttons;
 * every edit action ends with Init.
 */
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using IxdaVia;
using CyteVia.UserControl;

namespace CyteVia.UI
{
    public class ShowNumGroup : XtraForm
    {
        private IContainer components;
        private DXTreeView treeGroupList;
        private SimpleButton btnCel;
        private SimpleButton btnUse;
        private GroupBox groupBox3;
        private GroupBox groupBox1;
        private DXTreeView TreeNumList;
        private SimpleButton sbtnGroupAdd;
        private SimpleButton sbtnGroupUpDate;
        private SimpleButton sbtnGroupDel;
        private SimpleButton sbtnNumDel;
        private SimpleButton sbtnNumUpdate;
        private SimpleButton sbtnNumAdd;
        /// <summary>
        /// The form whose memo_Telephone text btnUse_Click overwrites with the chosen group's
        /// numbers.
        /// </summary>
        private UserControl_MsgMain msgMain;
        /// <summary>
        /// Relative name only; each handler joins it under Application.StartupPath and a folder
        /// named after the current user name.
        /// </summary>
        private string fileName = "PhoneNumber.xml";
        /// <summary>
        /// Text of the group last picked in treeGroupList, set only in treeGroupList_AfterSelect;
        /// it keeps its old value after Init clears the trees.
        /// </summary>
        private string strGroupName = "";

        public ShowNumGroup(UserControl_MsgMain frmmain)
        {
            msgMain = frmmain;

            // Init fills the trees, so the designer code must create them first.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Empties both trees but refills only the group list, so the number tree stays empty until
        /// a group is selected again.
        /// </summary>
        public void Init()
        {
            treeGroupList.Nodes.Clear();
            TreeNumList.Nodes.Clear();

            // XmlDocument.Load throws if this file does not exist, so opening the form needs the
            // per-user file in place.
            string xmlFilePath = Application.StartupPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\" + fileName;
            List<string> li = GetGroupName(xmlFilePath);
            foreach (string s in li)
            {
                // GetAttribute returns "" for a child with no GroupName, and such groups are not
                // shown.
                if (s != "")
                {
                    treeGroupList.Nodes.Add(s);
                }
            }
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            // Nothing selected counts as an empty name, so the user is warned and the form stays
            // open.
            string groupName = treeGroupList.SelectedNode == null ? "" : treeGroupList.SelectedNode.Text;

            if (string.IsNullOrEmpty(groupName))
            {
                MessageBox.Show("请选择要导入的号码组！");
                return;
            }

            string xmlFilePath = Application.StartupPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\" + fileName;
            string[] numList = GetNumList(xmlFilePath, groupName);
            // Each number gets a trailing ';', e.g. ["139","138"] gives "139;138;"; an unknown
            // group yields an empty string.
            StringBuilder num = new StringBuilder();
            foreach (string s in numList)
            {
                num.Append(s + ";");
            }


            // Replaces, rather than appends to, whatever the telephone box already held.
            msgMain.memo_Telephone.Text = num.ToString();
            this.Close();           
        }

        /// <summary>
        /// Returns the GroupName of every child of the root in document order, including empty
        /// names and duplicates; callers filter the empties.
        /// </summary>
        private List<string> GetGroupName(string xmlFilePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With a null resolver, Load does not fetch external resources such as a DTD.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFilePath);
            XmlElement xmlEle = (XmlElement)xmlDoc.SelectSingleNode("Phone");
            XmlNodeList node = xmlEle.ChildNodes;
            List<string> li = new List<string>();
            for (int i = 0; i < node.Count; i++)
            {
                string GroupName = ((XmlElement)node.Item(i)).GetAttribute("GroupName");
                li.Add(GroupName);
            }
            return li;
        }

        /// <summary>
        /// Uses the first child whose GroupName equals groupName exactly, with no trimming and
        /// case-sensitive, and splits its text on ';'.
        /// </summary>
        private string[] GetNumList(string xmlFilePath, string groupName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFilePath);
            XmlElement xmlEle = (XmlElement)xmlDoc.SelectSingleNode("Phone");
            XmlNodeList node = xmlEle.ChildNodes;

            string number = "";
            for (int i = 0; i < node.Count; i++)
            {
                string GroupName = ((XmlElement)node.Item(i)).GetAttribute("GroupName");
                if (GroupName == groupName)
                {
                    number = ((XmlElement)node.Item(i)).InnerText;
                    break;
                }
            }
            // Covers both no matching group and a group with empty text, so Substring is never
            // called with length -1.
            if (number.Length == 0)
            {
                return new string[0];
            }
            // The last character is dropped as the trailing separator: "139;138;" becomes
            // "139;138" and then ["139","138"]; inner empty entries such as in "139;;138;" survive
            // as "" items.
            string[] AllNumberList = number.Substring(0, number.Length - 1).Split(';');
            return AllNumberList;
        }

        private void treeGroupList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNumList.Nodes.Clear();

            // Remembered for the number add and edit buttons, which send it instead of re-reading
            // the selection.
            strGroupName = e.Node.Text;

            string groupName = e.Node.Text;
            string xmlFilePath = Application.StartupPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\" + fileName;
            string[] numList = GetNumList(xmlFilePath, groupName);
            foreach (string s in numList)
            {
                if (s != "")
                {
                    TreeNumList.Nodes.Add(s);
                }
            }
        }

        private void btnCel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 导入

        /// <summary>
        /// 添加组名
        /// </summary>
        private void sbtnGroupAdd_Click(object sender, EventArgs e)
        {
            // Group buttons pass 0 as the first NumGroup_AE argument and number buttons 1; the
            // second is 0 for add and 1 for edit. ShowDialog blocks until the dialog closes, so
            // Init then reloads from the file.
            NumGroup_AE gae = new NumGroup_AE(0, 0, "", "");            
            gae.ShowDialog();

            Init();
        }

        /// <summary>
        /// 修改组名
        /// </summary>
        private void sbtnGroupUpDate_Click(object sender, EventArgs e)
        {
            if (treeGroupList.SelectedNode == null || string.IsNullOrEmpty(treeGroupList.SelectedNode.Text))
            {
                MessageBox.Show("请选择要修改数据");
                Application.DoEvents();
                return;
            }

            // The selected group name is trimmed before being handed to the dialog.
            NumGroup_AE gae = new NumGroup_AE(0, 1, treeGroupList.SelectedNode.Text.Trim(), "");            
            gae.ShowDialog();

            Init();
        }

        /// <summary>
        /// 删除组名
        /// </summary>
        private void sbtnGroupDel_Click(object sender, EventArgs e)
        {
            if (treeGroupList.SelectedNode == null || string.IsNullOrEmpty(treeGroupList.SelectedNode.Text))
            {
                MessageBox.Show("请选择要删数据");
                Application.DoEvents();
                return;
            }

            string xmlFilePath = Application.StartupPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\" + fileName;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFilePath);
            XmlElement xmlEle = (XmlElement)xmlDoc.SelectSingleNode("Phone");
            XmlNodeList node = xmlEle.ChildNodes;
            bool ifFind = false;
            // Only the first child whose GroupName matches the selected text exactly is removed;
            // another group with the same name stays.
            for (int i = 0; i < node.Count; i++)
            {
                string groupName = ((XmlElement)node.Item(i)).GetAttribute("GroupName");
                if (groupName == treeGroupList.SelectedNode.Text)
                {
                    ifFind = true;
                    // Removing a child shrinks the live ChildNodes list, and the loop breaks right
                    // after the save.
                    xmlEle.RemoveChild(node.Item(i));
                    xmlDoc.Save(xmlFilePath);
                    break;
                }
            }
            if (ifFind)
            {
                MessageBox.Show("已删除");
            }
            else
            {
                MessageBox.Show("未找到相应的记录");
            }
            Init();
        }


        /// <summary>
        /// 添加号码
        /// </summary>
        private void sbtnNumAdd_Click(object sender, EventArgs e)
        {
            if (treeGroupList.SelectedNode == null || string.IsNullOrEmpty(treeGroupList.SelectedNode.Text))
            {
                MessageBox.Show("请选择号码组");
                Application.DoEvents();
                return;
            }

            // Sends strGroupName, the group last selected; the guard only checks that some group
            // is currently selected.
            NumGroup_AE gae = new NumGroup_AE(1, 0, strGroupName, "");            
            gae.ShowDialog();

            Init();
        }

        /// <summary>
        /// 修改号码
        /// </summary>
        private void sbtnNumUpdate_Click(object sender, EventArgs e)
        {
            if (TreeNumList.SelectedNode == null || string.IsNullOrEmpty(TreeNumList.SelectedNode.Text))
            {
                MessageBox.Show("请选择要修改数据");
                Application.DoEvents();
                return;
            }

            // Passes both the group and the trimmed selected number so the dialog knows which
            // entry to change.
            NumGroup_AE gae = new NumGroup_AE(1, 1, strGroupName, TreeNumList.SelectedNode.Text.Trim());            
            gae.ShowDialog();

            Init();
        }

        /// <summary>
        /// 删除号码
        /// </summary>
        private void sbtnNumDel_Click(object sender, EventArgs e)
        {
            // A group must also be selected, since the XML element is looked up by that group's
            // name.
            if (TreeNumList.SelectedNode == null || treeGroupList.SelectedNode == null || string.IsNullOrEmpty(TreeNumList.SelectedNode.Text))
            {
                MessageBox.Show("请选择要删数据");
                Application.DoEvents();
                return;
            }

            string xmlFilePath = Application.StartupPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\" + fileName;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFilePath);
            XmlElement xmlEle = (XmlElement)xmlDoc.SelectSingleNode("Phone");
            XmlNodeList node = xmlEle.ChildNodes;
            bool ifFind = false;
            for (int i = 0; i < node.Count; i++)
            {
                string groupName = ((XmlElement)node.Item(i)).GetAttribute("GroupName");
                // Unlike group deletion, both names are trimmed before comparing.
                if (groupName.Trim() == treeGroupList.SelectedNode.Text.Trim())
                {
                    string xex = ((XmlElement)node.Item(i)).InnerText;
                    // Wrapping in semicolons matches whole entries only: for text "139;138;" it
                    // searches ";139;138;" for ";138;", so "13" or "38" would not match.
                    string entry = ";" + TreeNumList.SelectedNode.Text + ";";
                    if ((";" + xex).Contains(entry))
                    {
                        // Example: text "139;138;" with number 138 splits to ["139","138",""],
                        // filtering leaves ["139",""], and joining gives "139;", keeping the
                        // trailing separator GetNumList strips.
                        ifFind = true;

                        // Every whole entry equal to the number is removed from this group's
                        // text, not just the first.
                        xex = string.Join(";", Array.FindAll(xex.Split(';'), s => s != TreeNumList.SelectedNode.Text));

                        ((XmlElement)node.Item(i)).InnerText = xex;
                        xmlDoc.Save(xmlFilePath);

                        // Stops at the first same-named group that holds the number; same-named
                        // groups lacking it are passed over and the search goes on.
                        break;
                    }
                }
            }
            if (ifFind)
            {
                MessageBox.Show("已删除");
            }
            else
            {
                MessageBox.Show("未找到相应的记录");
            }
            // Reloading clears the number tree, so the user reselects the group to see the result.
            Init();
        }
        #endregion

        /// <summary>
        /// Releases designer-created components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowNumGroup));
            this.treeGroupList = new DevExpress.Utils.Design.DXTreeView();
            this.btnCel = new DevExpress.XtraEditors.SimpleButton();
            this.btnUse = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TreeNumList = new DevExpress.Utils.Design.DXTreeView();
            this.sbtnGroupAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnGroupUpDate = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnGroupDel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnNumDel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnNumUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnNumAdd = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeGroupList
            // 
            this.treeGroupList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGroupList.ItemHeight = 20;
            this.treeGroupList.Location = new System.Drawing.Point(3, 18);
            this.treeGroupList.Name = "treeGroupList";
            this.treeGroupList.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.SingleSelect;
            this.treeGroupList.ShowRootLines = false;
            this.treeGroupList.Size = new System.Drawing.Size(130, 248);
            this.treeGroupList.TabIndex = 18;
            this.treeGroupList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeGroupList_AfterSelect);
            // 
            // btnCel
            // 
            this.btnCel.Location = new System.Drawing.Point(244, 322);
            this.btnCel.Name = "btnCel";
            this.btnCel.Size = new System.Drawing.Size(63, 23);
            this.btnCel.TabIndex = 21;
            this.btnCel.Text = "关闭(&C)";
            this.btnCel.Click += new System.EventHandler(this.btnCel_Click);
            // 
            // btnUse
            // 
            this.btnUse.Location = new System.Drawing.Point(172, 322);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(63, 23);
            this.btnUse.TabIndex = 20;
            this.btnUse.Text = "导入(&S)";
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.treeGroupList);
            this.groupBox3.Location = new System.Drawing.Point(8, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(136, 269);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "列表";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TreeNumList);
            this.groupBox1.Location = new System.Drawing.Point(150, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(174, 269);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "号码";
            // 
            // TreeNumList
            // 
            this.TreeNumList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeNumList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeNumList.ItemHeight = 20;
            this.TreeNumList.Location = new System.Drawing.Point(3, 18);
            this.TreeNumList.Name = "TreeNumList";
            this.TreeNumList.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.SingleSelect;
            this.TreeNumList.ShowRootLines = false;
            this.TreeNumList.Size = new System.Drawing.Size(168, 248);
            this.TreeNumList.TabIndex = 18;
            // 
            // sbtnGroupAdd
            // 
            this.sbtnGroupAdd.Location = new System.Drawing.Point(8, 287);
            this.sbtnGroupAdd.Name = "sbtnGroupAdd";
            this.sbtnGroupAdd.Size = new System.Drawing.Size(39, 23);
            this.sbtnGroupAdd.TabIndex = 24;
            this.sbtnGroupAdd.Text = "添加";
            this.sbtnGroupAdd.Click += new System.EventHandler(this.sbtnGroupAdd_Click);
            // 
            // sbtnGroupUpDate
            // 
            this.sbtnGroupUpDate.Location = new System.Drawing.Point(55, 287);
            this.sbtnGroupUpDate.Name = "sbtnGroupUpDate";
            this.sbtnGroupUpDate.Size = new System.Drawing.Size(39, 23);
            this.sbtnGroupUpDate.TabIndex = 25;
            this.sbtnGroupUpDate.Text = "修改";
            this.sbtnGroupUpDate.Click += new System.EventHandler(this.sbtnGroupUpDate_Click);
            // 
            // sbtnGroupDel
            // 
            this.sbtnGroupDel.Location = new System.Drawing.Point(102, 287);
            this.sbtnGroupDel.Name = "sbtnGroupDel";
            this.sbtnGroupDel.Size = new System.Drawing.Size(39, 23);
            this.sbtnGroupDel.TabIndex = 26;
            this.sbtnGroupDel.Text = "删除";
            this.sbtnGroupDel.Click += new System.EventHandler(this.sbtnGroupDel_Click);
            // 
            // sbtnNumDel
            // 
            this.sbtnNumDel.Location = new System.Drawing.Point(282, 287);
            this.sbtnNumDel.Name = "sbtnNumDel";
            this.sbtnNumDel.Size = new System.Drawing.Size(39, 23);
            this.sbtnNumDel.TabIndex = 29;
            this.sbtnNumDel.Text = "删除";
            this.sbtnNumDel.Click += new System.EventHandler(this.sbtnNumDel_Click);
            // 
            // sbtnNumUpdate
            // 
            this.sbtnNumUpdate.Location = new System.Drawing.Point(235, 287);
            this.sbtnNumUpdate.Name = "sbtnNumUpdate";
            this.sbtnNumUpdate.Size = new System.Drawing.Size(39, 23);
            this.sbtnNumUpdate.TabIndex = 28;
            this.sbtnNumUpdate.Text = "修改";
            this.sbtnNumUpdate.Click += new System.EventHandler(this.sbtnNumUpdate_Click);
            // 
            // sbtnNumAdd
            // 
            this.sbtnNumAdd.Location = new System.Drawing.Point(188, 287);
            this.sbtnNumAdd.Name = "sbtnNumAdd";
            this.sbtnNumAdd.Size = new System.Drawing.Size(39, 23);
            this.sbtnNumAdd.TabIndex = 27;
            this.sbtnNumAdd.Text = "添加";
            this.sbtnNumAdd.Click += new System.EventHandler(this.sbtnNumAdd_Click);
            // 
            // ShowNumGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 358);
            this.Controls.Add(this.sbtnNumDel);
            this.Controls.Add(this.sbtnNumUpdate);
            this.Controls.Add(this.sbtnNumAdd);
            this.Controls.Add(this.sbtnGroupDel);
            this.Controls.Add(this.sbtnGroupUpDate);
            this.Controls.Add(this.sbtnGroupAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCel);
            this.Controls.Add(this.btnUse);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowNumGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入接收人列表";
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
