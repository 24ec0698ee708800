/*
 * Lets the user add or rename a phone number group, or add or edit one number in a group, all kept
 * in a per-user XML file named PhoneNumber.xml under the application's startup folder. The
 * constructor fixes the mode from the type and AED pair and sets the caption, label and text box;
 * btnUse_Click then runs the one of four branches that matches the same pair. Each group is one
 * PhoneNumber element under the Phone root, with the group name in its GroupName attribute and its
 * numbers as "number;" text. CreateXMLFile and AddNode serve only the add-group branch and
 * SelectNode the two group branches; the number branches load, edit and save the document
 * themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using IxdaVia;
using System.IO;

namespace CyteVia.UI
{
    /// <summary>
    /// 号码列表增加、编辑
    /// </summary>
    public class NumGroup_AE : Form
    {
        private System.ComponentModel.IContainer components;
        private LabelControl lblName;
        private TextEdit txtName;
        private SimpleButton btnCel;
        private SimpleButton btnUse;

        /// <summary>
        /// Only the parameterized constructor sets these; the parameterless one leaves both at 0,
        /// so btnUse_Click then behaves as "add group".
        /// </summary>
        private int intType; //0--号码组,1--电话号码
        private int intAED;  //0--增加,1--编辑

        /// <summary>
        /// The designer container is released only on an explicit Dispose (disposing true), and the
        /// base form is disposed after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumGroup_AE));
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.btnCel = new DevExpress.XtraEditors.SimpleButton();
			this.btnUse = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(49, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(72, 14);
			this.lblName.TabIndex = 14;
			this.lblName.Text = "号码组名称：";
			// 
			// txtName
			// 
			this.txtName.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtName.Location = new System.Drawing.Point(124, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(135, 21);
			this.txtName.TabIndex = 13;
			// 
			// btnCel
			// 
			this.btnCel.Location = new System.Drawing.Point(176, 43);
			this.btnCel.Name = "btnCel";
			this.btnCel.Size = new System.Drawing.Size(63, 23);
			this.btnCel.TabIndex = 18;
			this.btnCel.Text = "取消(&C)";
			this.btnCel.Click += new System.EventHandler(this.btnCel_Click);
			// 
			// btnUse
			// 
			this.btnUse.Location = new System.Drawing.Point(89, 43);
			this.btnUse.Name = "btnUse";
			this.btnUse.Size = new System.Drawing.Size(63, 23);
			this.btnUse.TabIndex = 17;
			this.btnUse.Text = "确定(&S)";
			this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
			// 
			// NumGroup_AE
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(315, 77);
			this.Controls.Add(this.btnCel);
			this.Controls.Add(this.btnUse);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NumGroup_AE";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "保存号码列表";
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 增加、编辑时临时存储的字段
        /// </summary>
        private string strGroupName = "";
        /// <summary>
        /// In number-edit mode this holds the number being replaced; in add-group mode it becomes
        /// the new group's initial text.
        /// </summary>
        private string strNumName = "";

        /// <summary>
        /// Keeps the designer caption and label, and the mode fields stay 0, so this form adds a
        /// group whose text is empty.
        /// </summary>
        public NumGroup_AE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="type">0--号码组,1--电话号码</param>
        /// <param name="AED">0--增加,1--编辑,</param>
        public NumGroup_AE(int type, int AED, string GroupName, string NumName)
        {
            // Fields are stored first, but the caption, label and text box assignments below must
            // follow InitializeComponent, which creates those controls.
            intType = type;
            intAED = AED;
            strGroupName = GroupName;
            strNumName = NumName;
            InitializeComponent();
            
            // The four checks cover each 0/1 combination; any other value leaves the designer
            // caption and label, and no branch in btnUse_Click will match.
            if (type == 0 && AED == 0)
            {
                this.Text = "添加号码组";
                lblName.Text = "号码组名称：";
            }

            if (type == 0 && AED == 1)
            {
                this.Text = "修改号码组";
                lblName.Text = "号码组名称：";
                // Only the edit modes prefill the box: renaming shows the old group name, editing
                // a number shows the old number.
                txtName.Text = GroupName;
            }

            if (type == 1 && AED == 0)
            {
                this.Text = "添加电话号码";
                lblName.Text = "电话号码：";
            }

            if (type == 1 && AED == 1)
            {
                this.Text = "修改电话号码";
                lblName.Text = "电话号码：";
                txtName.Text = NumName;
            }
        }

        /// <summary>
        /// 生成XML文件的方法
        /// </summary>
        /// <param name="fileName">文件的名字</param>
        /// <param name="personalPath">用户的名称</param>
        /// <param name="dbFileFullPath">文件的路径名称</param>
        /// <param name="xmlFilePath">文件的全路径</param>
        private void CreateXMLFile(string fileName, string personalPath, string dbFileFullPath, string xmlFilePath)
        {
            // The per-user folder may not exist yet on first use, and the XML file cannot be saved
            // into a missing directory.
            if (!Directory.Exists(dbFileFullPath))//创建目录
            {
                Directory.CreateDirectory(dbFileFullPath);
            }
            XmlDocument xmldoc = new XmlDocument();
            // The declaration is appended before the root, since XML requires it to come first in
            // the document.
            XmlNode xmlNode = xmldoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");//创建说明
            xmldoc.AppendChild(xmlNode);
            XmlElement root = xmldoc.CreateElement("Phone");//创建根节点并添加到xml文件中
            xmldoc.AppendChild(root);
            // A failed save is swallowed here; btnUse_Click detects it afterwards by checking
            // whether the file now exists.
            try
            {
                xmldoc.Save(xmlFilePath);//将XML文档附加到指定文件  
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 插入节点的方法
        /// </summary>
        /// <param name="numStr">电话号码字符串</param>
        /// <param name="xmlFilePath">文件的全路径</param>
        /// <param name="groupName">电话号码组的名称</param>
        private void AddNode(string numStr, string xmlFilePath, string groupName)
        {
            // Expects an existing file with a Phone root; the element is appended with no
            // duplicate check, as the caller runs SelectNode first.
            XmlDocument doc = new XmlDocument();
            // Without a resolver, loading does not fetch external resources the document might
            // reference.
            doc.XmlResolver = null;
            doc.Load(xmlFilePath);
            XmlNode root = doc.SelectSingleNode("Phone");//获得根节点
            XmlElement newElement = doc.CreateElement("PhoneNumber");//创建元素节点
            newElement.SetAttribute("GroupName", groupName);//节点的属性是号码组的名称
            newElement.InnerText = numStr;
            root.AppendChild(newElement);//添加到根节点中
            try
            {
                doc.Save(xmlFilePath);//将XML文档附加到指定文件
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 查找节点的方法
        /// </summary>
        /// <param name="xmlFilePath">文件的全路径</param>
        /// <param name="groupName">电话号码组的名称</param>
        /// <returns>返回false或者true</returns>
        private bool SelectNode(string xmlFilePath, string groupName)
        {
            // Case-sensitive exact match on GroupName; the scan stops at the first hit and returns
            // false for a root with no children.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(xmlFilePath);
            XmlElement xmlNode = (XmlElement)xmldoc.SelectSingleNode("Phone");//获得根节点
            XmlNodeList nodeList = xmlNode.ChildNodes;
            bool bflag = false;
            for (int i = 0; i < nodeList.Count; i++)
            {
                // The cast assumes every child of Phone is an element, as the writers in this form
                // add only PhoneNumber elements.
                string selectGroupName = ((XmlElement)nodeList.Item(i)).GetAttribute("GroupName");//根据节点的属性选择节点
                if (selectGroupName == groupName)
                {
                    bflag = true;
                    break;
                }
            }
            return bflag;
        }
  
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUse_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only entry stops here, before any file is touched.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show("名称不能为空！");
                return;
            }

            string fileName = "PhoneNumber.xml";
            string personalPath = AgsConnection.CurrentAgsConnection.UserName;
            string bin_dbFileFullPath = Application.StartupPath;

            string dbFileFullPath = bin_dbFileFullPath + "\\" + personalPath;
            string xmlFilePath = dbFileFullPath + "\\" + fileName;
            // The four branches are separate ifs, but the mode fields never change after
            // construction, so at most one runs.
            if (intType == 0 && intAED == 0)
            {
                string groupName = txtName.Text;
                // The file is created on the first group added, so SelectNode below always has a
                // file to load.
                if (!File.Exists(xmlFilePath))
                { 
                    CreateXMLFile(fileName, personalPath, dbFileFullPath, xmlFilePath);                
                }
  
                // Group names must be unique because the number branches locate a group by its
                // name alone.
                if (SelectNode(xmlFilePath, groupName))
                {
                     MessageBox.Show("组名已存在请重新输入！");
                     return;
                }
                else
                {
                    if (File.Exists(xmlFilePath))
                    {
                        // A new group starts with the numbers given (none from the group list, the
                        // send list from AddNumGroup); more are appended by the phone number branches.
                        AddNode(strNumName, xmlFilePath, groupName);
                        MessageBox.Show("已保存");
                        this.Close();
                    }
                    else MessageBox.Show("系统文件不存在，保存失败");
                }
            }
            // Rename: because the new name is checked against all groups, entering the unchanged
            // name is refused as already existing.
            if (intType == 0 && intAED == 1)
            {
                if (SelectNode(xmlFilePath, txtName.Text))
                {
                    MessageBox.Show("组名已存在请重新输入！");
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlFilePath);
                XmlElement xmlNode = (XmlElement)doc.SelectSingleNode("Phone");//获得根节点
                XmlNodeList nodeList = xmlNode.ChildNodes;
                bool bflag = false;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string selectGroupName = ((XmlElement)nodeList.Item(i)).GetAttribute("GroupName");
                    // The first element whose name equals the trimmed old name is renamed and the
                    // file is saved at once.
                    if(selectGroupName==strGroupName.Trim())
                    {
                        bflag = true;
                        ((XmlElement)nodeList.Item(i)).SetAttribute("GroupName", txtName.Text.Trim());
                        doc.Save(xmlFilePath);
                        break;
                    }
                }
                if (bflag)
                {
                    MessageBox.Show("已修改");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("未找到相应的记录");
                }
            }

            // Add a number: the group is located by comparing trimmed names on both sides.
            if (intType == 1 && intAED == 0)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlFilePath);
                XmlElement xmlNode = (XmlElement)doc.SelectSingleNode("Phone");//获得根节点

                XmlNodeList nodeList = xmlNode.ChildNodes;
                bool bflag = false;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string selectGroupName = ((XmlElement)nodeList.Item(i)).GetAttribute("GroupName");
                    if (selectGroupName.Trim() == strGroupName.Trim())
                    {
                        string innertext = ((XmlElement)nodeList.Item(i)).InnerText;
                        // Numbers sit in the group's text as "number;" pairs, so the lookup
                        // compares whole entries between separators. For example, in "111;222;",
                        // adding "222" finds ";222;" and is refused, while adding "22" is not.
                        if ((";" + innertext).Contains(";" + txtName.Text + ";"))
                        {
                            MessageBox.Show("此号码已存在");
                            return;
                        }
                        bflag = true;
                        // The trimmed number is appended with its trailing separator, e.g. "111;"
                        // plus "222" gives "111;222;".
                        innertext = innertext + txtName.Text.Trim() + ";";
                        ((XmlElement)nodeList.Item(i)).InnerText = innertext;
                        doc.Save(xmlFilePath);
                        break;
                    }
                }
                // bflag stays false only when no group matched, in which case nothing was saved.
                if (bflag)
                {
                    MessageBox.Show("已保存");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("未找到相应的记录");
                }
            }

            // Edit a number: the old entry is removed first, then the new one is checked and
            // appended.
            if (intType == 1 && intAED == 1)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlFilePath);
                XmlElement xmlNode = (XmlElement)doc.SelectSingleNode("Phone");//获得根节点

                XmlNodeList nodeList = xmlNode.ChildNodes;
                bool bflag = false;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string selectGroupName = ((XmlElement)nodeList.Item(i)).GetAttribute("GroupName");
                    if (selectGroupName.Trim() == strGroupName.Trim())
                    {
                        string innertext = ((XmlElement)nodeList.Item(i)).InnerText;
                        // Removes the old number before the duplicate check, so re-entering it is
                        // allowed. For "111;222;" with old "222", Split gives "111", "222" and "",
                        // the filter keeps "111" and "", and Join yields "111;".
                        innertext = string.Join(";", Array.FindAll(innertext.Split(';'), s => s != strNumName));
                        if ((";" + innertext).Contains(";" + txtName.Text + ";"))
                        {
                            MessageBox.Show("此号码已存在");
                            return;
                        }
                        bflag = true;
                        // The edited number goes to the end, so "111;222;" with 222 changed to 333
                        // becomes "111;333;", and entries can change order.
                        innertext = innertext +  txtName.Text.Trim() + ";";
                        ((XmlElement)nodeList.Item(i)).InnerText = innertext;
                        doc.Save(xmlFilePath);
                        break;
                    }
                }
                if (bflag)
                {
                    MessageBox.Show("已修改");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("未找到相应的记录");
                }
            }
        }

        /// <summary>
        /// 按钮触发关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to the file.
            this.Close();
        }
    }
}
