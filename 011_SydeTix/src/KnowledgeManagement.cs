/*
 * Provides a dialog for storing, per department or per agent, a knowledge-base management address
 * and a knowledge-base address in an XML file under a folder named after the connected user, and
 * for telling an agent over XMPP when their own addresses are saved. The constructor builds the
 * file path and fills a two-level tree (departments, then agents) from Util.AgentAll. Selecting a
 * node loads that node's record into the two text boxes. The check box copies the parent
 * department's values into the boxes. Saving reloads the whole list, updates or appends the record
 * keyed by the selected node's Tag, and rewrites the file. UserService is a plain holder of five
 * user and service values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using System.Net.Sockets;
using Model;
using JALLEVIO.Login;
using IxdaVia;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Collections;
using SydeTix;
using DataHandler;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.vcard;
using agsXMPP;
using System.Xml.Serialization;

namespace SydeTix
{
    /// <summary>
    /// Plain data holder: each property just reads or writes its backing field, with no checks.
    /// </summary>
    public class UserService
    {
        private string _userName;
        private string _serviceName;
        private int _serviceId;
        private int _serviceCount;
        private string _chargeType;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }
        public int ServiceId
        {
            get { return _serviceId; }
            set { _serviceId = value; }
        }
        public int ServiceCount
        {
            get { return _serviceCount; }
            set { _serviceCount = value; }
        }
        public string ChargeType
        {
            get { return _chargeType; }
            set { _chargeType = value; }
        }
    }
    public class Frm_KnowledgeManagement : XtraForm
    {
        /// <summary>
        /// Created when the type is first used. GetFrm replaces it once the form has been closed
        /// and disposed, so at most one live dialog is handed out.
        /// </summary>
        private static Frm_KnowledgeManagement frm = new Frm_KnowledgeManagement();
        private string m_SystemPath;//获取应用程序路径
        private string m_PersonalConfig;

        /// <summary>
        /// Folder segment with a leading backslash, so plain string concatenation with m_SystemPath
        /// yields a valid path.
        /// </summary>
        private string m_MyFolder;

        /// <summary>
        /// Full path of the XML file. Every read and write in this form goes through it.
        /// </summary>
        private string menegementUrl = "";//知识库管理地址路径

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.Utils.Design.DXTreeView treeAgent;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnSbmit;
        private DevExpress.XtraEditors.CheckEdit ckbSet;
        private DevExpress.XtraEditors.TextEdit txtManagementURL;
        private DevExpress.XtraEditors.TextEdit txtURL;

        public Frm_KnowledgeManagement()
        {
            InitializeComponent();
            m_PersonalConfig = "\\faqmanseting.xml";//知识库管理地址
            m_SystemPath = Util.AppPath;
            m_MyFolder = "\\" + AgsConnection.CurrentAgsConnection.UserName;
            // For example, an AppPath of C:\App and user name bob give
            // C:\App\bob\faqmanseting.xml. The bob folder is not created here, so writing fails if
            // it is missing.
            menegementUrl = m_SystemPath + m_MyFolder + m_PersonalConfig;
            // The tree is filled only once, in the constructor. Agents added to Util.AgentAll
            // later appear only in a newly created form.
            ShowAgentFriendList(this.treeAgent);
        }
        /// <summary>
        /// 获得窗体
        /// </summary>
        /// <returns></returns>
        public static Frm_KnowledgeManagement GetFrm()
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new Frm_KnowledgeManagement();
            }
            frm.Activate();
            return frm;
        }
        /// <summary>
        /// 显示坐席列表
        /// </summary>
        /// <param name="view"></param>
        private void ShowAgentFriendList(DevExpress.Utils.Design.DXTreeView view)
        {
            // Departments are created as they are first met. Their order follows Hashtable
            // enumeration, which is unspecified.
            Hashtable userList = Util.AgentAll;
            view.Nodes.Clear();
            foreach (AgentStatus obj in userList.Values)
            {
                TreeNode node = new TreeNode();
                node.Text = obj.NickName;
                node.Name = Util.CheckIsWebJid(obj.AgentJid.ToString());
                node.Tag = obj.AgentJid;
                // Department nodes use the department name as their key, so ContainsKey finds an
                // existing group. Level 0 is therefore a department and level 1 an agent, the
                // depth the other handlers test.
                if (view.Nodes.ContainsKey(obj.DeptName))
                {
                    view.Nodes[obj.DeptName].Nodes.Add(node);
                }
                else 
                {
                    TreeNode parentnode = new TreeNode();
                    parentnode.Text = obj.DeptName;
                    parentnode.Name = obj.DeptName;
                    parentnode.Tag = obj.DeptName;
                    parentnode.Nodes.Add(node);
                    view.Nodes.Add(parentnode);
                }
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSbmit_Click(object sender, EventArgs e)
        {
            if (treeAgent.SelectedNode == null)
            {
                return;
            }
            // The record key is the node's Tag: the agent's Jid for level 1, or the department
            // name for level 0. Both kinds of record share one list and one Jid field.
            string jid = treeAgent.SelectedNode.Tag.ToString();
            string ManagementURL = txtManagementURL.Text;
            string URL = txtURL.Text;
            try
            {
                if (File.Exists(m_SystemPath + m_MyFolder + m_PersonalConfig))
                {
                    List<FaqMan> list = this.DeserializeXML<FaqMan>(menegementUrl);
                    // DeserializeXML returns null when the file cannot be read or parsed. Starting
                    // from an empty list means the rewrite below replaces the unreadable content
                    // with just this record.
                    if (list == null)
                    {
                        list = new List<FaqMan>();
                    }
                    bool b = false;
                    foreach (FaqMan faqman in list)
                    {
                        // Only the first record with this key is updated. Any later duplicates are
                        // left unchanged.
                        if (faqman.Jid == jid)
                        {
                            b = true;
                            faqman.ManagementURL = ManagementURL;
                            faqman.Url = URL;
                            break;
                        }
                    }
                    if (!b)
                    {
                        FaqMan faqman = new FaqMan();
                        faqman.Jid = jid;
                        faqman.ManagementURL = ManagementURL;
                        faqman.Url = URL;
                        list.Add(faqman);
                    }
                    this.SerializeXML<FaqMan>(list, menegementUrl);
                }
                else
                {
                    List<FaqMan> list = new List<FaqMan>();
                    FaqMan faqman = new FaqMan();
                    faqman.Jid = jid;
                    faqman.ManagementURL = ManagementURL;
                    faqman.Url = URL;
                    list.Add(faqman);
                    this.SerializeXML<FaqMan>(list, menegementUrl);
                }
            }
            catch (Exception ex)
            {
                // Returning here means no notification is sent and no success message is shown
                // when the write fails.
                MessageBox.Show("保存失败!" + ex.Message);
                return;
            }
            //给坐席发消息告诉坐席知识库更改
            if (treeAgent.SelectedNode.Level == 1)
            {
                agsXMPP.protocol.client.Message m = new agsXMPP.protocol.client.Message();
                m.GenerateId();
                m.Type = MessageType.chat;
                m.To = new Jid(jid);
                // An empty address is shown in the body as a placeholder word instead of a blank.
                m.Body = "<font face=宋体 color=red style=font-size:12.5px>系统提示：你的知识库地址更改，知识库管理地址：" + (ManagementURL == "" ? "无" : ManagementURL) + "。知识库地址：" + (URL == "" ? "无" : URL) + "</font>";
                // The raw addresses travel again as attributes, so a receiver can read them
                // without parsing the HTML body.
                m.Attributes.Add("FaqMessageType", FaqMessageType.ServerMessage.ToString());
                Model.Agent myAgent = Util.MyUser as Model.Agent;
                // The sender name falls back to the connection's user name when MyUser is not a
                // Model.Agent or its nickname is empty.
                string nickName = myAgent == null ? AgsConnection.CurrentAgsConnection.UserName : (myAgent.NickName.Equals("") ? AgsConnection.CurrentAgsConnection.UserName : myAgent.NickName);
                m.Attributes.Add("knowledgeurl", "knowledgeurl");
                m.Attributes.Add("txtManagementURL", ManagementURL);
                m.Attributes.Add("txtURL", URL);
                // The quoted separators keep the local-time stamp in yyyy-MM-dd HH:mm:ss form
                // whatever the current culture.
                m.Attributes.Add("sendTime", System.DateTime.Now.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss"));
                m.Attributes.Add("nickName", nickName);
                m.Attributes.Add("value", "系统提示：你的知识库地址更改，知识库管理地址：" + (ManagementURL == "" ? "无" : ManagementURL) + "。知识库地址更改为：" + (URL == "" ? "无" : URL));
                AgsConnection.CurrentAgsConnection.Send(m);
            }
            MessageBox.Show("保存成功!");
        }
        private void SerializeXML<T>(List<T> faqlist, string filepath)
        {
            // XmlSerializer over List<T> writes a root element of ArrayOf plus the type name.
            // DeserializeXML must use the same List<T> type to read it back.
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            // FileMode.Create truncates any existing file, so the whole list is rewritten each
            // time. Any exception here is passed on to the caller.
            Stream stream = new FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            serializer.Serialize(stream, faqlist);
            stream.Close();
        }
        /// <summary>
        /// Returns null, not an empty list, both when the file is absent and on any read or parse
        /// exception, so callers must test for null. The existence check uses menegementUrl, the
        /// same path every caller here passes.
        /// </summary>
        private List<T> DeserializeXML<T>(string filpath)
        {
            List<T> list = new List<T>();
            if (File.Exists(menegementUrl))
            {
                try
                {
                    XmlSerializer serializer = new
                    XmlSerializer(typeof(List<T>));
                    Stream stream = new FileStream(filpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    list = (List<T>)serializer.Deserialize(stream);
                    stream.Close();
                    return list;
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        private void treeAgent_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The check box only makes sense for an agent, which has a parent department to copy
            // from.
            if (e.Node.Level == 1)
            {
                this.groupBox2.Text = "员工设置";
                this.lblName.Text = e.Node.Text + "知识库地址：";
                this.ckbSet.Visible = true;
            }
            else
            {
                this.groupBox2.Text = "部门设置";
                this.lblName.Text = e.Node.Text + "知识库地址：";
                this.ckbSet.Visible = false;
            }
            bool isExist = false;
            // The file is re-read on every selection, so records saved a moment ago are visible at
            // once.
            List<FaqMan> list = this.DeserializeXML<FaqMan>(menegementUrl);
            if (list != null && list.Count > 0)
            {
                foreach (FaqMan faqman in list)
                {
                    if (faqman.Jid == treeAgent.SelectedNode.Tag.ToString())
                    {
                        isExist = true;
                        txtManagementURL.Text = faqman.ManagementURL;
                        txtURL.Text = faqman.Url;
                        break;
                    }
                }
                // For an agent, the box is ticked when its loaded values equal the department's
                // record. Setting Checked also fires ckbSet_CheckedChanged, which copies the same
                // department values back into the boxes.
                if (e.Node.Level == 1)
                {
                    bool bn = false;
                    foreach (FaqMan faqman in list)
                    {
                        if (faqman.Jid == treeAgent.SelectedNode.Parent.Tag.ToString())
                        {
                            bn = true;
                            if (faqman.ManagementURL == txtManagementURL.Text && faqman.Url == txtURL.Text)
                            {
                                this.ckbSet.Checked = true;
                            }
                            else
                            {
                                this.ckbSet.Checked = false;
                            }
                            break;
                        }
                    }
                    // With no department record and an agent showing empty values, the two are
                    // treated as matching.
                    if (!bn && string.IsNullOrEmpty(txtManagementURL.Text) && string.IsNullOrEmpty(txtURL.Text))
                    {
                        this.ckbSet.Checked = true;
                    }
                }
            }
            // This runs last and overrides the ticks above. For example, an agent and a department
            // that both lack records gets ticked at the earlier step, then cleared and unticked
            // here.
            if (!isExist)
            {
                this.txtManagementURL.Text = "";
                this.txtURL.Text = "";
                this.ckbSet.Checked = false;
            }
            
        }
        /// <summary>
        /// 与部门设置相同选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSet_CheckedChanged(object sender, EventArgs e)
        {
            // Only ticking acts. Unticking leaves the copied values in place, and nothing is
            // written until Save is pressed.
            if (this.ckbSet.Checked)
            {
                List<FaqMan> list = this.DeserializeXML<FaqMan>(menegementUrl);
                if (list != null && list.Count > 0)
                {
                    bool isExist = false;
                    foreach (FaqMan faqman in list)
                    {
                        // Assumes the selected node is an agent with a parent. The box is visible
                        // only for level 1 nodes.
                        if (faqman.Jid == treeAgent.SelectedNode.Parent.Tag.ToString())
                        {
                            isExist = true;
                            txtManagementURL.Text = faqman.ManagementURL;
                            txtURL.Text = faqman.Url;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        this.txtManagementURL.Text = "";
                        this.txtURL.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Disposes designer-created components before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The tree allows multi-selection, but the handlers only read
        /// SelectedNode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_KnowledgeManagement));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeAgent = new DevExpress.Utils.Design.DXTreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            this.txtManagementURL = new DevExpress.XtraEditors.TextEdit();
            this.ckbSet = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSbmit = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManagementURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSet.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeAgent);
            this.groupBox1.Location = new System.Drawing.Point(12, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(172, 425);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "坐席列表";
            // 
            // treeAgent
            // 
            this.treeAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAgent.ItemHeight = 20;
            this.treeAgent.Location = new System.Drawing.Point(3, 18);
            this.treeAgent.Name = "treeAgent";
            this.treeAgent.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelectSameRootBranch;
            this.treeAgent.Size = new System.Drawing.Size(166, 404);
            this.treeAgent.TabIndex = 15;
            this.treeAgent.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAgent_AfterSelect);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtURL);
            this.groupBox2.Controls.Add(this.txtManagementURL);
            this.groupBox2.Controls.Add(this.ckbSet);
            this.groupBox2.Controls.Add(this.labelControl2);
            this.groupBox2.Controls.Add(this.labelControl1);
            this.groupBox2.Controls.Add(this.lblName);
            this.groupBox2.Location = new System.Drawing.Point(190, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(345, 393);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "部门设置";
            // 
            // txtURL
            // 
            this.txtURL.EditValue = "";
            this.txtURL.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtURL.Location = new System.Drawing.Point(27, 123);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(302, 21);
            this.txtURL.TabIndex = 14;
            // 
            // txtManagementURL
            // 
            this.txtManagementURL.EditValue = "";
            this.txtManagementURL.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtManagementURL.Location = new System.Drawing.Point(27, 76);
            this.txtManagementURL.Name = "txtManagementURL";
            this.txtManagementURL.Size = new System.Drawing.Size(302, 21);
            this.txtManagementURL.TabIndex = 13;
            // 
            // ckbSet
            // 
            this.ckbSet.Location = new System.Drawing.Point(25, 150);
            this.ckbSet.Name = "ckbSet";
            this.ckbSet.Properties.Caption = "与部门设置相同";
            this.ckbSet.Size = new System.Drawing.Size(129, 19);
            this.ckbSet.TabIndex = 12;
            this.ckbSet.Visible = false;
            this.ckbSet.CheckedChanged += new System.EventHandler(this.ckbSet_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(27, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(96, 14);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "知识库管理地址：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(27, 103);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "知识库地址：";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(27, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(108, 14);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "技术部知识库地址：";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(471, 402);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(59, 23);
            this.btnExit.TabIndex = 56;
            this.btnExit.Text = "关闭(&C)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSbmit
            // 
            this.btnSbmit.Location = new System.Drawing.Point(406, 402);
            this.btnSbmit.Name = "btnSbmit";
            this.btnSbmit.Size = new System.Drawing.Size(59, 23);
            this.btnSbmit.TabIndex = 55;
            this.btnSbmit.Text = "保存(&S)";
            this.btnSbmit.Click += new System.EventHandler(this.btnSbmit_Click);
            // 
            // Frm_KnowledgeManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 437);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSbmit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_KnowledgeManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "知识库管理";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManagementURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSet.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
