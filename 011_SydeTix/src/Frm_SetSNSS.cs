/*
 * Edits one web IM access point. Its fields are filled from an existing SNSSInfo record, or left
 * at their defaults for a new point, and the chat-room ListView is loaded from the server. Save
 * either creates the point and builds its embed script tag, or modifies the existing record. Room
 * additions and deletions are kept only in memory, in three ID lists (old, added, deleted), and
 * reach the server through UpdateGroupRoomOrder on Save; that call also rewrites every room's sort
 * order from its list position. Child dialogs for adding, editing and importing rooms and for
 * managing sites report back through events, and closing the form raises OnHasChange once a save
 * has happened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataHandler;
using System.Collections;
using DataHandler.SNSSInfoMan;
using IxdaVia;
using JALLEVIO.Login;
using Model;
namespace SydeTix
{
    public partial class Frm_SetSNSS : Form
    {
        /// <summary>
        /// 改变通知Handler
        /// </summary>
        /// <param name="type"></param>
        public delegate void HasChangeHandler(int type);
        /// <summary>
        /// 改变通知
        /// </summary>
        public event HasChangeHandler OnHasChange;
        /// <summary>
        /// Raised by frmIGR_onLoginGroupRoom with a room chosen in the import dialog, and only when
        /// that room is non-null.
        /// </summary>
        public event Frm_SNSSList.LoginGroupRoomHandler onLoginGroupRoom;
        private GroupBox groupBox1;
        private TextBox txtChatRoomDisplayName;
        private Label label9;
        private TextBox txtWebIMDisplayName;
        private Label label8;
        private TextBox txtChatLogUrl;
        private Label label5;
        private CheckBox chkUseChatRoom;
        private Label label3;
        private CheckBox chkUseWebIM;
        private Button btnAddSiteID;
        private ComboBox cBoxSiteID;
        private Label label2;
        private TextBox txtPointName;
        private Label label1;
        private GroupBox groupBox2;
        private ComboBox cBoxDefaultUI;
        private Label label7;
        private ComboBox cBoxLoadStyle;
        private Label label4;
        private GroupBox groupBox3;
        private Button btnSubRoomSortDown;
        private Button btnSubRoomSortUP;
        private Button btnSubRoomImport;
        private Button btnSubRoomDel;
        private Button btnSubRoomModify;
        private Button btnSubRoomAdd;
        /// <summary>
        /// Null for a new point until its first successful save, when it is replaced by the record
        /// queried back from the server.
        /// </summary>
        private DataHandler.SNSSInfoMan.SNSSInfo snssInfo = null;
        /// <summary>
        /// Room IDs as strings, matching ListViewItem.Name. This is the baseline loaded by the last
        /// InitChatRoomList, and it is rebuilt after every save.
        /// </summary>
        private List<string> lstOldGroupRoomID = new List<string>();        //初始化时聊天室列表
        /// <summary>
        /// IDs put into the list during this session. UpdateGroupRoomOrder links these to the point
        /// instead of only reordering them.
        /// </summary>
        private List<string> lstAddGroupRoomID = new List<string>();        //新增聊天室列表
        /// <summary>
        /// IDs removed from the list that are also in the baseline. UpdateGroupRoomOrder detaches
        /// them from the point.
        /// </summary>
        private List<string> lstDelGroupRoomID = new List<string>();        //删除掉聊天室列表
        /// <summary>
        /// Set by every save that passes validation, and checked when the form closes.
        /// </summary>
        private bool hasChange = false;
        private GroupBox groupBox4;
        private RichTextBox rtxtJsCode;
        private Button btnOK;
        public Button btnCopy;
        /// <summary>
        /// 系统管理员列表
        /// </summary>
        private List<string> lstAdmin;
        private LinkLabel linkLabel1;
        private ListView lvSubjectRoom;
        private Button btnclose;
        /// <summary>
        /// 所属站点Dictionary集合 Key为站点ID
        /// </summary>
        private Dictionary<int, SiteInfo> dicSiteInfo;
        /// <summary>
        /// 网站IM接入点ID
        /// </summary>
        private int snssID = 0;
        /// <summary>
        /// 版本号
        /// </summary>
        private string Ver = "1";
        /// <summary>
        /// 公司ID
        /// </summary>
        private int companyID = IxdaVia.Util.MyUser.CompanyID;
        private TextBox txtTip;
        private Label label6;

        /// <summary>
        /// Every constructor chains to this one, so the tip text below always replaces the tip text
        /// loaded from resources.
        /// </summary>
        public Frm_SetSNSS()
        {
            InitializeComponent();
            // Tells the user to place the code inside body, that the page must declare an XHTML
            // doctype, and that gb2312 pages need an encode parameter on the interface address.
            txtTip.Text = "       将生成的代码放在网页的body标签中，网页需要是xhtml的，即网页头部需要如下声明  "
                        + Environment.NewLine +
                        "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">"
                        + Environment.NewLine + "接口默认编码是utf-8，如果您的网页编码是gb2312的，请在接口地址后面加“&encode=gb2312”";
        }

        /// <summary>
        /// 新建公司网站IM接入点用
        /// </summary>
        /// <param name="_lstAdmin">系统管理员列表</param>
        public Frm_SetSNSS(List<string> _lstAdmin, Dictionary<int, SiteInfo> _dicSiteInfo)
            : this()
        {
            // Create mode: snssInfo stays null and snssID stays 0, so Save goes down the add path.
            lstAdmin = _lstAdmin;
            dicSiteInfo = _dicSiteInfo;
        }

        /// <summary>
        /// 修改公司网站IM接入点用
        /// </summary>
        /// <param name="_lstAdmin">系统管理员列表</param>
        /// <param name="_snssInfo">网站IM接入点信息</param>
        public Frm_SetSNSS(List<string> _lstAdmin, Dictionary<int, SiteInfo> _dicSiteInfo, SNSSInfo _snssInfo)
            : this()
        {
            // Edit mode: the ID is read from the record, so _snssInfo must not be null here.
            lstAdmin = _lstAdmin;
            snssInfo = _snssInfo;
            snssID = snssInfo.Snssid;
            dicSiteInfo = _dicSiteInfo;
        }

        /// <summary>
        /// Both combos start at their first entry. InitSNSSInfo then overwrites them when a record
        /// exists, and the site combo is bound before that record is applied.
        /// </summary>
        private void Frm_SetSNSS_Load(object sender, EventArgs e)
        {
            cBoxDefaultUI.SelectedIndex = 0;
            cBoxLoadStyle.SelectedIndex = 0;

            GetSiteIDBind();
            InitSNSSInfo();
            InitChatRoomList();
        }


        /// <summary>
        /// Binds the site combo to DictionaryEntry pairs: Key is the site name, shown to the user,
        /// and Value is the site ID as a string. SelectedValue is therefore a string, which
        /// btnOK_Click turns back into an int with int.Parse.
        /// </summary>
        private void GetSiteIDBind()
        {
            ArrayList dataArray = new ArrayList();
            if (dicSiteInfo != null)
            {
                foreach (KeyValuePair<int, SiteInfo> item in dicSiteInfo)
                {
                    dataArray.Add(new DictionaryEntry(item.Value.SiteName, item.Key.ToString()));
                }
            }

            // With no sites the data source is not assigned, so cBoxSiteID.Text stays empty and
            // Save stops at the site check.
            if (dataArray.Count > 0)
            {
                cBoxSiteID.DataSource = dataArray;
                cBoxSiteID.DisplayMember = "Key";
                cBoxSiteID.ValueMember = "Value";
            }

            if (snssInfo != null)
            {
                // The value must be a string to match the bound Value. For example, SiteID 7
                // selects the entry whose Value is "7".
                cBoxSiteID.SelectedValue = snssInfo.SiteID.ToString();
            }
        }

        /// <summary>
        /// 初始化基本信息
        /// </summary>
        private void InitSNSSInfo()
        {
            // A new point has nothing to show, so the designer defaults remain.
            if (snssInfo == null)
                return;

            txtPointName.Text = snssInfo.PointName;
            txtWebIMDisplayName.Text = snssInfo.WebImDisplayName;
            txtChatRoomDisplayName.Text = snssInfo.ChatRoomDisplayName;
            txtChatLogUrl.Text = snssInfo.ChatlogURL;
            // A box is checked only when the stored state equals ModuleState.Enable; any other
            // value leaves it unchecked.
            chkUseWebIM.Checked = snssInfo.WebIMState == (int)SNSSInfo.ModuleState.Enable;
            chkUseChatRoom.Checked = snssInfo.ChatRoomstate == (int)SNSSInfo.ModuleState.Enable;
            // These stored numbers are used directly as combo indexes, and btnOK_Click saves
            // SelectedIndex back the same way. Values 0 and 1 pick the two designer items.
            cBoxLoadStyle.SelectedIndex = snssInfo.DefaultShowType;
            cBoxDefaultUI.SelectedIndex = snssInfo.DefaultActiveModule;
            rtxtJsCode.Text = snssInfo.JsCode;
        }

        /// <summary>
        /// 初始化聊天室列表
        /// </summary>
        private void InitChatRoomList()
        {
            // Clearing the three lists makes the server state after a load or save the new
            // baseline, so changes already saved are not replayed.
            lstOldGroupRoomID.Clear();
            lstAddGroupRoomID.Clear();
            lstDelGroupRoomID.Clear();


            // The columns are rebuilt on every call. A sixth sub item, added per row below, holds
            // the raw RefType number and has no column.
            lvSubjectRoom.Columns.Clear();
            lvSubjectRoom.Columns.Add("名称", 120);
            lvSubjectRoom.Columns.Add("是否共享", 80);
            lvSubjectRoom.Columns.Add("最大人数", 80);
            lvSubjectRoom.Columns.Add("最大房间", 80);
            lvSubjectRoom.Columns.Add("引用类型", 120);
            lvSubjectRoom.GridLines = false;
            lvSubjectRoom.View = View.Details;
            lvSubjectRoom.HeaderStyle = ColumnHeaderStyle.Clickable;
            lvSubjectRoom.FullRowSelect = true;

            lvSubjectRoom.Items.Clear();
            // A new point has no rooms on the server yet; rooms added before the first save appear
            // through UpdateItemToGroupRoomList.
            if (snssInfo == null)
                return;
            List<DataHandler.SNSSInfoMan.SubjectRoomInfReturn> lstGroupRoom = DataAssembly.SNSSInfoHandler.GetPointAllRoomInf(snssInfo.Snssid);
            if (lstGroupRoom != null)
            {
                //按Sortnum排序聊天室
                lstGroupRoom.Sort(delegate(DataHandler.SNSSInfoMan.SubjectRoomInfReturn p1, DataHandler.SNSSInfoMan.SubjectRoomInfReturn p2)
                {
                    return p1.SortNum.CompareTo(p2.SortNum);
                });
                ListViewItem item;
                string shareType = string.Empty;
                string refType = string.Empty;
                foreach (DataHandler.SNSSInfoMan.SubjectRoomInfReturn sr in lstGroupRoom)
                {
                    item = new ListViewItem();
                    // The room ID is the item key. UpdateItemToGroupRoomList looks rows up by it,
                    // and UpdateGroupRoomOrder parses it back into the room ID.
                    item.Name = sr.ID.ToString();
                    item.Text = sr.RoomName;
                    // The room object is kept on the row. Modify, Delete and Import read it back
                    // through the Tag.
                    item.Tag = sr;
                    shareType = sr.ShareType == (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomType.Enable ? "是" : "否";
                    switch (sr.RefType)
                    {
                        case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.Default:
                            refType = "自建";
                            break;
                        case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.UcChatRoom:
                            refType = "八佰通平台聊天室";
                            break;
                        case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.OtherSite:
                            refType = "引用其它网站";
                            break;
                    }

                    item.SubItems.Add(shareType);
                    item.SubItems.Add(sr.MaxRoomPeople.ToString());
                    item.SubItems.Add(sr.RoomCount.ToString());
                    item.SubItems.Add(refType);
                    // The raw RefType number. The sort buttons copy sub items 1 to 5, so this
                    // value travels with the row when it moves.
                    item.SubItems.Add(sr.RefType.ToString());
                    lvSubjectRoom.Items.Add(item);

                    // The Contains check keeps each ID in the baseline once, even if the server
                    // returns it twice.
                    if (!lstOldGroupRoomID.Contains(sr.ID.ToString()))
                    {
                        lstOldGroupRoomID.Add(sr.ID.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// When the dialog reports a save, frmAddGroupRoom_OnSaveOK fetches the room and appends it
        /// to the list as an added room.
        /// </summary>
        private void btnSubRoomAdd_Click(object sender, EventArgs e)
        {
            Frm_SetChatRoom frmAddGR = new Frm_SetChatRoom(lstAdmin);
            frmAddGR.OnSaveOK += new Frm_SetChatRoom.SaveOKHandler(frmAddGroupRoom_OnSaveOK);
            frmAddGR.ShowDialog();
        }

        /// <summary>
        /// When the site list dialog reports a change, siteinfolist_OnChange reloads the sites and
        /// rebinds the combo.
        /// </summary>
        private void btnAddSiteID_Click(object sender, EventArgs e)
        {
            Frm_SiteInfoList frmsiteinfo = new Frm_SiteInfoList();
            frmsiteinfo.OnChange += new HasChangeHandler(siteinfolist_OnChange);
            frmsiteinfo.ShowDialog();
        }

        /// <summary>
        /// Validates first. snssID then picks between creating a new point and modifying the
        /// current one. Both paths push room changes and reload the room list afterwards.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPointName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("接入点名称不能为空!", "提示");
                txtPointName.Focus();
                return;
            }
            // Text is empty when no site is bound, so the int.Parse of SelectedValue below only
            // runs once a site is selected.
            if (cBoxSiteID.Text.Trim() == string.Empty)
            {
                MessageBox.Show("所属网站不能为空!", "提示");
                cBoxSiteID.Focus();
                return;
            }

            if (snssID == 0)
            {
                btnCopy.Visible = true;

                DataHandler.SNSSInfoMan.SNSSInfoBase tempSNSSInfo = new DataHandler.SNSSInfoMan.SNSSInfoBase();
                tempSNSSInfo.PointName = txtPointName.Text.Trim();
                tempSNSSInfo.Companyid = companyID;//公司ID默认为当前公司的ID
                tempSNSSInfo.WebImDisplayName = txtWebIMDisplayName.Text.Trim();
                tempSNSSInfo.ChatRoomDisplayName = txtChatRoomDisplayName.Text.Trim();
                tempSNSSInfo.ChatlogURL = txtChatLogUrl.Text.Trim();
                // The ContainsKey guard leaves SiteURL unset when the selected ID is missing from
                // dicSiteInfo.
                tempSNSSInfo.SiteID = int.Parse(cBoxSiteID.SelectedValue.ToString());
                if (dicSiteInfo.ContainsKey(int.Parse(cBoxSiteID.SelectedValue.ToString())))
                {
                    tempSNSSInfo.SiteURL = dicSiteInfo[int.Parse(cBoxSiteID.SelectedValue.ToString())].SiteURL;
                }
                tempSNSSInfo.Createtime = DateTime.Now;
                tempSNSSInfo.ChatRoomstate = chkUseChatRoom.Checked ? (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Enable : (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Disable;
                tempSNSSInfo.WebIMState = chkUseWebIM.Checked ? (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Enable : (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Disable;
                tempSNSSInfo.DefaultActiveModule = cBoxDefaultUI.SelectedIndex;
                tempSNSSInfo.DefaultShowType = cBoxLoadStyle.SelectedIndex;
                // Built as "_site", then the site ID, then "_", then the value of
                // ToolBox.GetService(). For site 12 it starts with "_site12_".
                tempSNSSInfo.MemberStr = "_site" + cBoxSiteID.SelectedValue.ToString() + "_" +
                    JALLEVIO.Login.ToolBox.GetService();

                // The reply is treated as success only when it splits into at least two parts and
                // the first is "0"; the second part is the new point ID. On any other reply snssID
                // stays 0, no script is built and the room changes stay pending.
                string result = DataAssembly.SNSSInfoHandler.AddSNSSInfo(tempSNSSInfo);
                string[] arrResult = DataAssembly.GetResultArray(result);
                if (arrResult != null && arrResult.Length > 1)
                {
                    if (arrResult[0].Equals("0"))
                    {
                        snssID = int.Parse(arrResult[1]);
                        string webchatserviceAddr = string.Empty;
                        DataHandler.OnlineServiceEP.WebchatAddr addr = DataAssembly.OnlineServiceEP.GetWebchatSrv(companyID);
                        if (addr != null)
                        {
                            if (addr.Port == 80)
                            {
                                webchatserviceAddr = "http://" + addr.WebchatSrv;
                            }
                            else
                            {
                                webchatserviceAddr = "http://" + addr.WebchatSrv + ":" + addr.Port.ToString();
                            }
                        }
                        // GetStrMd5 hashes the company ID text followed by the handler's key, and
                        // the result is sent as the hash parameter.
                        string md5 = DataAssembly.GetStrMd5(companyID.ToString()
                            + DataAssembly.SNSSInfoHandler.key);
                        // The script tag's src carries the company ID, the new point ID, the
                        // version, the hash and empty userId and userName values.
                        rtxtJsCode.Text = "<script type=\"text/javascript\" src=\"" + webchatserviceAddr
                            + "/WebChatExplain/WebImInterface.aspx?CompanyID=" + companyID.ToString()
                            + "&chatPointId=" + arrResult[1] + "&Version=" + Ver + "&hash=" + md5
                            + "&userId=&userName=\"></script>";

                        // The full record is queried back so that later saves in this form take
                        // the modify path. The script is stored through ModifySNSSInfo because the
                        // add call did not carry it.
                        snssInfo = DataAssembly.SNSSInfoHandler.QueryAPointAllInfo(snssID);
                        snssInfo.JsCode = rtxtJsCode.Text;

                        // This runs only after snssID is known, because UpdateGroupRoomOrder links
                        // rooms to snssID. InitChatRoomList then resets the tracking lists to the
                        // saved state.
                        UpdateGroupRoomOrder();
                        DataAssembly.SNSSInfoHandler.ModifySNSSInfo(snssInfo);//修改JsCode字段
                        InitChatRoomList();

                    }
                }
            }
            else
            {
                // The edit path overwrites the existing record in place. Createtime is also reset
                // to the current time on every save.
                btnCopy.Visible = true;

                snssInfo.PointName = txtPointName.Text.Trim();
                snssInfo.Companyid = companyID;//公司ID默认为当前公司的ID
                snssInfo.WebImDisplayName = txtWebIMDisplayName.Text.Trim();
                snssInfo.ChatRoomDisplayName = txtChatRoomDisplayName.Text.Trim();
                snssInfo.ChatlogURL = txtChatLogUrl.Text.Trim();
                snssInfo.SiteID = int.Parse(cBoxSiteID.SelectedValue.ToString());
                if (dicSiteInfo.ContainsKey(int.Parse(cBoxSiteID.SelectedValue.ToString())))
                {
                    snssInfo.SiteURL = dicSiteInfo[int.Parse(cBoxSiteID.SelectedValue.ToString())].SiteURL;
                }
                snssInfo.Createtime = DateTime.Now;
                snssInfo.ChatRoomstate = chkUseChatRoom.Checked ? (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Enable :
                    (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Disable;
                snssInfo.WebIMState = chkUseWebIM.Checked ? (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Enable :
                    (int)DataHandler.SNSSInfoMan.SNSSInfo.ModuleState.Disable;
                snssInfo.DefaultActiveModule = cBoxDefaultUI.SelectedIndex;
                snssInfo.DefaultShowType = cBoxLoadStyle.SelectedIndex;
                snssInfo.MemberStr = "_site" + cBoxSiteID.SelectedValue.ToString() + "_" + JALLEVIO.Login.ToolBox.GetService();

                UpdateGroupRoomOrder();
                DataAssembly.SNSSInfoHandler.ModifySNSSInfo(snssInfo);
                InitChatRoomList();
            }
            // Set whenever validation passed, including an add that the server rejected.
            hasChange = true;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only script is not copied, and no message is shown.
            if (rtxtJsCode.Text.Trim() != string.Empty)
            {
                Clipboard.SetDataObject(rtxtJsCode.Text.Trim());
                MessageBox.Show("代码已经复制到内存,可以直接粘贴使用");
            }
        }
        /// <summary>
        /// 修改聊天室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubRoomModify_Click(object sender, EventArgs e)
        {
            // Needs a non-empty list and a selected row. The dialog opens with the room stored in
            // the row's Tag, and its save updates the row through UpdateItemToGroupRoomList.
            ListViewItem lvi = null;
            if (lvSubjectRoom.Items.Count<1)
            {
                MessageBox.Show("聊天室列表为空，不能修改");
                return;
            }
            else
            {
                if (lvSubjectRoom.SelectedItems.Count != 0)
                {
                    lvi = lvSubjectRoom.SelectedItems[0];
                }
                else
                {
                    MessageBox.Show("请先选中聊天室列表后修改");
                    return;
                }
                if (lvi != null)
                {
                    DataHandler.SNSSInfoMan.SubjectRoom sr = (DataHandler.SNSSInfoMan.SubjectRoom)lvi.Tag;
                    Frm_SetChatRoom frmAddGR = new Frm_SetChatRoom(sr);
                    frmAddGR.OnSaveOK += new Frm_SetChatRoom.SaveOKHandler(frmAddGroupRoom_OnSaveOK);
                    frmAddGR.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 删除聊天室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubRoomDel_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = null;
            if (lvSubjectRoom.Items.Count<1)
            {
                MessageBox.Show("聊天室列表为空，不能删除");
                return;
            }
            else
            {
                if (lvSubjectRoom.SelectedItems.Count != 0)
                {
                    lvi = lvSubjectRoom.SelectedItems[0];
                }
                else
                {
                    MessageBox.Show("请选选中聊天室列表后删除");
                    return;
                }
                if (lvi != null)
                {
                    DataHandler.SNSSInfoMan.SubjectRoom sr = (DataHandler.SNSSInfoMan.SubjectRoom)lvi.Tag;
                    // Only OK continues; Cancel or closing the box leaves the list unchanged.
                    if (DialogResult.OK != MessageBox.Show("确定要删除该聊天室吗？", "提示", MessageBoxButtons.OKCancel))
                    {
                        return;
                    }

                    // A room added in this session has never been linked on the server, so
                    // dropping it from the added list is enough.
                    if (lstAddGroupRoomID.Contains(sr.ID.ToString()))
                    {
                        lstAddGroupRoomID.Remove(sr.ID.ToString());
                    }

                    // Only rooms from the loaded baseline are queued for detaching. The row goes
                    // away now, but the server changes only on Save.
                    if (!lstDelGroupRoomID.Contains(sr.ID.ToString()) && lstOldGroupRoomID.Contains(sr.ID.ToString()))
                    {
                        lstDelGroupRoomID.Add(sr.ID.ToString());
                    }

                    lvSubjectRoom.Items.Remove(lvi);
                }
            }
        }
        /// <summary>
        /// 升序聊天室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubRoomSortUP_Click(object sender, EventArgs e)
        {
            // Moves the selected row up one place by inserting a copy before it and removing the
            // original. The new order reaches the server only on Save.
            if (lvSubjectRoom.SelectedItems.Count == 0)
                return;
            ListViewItem item = lvSubjectRoom.SelectedItems[0];
            if (item != null && item.Index != 0)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Name = item.Name;
                lvi.Text = item.Text;
                lvi.Tag = item.Tag;
                lvi.SubItems.Add(item.SubItems[1].Text);
                lvi.SubItems.Add(item.SubItems[2].Text);
                lvi.SubItems.Add(item.SubItems[3].Text);
                lvi.SubItems.Add(item.SubItems[4].Text);
                lvi.SubItems.Add(item.SubItems[5].Text);
                // Example: the row at index 3 is copied to index 2, the original shifts to index 4
                // and is removed, leaving the copy at index 2.
                lvSubjectRoom.Items.Insert(item.Index - 1, lvi);
                lvSubjectRoom.Items.Remove(item);
                lvi.Selected = true;
            }
        }
        /// <summary>
        /// 降序聊天室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubRoomSortDown_Click(object sender, EventArgs e)
        {
            if (lvSubjectRoom.SelectedItems.Count == 0)
                return;
            ListViewItem item = lvSubjectRoom.SelectedItems[0];
            // The last row cannot move down.
            if (item != null && item.Index != lvSubjectRoom.Items.Count - 1)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Name = item.Name;
                lvi.Text = item.Text;
                lvi.Tag = item.Tag;
                lvi.SubItems.Add(item.SubItems[1].Text);
                lvi.SubItems.Add(item.SubItems[2].Text);
                lvi.SubItems.Add(item.SubItems[3].Text);
                lvi.SubItems.Add(item.SubItems[4].Text);
                lvi.SubItems.Add(item.SubItems[5].Text);
                // The copy is inserted at Index + 2 so that it lands after the next row. Example
                // with 6 rows and the row at index 3: the copy goes to index 5, the original at
                // index 3 is removed, and the copy ends at index 4.
                lvSubjectRoom.Items.Insert(item.Index + 2, lvi);
                lvSubjectRoom.Items.Remove(item);
                lvi.Selected = true;
            }
        }
        /// <summary>
        /// 导入聊天室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubRoomImport_Click(object sender, EventArgs e)
        {
            // The rooms already in the list are passed to the import dialog. Each room it saves
            // comes back through frmAddGroupRoom_OnSaveOK like a manual add.
            List<DataHandler.SNSSInfoMan.SubjectRoom> lstInstSR = new List<DataHandler.SNSSInfoMan.SubjectRoom>();
            foreach (ListViewItem item in lvSubjectRoom.Items)
            {
                lstInstSR.Add((DataHandler.SNSSInfoMan.SubjectRoom)item.Tag);
            }

            Frm_ImportGroupRoom frmIGR = new Frm_ImportGroupRoom(lstInstSR);
            frmIGR.OnSaveOK += new Frm_SetChatRoom.SaveOKHandler(frmAddGroupRoom_OnSaveOK);
            frmIGR.onLoginGroupRoom +=new Frm_SNSSList.LoginGroupRoomHandler(frmIGR_onLoginGroupRoom);
            frmIGR.ShowDialog();
        }

        /// <summary>
        /// Passes on a room from the import dialog to this form's subscriber, if there is one.
        /// </summary>
        void frmIGR_onLoginGroupRoom(SubjectRoom sr)
        {
            if (sr != null && onLoginGroupRoom != null)
            {
                onLoginGroupRoom(sr);
            }
        }


        /// <summary>
        /// The owner is told, with type 0, only if at least one save happened during the session.
        /// </summary>
        private void Frm_SetSNSS_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (hasChange)
            {
                if (OnHasChange != null)
                {
                    OnHasChange(0);
                }
            }
        }

        /// <summary>
        /// 更新新建或修改聊天室到聊天室列表
        /// </summary>
        /// <param name="updateSR"></param>
        private void UpdateItemToGroupRoomList(SubjectRoom updateSR)
        {
            // A room whose ID is already listed is updated in place in sub items 1 to 4. Otherwise
            // it is appended and marked as added; re-adding an ID deleted in this session also
            // cancels its pending detach.
            ListViewItem item;
            string shareType = string.Empty;
            string refType = string.Empty;
            if (lvSubjectRoom.Items.ContainsKey(updateSR.ID.ToString()))
            {
                item = lvSubjectRoom.Items.Find(updateSR.ID.ToString(), false)[0];
                if (item != null)
                {
                    item.Text = updateSR.RoomName;
                    item.Tag = updateSR;
                    shareType = updateSR.ShareType == (int)SubjectRoom.SubjectRoomType.Enable ? "是" : "否";
                    switch (updateSR.RefType)
                    {
                        case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.Default:
                            refType = "自建";
                            break;
                        case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.UcChatRoom:
                            refType = "八佰通平台聊天室";
                            break;
                        case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.OtherSite:
                            refType = "引用其它网站";
                            break;
                    }
                    item.SubItems[1].Text = shareType;
                    item.SubItems[2].Text = updateSR.MaxRoomPeople.ToString();
                    item.SubItems[3].Text = updateSR.RoomCount.ToString();
                    item.SubItems[4].Text = refType;
                }
            }
            else
            {
                item = new ListViewItem();
                item.Name = updateSR.ID.ToString();
                item.Text = updateSR.RoomName;
                item.Tag = updateSR;
                shareType = updateSR.ShareType == (int)SubjectRoom.SubjectRoomType.Enable ? "是" : "否";
                switch (updateSR.RefType)
                {
                    case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.Default:
                        refType = "自建";
                        break;
                    case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.UcChatRoom:
                        refType = "八佰通平台聊天室";
                        break;
                    case (int)DataHandler.SNSSInfoMan.SubjectRoomBase.SubjectRoomConsType.OtherSite:
                        refType = "引用其它网站";
                        break;
                }
                item.SubItems.Add(shareType);
                item.SubItems.Add(updateSR.MaxRoomPeople.ToString());
                item.SubItems.Add(updateSR.RoomCount.ToString());
                item.SubItems.Add(refType);
                item.SubItems.Add(updateSR.RefType.ToString());
                lvSubjectRoom.Items.Add(item);

                // A deleted baseline room that comes back is taken off the deleted list and,
                // below, put on the added list.
                if (lstDelGroupRoomID.Contains(updateSR.ID.ToString()))
                {
                    lstDelGroupRoomID.Remove(updateSR.ID.ToString());
                }

                if (!lstAddGroupRoomID.Contains(updateSR.ID.ToString()))
                {
                    lstAddGroupRoomID.Add(updateSR.ID.ToString());
                }
            }
        }

        /// <summary>
        /// Detaches the deleted rooms first, then walks every row in display order. Rows on the
        /// added list are linked with AddGroupRoomToAPoint; all other rows only get
        /// ModiGroupRoomOrder. Both receive the 1-based position Index + 1 and a fixed 0.
        /// </summary>
        private void UpdateGroupRoomOrder()
        {
            foreach (string id in lstDelGroupRoomID)
            {
                // The check repeats the condition btnSubRoomDel_Click applies before queueing an
                // ID.
                if (lstOldGroupRoomID.Contains(id))
                {
                    DataAssembly.SNSSInfoHandler.DelGroupRoomFromAPoint(int.Parse(id), snssID);
                }
            }

            foreach (ListViewItem item in lvSubjectRoom.Items)
            {
                if (lstAddGroupRoomID.Contains(item.Name))
                {
                    // The ID stored in item.Name is parsed back into the room ID.
                    DataAssembly.SNSSInfoHandler.AddGroupRoomToAPoint(int.Parse(item.Name), snssID, item.Index + 1, 0);
                }
                else
                {
                    DataAssembly.SNSSInfoHandler.ModiGroupRoomOrder(int.Parse(item.Name), snssID, item.Index + 1, 0);
                }
            }
        }

        /// <summary>
        /// 聊天室信息保存OK委托,更新聊天室列表
        /// </summary>
        /// <param name="groupRoomID">修改后聊天室ID</param>
        private void frmAddGroupRoom_OnSaveOK(int groupRoomID,int type)
        {
            // Fetches the full room by the ID the child dialog reports, so the row shows the
            // stored values.
            DataHandler.SNSSInfoMan.SubjectRoom sr = DataAssembly.SNSSInfoHandler.GetAGroupRoomAllInfo(groupRoomID);
            UpdateItemToGroupRoomList(sr);
        }

        /// <summary>
        /// Rebuilds the dictionary in place from the company's sites, then rebinds the combo. When
        /// a SiteID appears more than once, only its first record is kept.
        /// </summary>
        void siteinfolist_OnChange(int type)
        {
            SiteInfo[] array=DataAssembly.SNSSInfoHandler.SelAllSiteInfo(companyID);
            dicSiteInfo.Clear();

            if (array != null && array.Length > 0)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    if (!dicSiteInfo.ContainsKey(array[i].SiteID))
                    {
                        dicSiteInfo.Add(array[i].SiteID, array[i]);
                    }
                }
            }
            GetSiteIDBind();
        }

        /// <summary>
        /// Modify is enabled only for rows whose ref-type column shows the Default label. The check
        /// compares display text, so the label set in InitChatRoomList and
        /// UpdateItemToGroupRoomList must stay the same.
        /// </summary>
        private void lvSubjectRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSubjectRoom.SelectedItems.Count == 0)
                return;
            ListViewItem item = lvSubjectRoom.SelectedItems[0];
            if (item != null)
            {
                if (item.SubItems[4].Text != "自建")
                {
                    btnSubRoomModify.Enabled = false;
                }
                else
                {
                    btnSubRoomModify.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Reads the help address from the UCDeskServiceURL entry of EP.Data in the application
        /// path and opens it. Any failure is logged to error.log with the time and the address.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = string.Empty;
            try
            {
                url = XmlUpdate.GetXmlString(Util.AppPath + "EP.Data", "UCDeskServiceURL", null, false);
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]打开在线服务网址失败！网址：" + url + "。错误信息：" + ex.Message, "error.log");
            }
        }

        /// <summary>
        /// A double-click acts like the Modify button. With no selection, SelectedItems[0] throws
        /// and the empty catch ignores it.
        /// </summary>
        private void lvSubjectRoom_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ListViewItem item = lvSubjectRoom.SelectedItems[0];
                if (item != null)
                {
                    btnSubRoomModify_Click(null, null);
                }
            }
            catch
            {

            }
        }




    }
}
