/*
 * Shows a dialog for picking chat rooms from one of three sources (the company's own rooms,
 * platform rooms, and rooms shared by other sites) and copying them into a target list. On load,
 * it records which rooms the caller already holds in lstExistInRoom, so that importing the same
 * room again is refused. Each time a source list is filled, every room's source type is also
 * stored in dicGroupRoomType, keyed by its ID string. On confirm, that stored type decides the
 * next step: an own room's ID is passed straight to OnSaveOK, while a shared room is first
 * registered through AddGroupRoom and the new ID is parsed from the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SydeTix
{
    /// <summary>
    /// 导入聊天室窗体
    /// </summary>
    public class Frm_ImportGroupRoom : Form
    {
        private System.Windows.Forms.ComboBox cboxRoomType;
        private System.Windows.Forms.Button btnLoginRoom;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvFrom;
        private System.Windows.Forms.ListView lvTo;
        /// <summary>
        /// Holds designer components so that Dispose can release them together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a source combo and lvFrom on the left, lvTo on the right, and
        /// buttons between and below them. lvFrom allows a single selection, which the import and
        /// enter handlers rely on by reading only SelectedItems[0].
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ImportGroupRoom));
            this.cboxRoomType = new System.Windows.Forms.ComboBox();
            this.btnLoginRoom = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lvFrom = new System.Windows.Forms.ListView();
            this.lvTo = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // cboxRoomType
            // 
            this.cboxRoomType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxRoomType.FormattingEnabled = true;
            this.cboxRoomType.Items.AddRange(new object[] {
            "自建聊天室",
            "星云平台聊天室",
            "其它网站共享聊天室"});
            this.cboxRoomType.Location = new System.Drawing.Point(85, 10);
            this.cboxRoomType.Name = "cboxRoomType";
            this.cboxRoomType.Size = new System.Drawing.Size(187, 20);
            this.cboxRoomType.TabIndex = 24;
            this.cboxRoomType.SelectedIndexChanged += new System.EventHandler(this.cboxRoomType_SelectedIndexChanged);
            // 
            // btnLoginRoom
            // 
            this.btnLoginRoom.Location = new System.Drawing.Point(16, 362);
            this.btnLoginRoom.Name = "btnLoginRoom";
            this.btnLoginRoom.Size = new System.Drawing.Size(94, 23);
            this.btnLoginRoom.TabIndex = 23;
            this.btnLoginRoom.Text = "进入聊天室(&E)";
            this.btnLoginRoom.UseVisualStyleBackColor = true;
            this.btnLoginRoom.Click += new System.EventHandler(this.btnLoginRoom_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(14, 400);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 22;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "在线帮助";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(377, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "聊天室列表:";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(561, 386);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(480, 386);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "确定(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(289, 180);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 18;
            this.btnDel.Text = "<--删除(&D)";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(289, 151);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 16;
            this.btnImport.Text = "-->导入(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "选择分类：";
            // 
            // lvFrom
            // 
            this.lvFrom.HideSelection = false;
            this.lvFrom.Location = new System.Drawing.Point(16, 38);
            this.lvFrom.MultiSelect = false;
            this.lvFrom.Name = "lvFrom";
            this.lvFrom.Size = new System.Drawing.Size(256, 316);
            this.lvFrom.TabIndex = 25;
            this.lvFrom.UseCompatibleStateImageBehavior = false;
            this.lvFrom.View = System.Windows.Forms.View.List;
            // 
            // lvTo
            // 
            this.lvTo.HideSelection = false;
            this.lvTo.Location = new System.Drawing.Point(379, 38);
            this.lvTo.Name = "lvTo";
            this.lvTo.Size = new System.Drawing.Size(257, 318);
            this.lvTo.TabIndex = 26;
            this.lvTo.UseCompatibleStateImageBehavior = false;
            this.lvTo.View = System.Windows.Forms.View.List;
            // 
            // Frm_ImportGroupRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 422);
            this.Controls.Add(this.lvTo);
            this.Controls.Add(this.lvFrom);
            this.Controls.Add(this.cboxRoomType);
            this.Controls.Add(this.btnLoginRoom);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_ImportGroupRoom";
            this.Text = "导入聊天室";
            this.Load += new System.EventHandler(this.Frm_ImportGroupRoom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 保存成功后的处理委托
        /// </summary>
        public event Frm_SetChatRoom.SaveOKHandler OnSaveOK;
        /// <summary>
        /// 登陆聊天室委托
        /// </summary>
        public event Frm_SNSSList.LoginGroupRoomHandler onLoginGroupRoom;
        /// <summary>
        /// 导入聊天室窗体 
        /// </summary>
        /// <param name="_lstSR">当前已存在的聊天室</param>
        public Frm_ImportGroupRoom(List<DataHandler.SNSSInfoMan.SubjectRoom> _lstSR)
        {
            InitializeComponent();
            // Keeps the caller's list so that Load can build the exclusion set from it. Load walks
            // this list, so it must not be null.
            lstSR = _lstSR;
        }
        private List<DataHandler.SNSSInfoMan.SubjectRoom> lstSR = null;
        /// <summary>
        /// Read once when the form is constructed; every server query and every saved room uses
        /// this value.
        /// </summary>
        int companyID = IxdaVia.Util.MyUser.CompanyID;
        /// <summary>
        /// IDs that count as already imported: the ID of each own room and the RefID of each shared
        /// room in lstSR, so a shared room is matched by the source room it points to.
        /// </summary>
        List<int> lstExistInRoom = new List<int>();

        /// <summary>
        /// 聊天室类型：0.自建聊天室，1.平台聊天室，2.其它网站共享聊天室
        /// </summary>
        Dictionary<string, int> dicGroupRoomType = new Dictionary<string, int>();

        /// <summary>
        /// 窗体加载时调用
        /// </summary>
        private void Frm_ImportGroupRoom_Load(object sender, EventArgs e)
        {
            // Setting index 0 raises SelectedIndexChanged, which loads the company's own rooms
            // into lvFrom.
            cboxRoomType.SelectedIndex = 0;
            lstExistInRoom.Clear();
            foreach (DataHandler.SNSSInfoMan.SubjectRoom item in lstSR)
            {
                switch (item.RefType)
                {
                    case 0:// 自建聊天室
                        // An own room is identified by its own ID. The Contains check keeps each
                        // ID in the list only once.
                        if (!lstExistInRoom.Contains(item.ID))
                            lstExistInRoom.Add(item.ID);
                        break;
                    case 1: // 平台客户共享聊天室
                    case 2: //其它网站客户共享的聊天室
                        // A shared room is identified by the room it refers to. A RefID of zero or
                        // less means there is no reference, so it is skipped.
                        if (item.RefID > 0 && !lstExistInRoom.Contains(item.RefID))
                            lstExistInRoom.Add(item.RefID);
                        break;
                }
            }
            //显示企业自建的聊天室
            this.GetMyCompanyGroupRoom();
        }

        /// <summary>
        /// 下拉选择改变值时发生
        /// </summary>
        private void cboxRoomType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index order matches the combo items (own, platform, other sites), which matches the
            // type codes 0, 1 and 2 stored in dicGroupRoomType.
            switch (cboxRoomType.SelectedIndex)
            {
                case 0:
                    this.GetMyCompanyGroupRoom();
                    break;
                case 1:
                    this.GetnorvitoGroupRoom();
                    break;
                case 2:
                    this.GetOtherSiteShareGroupRoom();
                    break;
            }
        }

        /// <summary>
        /// 得到其它网站客户共享的聊天室
        /// </summary>
        private void GetOtherSiteShareGroupRoom()
        {
            lvFrom.Items.Clear();
            // The second argument is passed as 1 to the shared-room query; its meaning is not
            // shown here.
            List<DataHandler.SNSSInfoMan.SubjectRoom> lstGR = DataHandler.DataAssembly.SNSSInfoHandler.GetOtherSiteSharedGroupRoomList(companyID, 1);
            System.Windows.Forms.ListViewItem lvi;
            foreach (DataHandler.SNSSInfoMan.SubjectRoom item in lstGR)
            {
                lvi = new System.Windows.Forms.ListViewItem();
                // The item's Name holds the room ID as text. Import later parses it back with
                // int.Parse and uses it as the key in lvTo and dicGroupRoomType.
                lvi.Name = item.ID.ToString();
                lvi.Text = item.RoomName;
                lvi.Tag = item;
                lvFrom.Items.Add(lvi);

                // An ID that is already recorded keeps its first type, so switching sources back
                // and forth does not overwrite it.
                if (!dicGroupRoomType.ContainsKey(item.ID.ToString()))
                {
                    dicGroupRoomType.Add(item.ID.ToString(), 2);
                }
            }
        }

        /// <summary>
        /// 得到我的公司群聊聊天室列表
        /// </summary>
        private void GetMyCompanyGroupRoom()
        {
            lvFrom.Items.Clear();
            List<DataHandler.SNSSInfoMan.SubjectRoom> lstGR = DataHandler.DataAssembly.SNSSInfoHandler.GetEPAllGroupRooms(companyID);
            System.Windows.Forms.ListViewItem lvi;
            foreach (DataHandler.SNSSInfoMan.SubjectRoom item in lstGR)
            {
                lvi = new System.Windows.Forms.ListViewItem();
                lvi.Name = item.ID.ToString();
                lvi.Text = item.RoomName;
                lvi.Tag = item;
                lvFrom.Items.Add(lvi);

                if (!dicGroupRoomType.ContainsKey(item.ID.ToString()))
                {
                    // Type 0 tells btnOK_Click to reuse this room's ID directly, with no server
                    // call.
                    dicGroupRoomType.Add(item.ID.ToString(), 0);
                }
            }
        }

        /// <summary>
        /// 获取平台客户的聊天室
        /// </summary>
        private void GetnorvitoGroupRoom()
        {
            lvFrom.Items.Clear();
            List<DataHandler.SNSSInfoMan.SubjectRoom> lstGR = DataHandler.DataAssembly.SNSSInfoHandler.GetnorvitoGroupRoomList(companyID);
            System.Windows.Forms.ListViewItem lvi;
            foreach (DataHandler.SNSSInfoMan.SubjectRoom item in lstGR)
            {
                lvi = new System.Windows.Forms.ListViewItem();
                lvi.Name = item.ID.ToString();
                lvi.Text = item.RoomName;
                lvi.Tag = item;
                lvFrom.Items.Add(lvi);

                if (!dicGroupRoomType.ContainsKey(item.ID.ToString()))
                {
                    // Type 1 tells btnOK_Click to register a reference to this room through
                    // AddGroupRoom.
                    dicGroupRoomType.Add(item.ID.ToString(), 1);
                }
            }
        }

        /// <summary>
        /// 单击导入按钮
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListViewItem ls = null;
            if (lvFrom.Items.Count < 1)
            {
                MessageBox.Show("聊天室列表为空，不能导入");
                return;
            }
            if (lvFrom.SelectedItems.Count != 0)
            {
                ls = lvFrom.SelectedItems[0];
            }
            else
            {
                MessageBox.Show("没有选中聊天室，不能导入");
                return;
            }
            // Refuses rooms the caller already has and rooms already in lvTo. For example, with
            // lstSR holding a shared room whose RefID is 15, selecting room "15" here shows the
            // already-imported message.
            if (lstExistInRoom.Contains(int.Parse(ls.Name)) || lvTo.Items.ContainsKey(ls.Name))
            {
                MessageBox.Show("已经导入该聊天室");
                return;
            }
            if (!lvTo.Items.ContainsKey(ls.Name))
            {
                // A new item is built instead of moving ls, so the room stays listed in lvFrom.
                // Name and Tag are copied so that the OK handler can look up the room's type and
                // data.
                System.Windows.Forms.ListViewItem lii = new System.Windows.Forms.ListViewItem();
                lii.Name = ls.Name;
                lii.Text = ls.Text;
                lii.Tag = ls.Tag;
                lvTo.Items.Add(lii);
            }
        }

        /// <summary>
        /// 单击删除按钮
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListViewItem ls = null;
            if (lvTo.Items.Count < 1)
            {
                MessageBox.Show("聊天室列表为空不能删除");
                return;
            }
            if (lvTo.SelectedItems.Count != 0)
            {
                ls = lvTo.SelectedItems[0];
            }
            else
            {
                MessageBox.Show("请先选择聊天室后删除");
                return;
            }
            // Removes the room only from the pending list; nothing was saved yet, so no server
            // call is needed.
            lvTo.Items.Remove(ls);
        }

        /// <summary>
        /// 单击确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool hasImported = false;
            DataHandler.SNSSInfoMan.SubjectRoom sr;
            int intNewRoomID = 0; //新加的聊天室
            foreach (System.Windows.Forms.ListViewItem item in lvTo.Items)
            {
                // Items whose type was never recorded are skipped. Every item in lvTo came from a
                // fill method, so in practice each one should have an entry.
                if (!dicGroupRoomType.ContainsKey(item.Name))
                    continue;
                sr = (DataHandler.SNSSInfoMan.SubjectRoom)item.Tag;
                DataHandler.SNSSInfoMan.SubjectRoomBase miInfo = sr;
                // Every saved room is tagged with the current company before its type-specific
                // fields are set.
                miInfo.RefCompanyID = this.companyID;
                switch (dicGroupRoomType[item.Name])
                {
                    case 0:// 自建聊天室
                        miInfo.RefType = 0;
                        // An own room already exists, so its own ID is reported as the result
                        // without calling the server.
                        intNewRoomID = sr.ID;
                        break;
                    case 1: // 平台客户共享聊天室
                        miInfo.RefType = 1;
                        miInfo.RefID = sr.ID;
                        string res = DataHandler.DataAssembly.SNSSInfoHandler.AddGroupRoom(miInfo);
                        string[] spStr = null;
                        // The room's new ID is taken from the second element of the parsed result.
                        // If the array has fewer than two elements, intNewRoomID stays 0 and the
                        // room is treated as not saved.
                        spStr = DataHandler.DataAssembly.GetResultArray(res);
                        if (spStr != null && spStr.Length > 1)
                        {
                            int.TryParse(spStr[1], out intNewRoomID);
                        }
                        break;

                    case 2: //其它网站客户共享的聊天室
                        miInfo.RefType = 2;
                        miInfo.RefID = sr.ID;
                        string res2 = DataHandler.DataAssembly.SNSSInfoHandler.AddGroupRoom(miInfo);
                        string[] spStr2 = null;
                        spStr2 = DataHandler.DataAssembly.GetResultArray(res2);
                        if (spStr2 != null && spStr2.Length > 1)
                        {
                            int.TryParse(spStr2[1], out intNewRoomID);
                        }
                        break;
                }
                // A room counts as imported only when a nonzero ID was obtained and a handler is
                // subscribed. With no OnSaveOK subscriber, the "nothing imported" message appears
                // even after AddGroupRoom calls succeed.
                if (intNewRoomID != 0 && OnSaveOK != null) //保存成功了
                {
                    OnSaveOK(intNewRoomID, 1);
                    hasImported = true;
                }
                // Reset for each room, so that a failed room does not reuse the previous room's ID
                // and get reported as saved.
                intNewRoomID = 0;
            }
            if (!hasImported)
            {
                MessageBox.Show("未导入聊天室信息");
            }
            // The dialog closes whether or not any room was imported.
            this.Close();
        }

        /// <summary>
        /// 单击关闭按钮
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 单击登陆按钮
        /// </summary>
        private void btnLoginRoom_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListViewItem ls = null;
            if (lvFrom.Items.Count < 1)
            {
                MessageBox.Show("聊天室列表为空不能进入");
                return;
            }
            if (lvFrom.SelectedItems.Count != 0)
            {
                ls = lvFrom.SelectedItems[0];
            }
            else
            {
                MessageBox.Show("请先选择聊天室后进入");
                return;
            }
            // The Tag holds the SubjectRoom set by the fill method. The room is passed to the
            // subscriber without being imported first.
            DataHandler.SNSSInfoMan.SubjectRoom sr = (DataHandler.SNSSInfoMan.SubjectRoom)ls.Tag;
            if (sr != null && onLoginGroupRoom != null)
            {
                this.onLoginGroupRoom(sr);
            }
        }

        /// <summary>
        /// 单击超级连接 
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string downloadAddress = string.Empty;
            try
            {
                // The help address is read from the EP.Data file in the application folder, under
                // the UCDeskServiceURL key, and then opened with the shell.
                downloadAddress = JALLEVIO.Login.XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + "EP.Data", "UCDeskServiceURL", null, false);
                System.Diagnostics.Process.Start(downloadAddress);
            }
            catch (Exception ex)
            {
                // A failure to read the address or open it is only written to error.log, with a
                // timestamp and the address; the user sees no message.
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]打开在线服务网址失败！网址：" + downloadAddress + "。错误信息：" + ex.Message, "error.log");
            }
        }
    }
}
