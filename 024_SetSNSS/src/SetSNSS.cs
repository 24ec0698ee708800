/*
 * Edits one web IM chat point record through the WSSNSSInfo service. On load it fills fixed option
 * lists, binds sites, admins and service points, and, when _snssid is nonzero, fills the controls
 * from the stored record and builds the embed script tag. Save checks the input, then either adds
 * a new record and registers each admin one by one, or modifies the existing record and replaces
 * its whole admin list, and finally rebuilds the script tag. _arrayListRole holds full admin JIDs
 * (name + "@" + _servers) while lboxRole shows only the name part, and the add and delete handlers
 * update both together. Each service call carries a token from CommonPage.GetStrMd5 over the ids
 * concatenated with CommonPage.key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SetSNSS.WebSNSSInfo;

namespace SetSNSS
{
    public partial class SetSNSS : Form
    {
        /// <summary>
        /// Service proxy used for every read and write of chat point, site and room admin data.
        /// </summary>
        private WSSNSSInfo _wssnssinfo;
        /// <summary>
        /// 0 means a new record. Save replaces it with the id returned by the service after a
        /// successful add, so later saves take the modify path.
        /// </summary>
        private int _snssid;
        private int _companyid;
        /// <summary>
        /// Set to 2 after the first successful add.
        /// </summary>
        private int _type;
        /// <summary>
        /// Full admin JIDs; this is the list sent to the service on save, while lboxRole only
        /// mirrors it for display.
        /// </summary>
        private ArrayList _arrayListRole = new ArrayList();  
        /// <summary>
        /// Domain suffix appended after "@" to admin names on add and stripped from them for
        /// display.
        /// </summary>
        private string _servers;
        /// <summary>
        /// Value placed in the Version query parameter of the generated script URL.
        /// </summary>
        private string Ver = "1";
        public SetSNSS(int SNSSID, int companyID, WSSNSSInfo webSNSSInfo, int type, ArrayList arrayListRole, string servers)
        {
            InitializeComponent();
            _snssid = SNSSID;
            _companyid = companyID;
            _wssnssinfo = webSNSSInfo;
            _type = type;
            _servers = servers;
            // A null argument keeps the empty list from the field initializer, so Count and
            // foreach in the handlers never see null.
            if (arrayListRole != null)
            { 
                _arrayListRole = arrayListRole;
            }
        }

        /// <summary>
        /// 初始加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetSNSS_Load(object sender, EventArgs e)
        {
            // Position options with IDs 1 to 3, shared by the service point style and sub point
            // style combos.
            ArrayList arrayList = new ArrayList();

            ComboBoxItem item = new ComboBoxItem();
            item.ID = 1;
            item.Name = "顶部";
            arrayList.Add(item);

            item = new ComboBoxItem();
            item.ID = 2;
            item.Name = "中部";
            arrayList.Add(item);

            item = new ComboBoxItem();
            item.ID = 3;
            item.Name = "底部";
            arrayList.Add(item);

            cboxservicepointstyle.DataSource = arrayList;
            cboxservicepointstyle.DisplayMember = "Name";
            cboxservicepointstyle.ValueMember = "ID";
            cboxservicepointstyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cboxservicepointstyle.SelectedIndex = 0;

            // A copy of the list is bound here because two combos bound to the same list object
            // share one binding position, so selecting in one would move the other.
            cboxsubpointstyle.DataSource = new ArrayList(arrayList);
            cboxsubpointstyle.DisplayMember = "Name";
            cboxsubpointstyle.ValueMember = "ID";
            cboxsubpointstyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cboxsubpointstyle.SelectedIndex = 0;
           
            // Initial interface style options with IDs 0 to 3.
            arrayList = new ArrayList();

            item = new ComboBoxItem();
            item.ID = 0;
            item.Name = "最小化";
            arrayList.Add(item);

            item = new ComboBoxItem();
            item.ID = 1;
            item.Name = "显示好友列表";
            arrayList.Add(item);

            item = new ComboBoxItem();
            item.ID = 2;
            item.Name = "显示聊天室";
            arrayList.Add(item);

            item = new ComboBoxItem();
            item.ID = 3;
            item.Name = "显示社交界面";
            arrayList.Add(item);

            cboxstyle.DataSource = arrayList;
            cboxstyle.DisplayMember = "Name";
            cboxstyle.ValueMember = "ID";
            cboxstyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cboxstyle.SelectedIndex = 0;
            
            // These bindings must run before the record is loaded, so the SelectedValue
            // assignments below have items with matching IDs to select.
            GetSiteIDBind();  //站点列表
            GetRoleBind();  //管理员列表

            GetPointBind();     //服务点列表

            // Only an existing record is loaded; a new one keeps the defaults set above and in the
            // designer.
            if (_snssid != 0)
            {
                string token = CommonPage.GetStrMd5(_snssid.ToString() + _companyid.ToString() + CommonPage.key);
                SNSSInfo sNSSInfo = _wssnssinfo.SelOneSNSSInfo(_snssid, _companyid, token);

                cboxSiteID.SelectedValue = sNSSInfo.SiteID;

                txtTitle.Text = sNSSInfo.Title;

                cboxservicepoint.SelectedValue = sNSSInfo.servicepoint;
                cboxservicepointstyle.SelectedValue = sNSSInfo.servicepointstyle;
                cboxsubpointstyle.SelectedValue = sNSSInfo.subpointstyle;
                txtsendinterval.Text = sNSSInfo.sendinterval.ToString();
                txtsendnum.Text = sNSSInfo.sendnum.ToString();
                txtchatlogurl.Text = sNSSInfo.chatlogurl;

                cboxstyle.SelectedValue = sNSSInfo.style;
                txtSiteURL.Text = sNSSInfo.SiteURL;

                txtRoomName.Text = sNSSInfo.RoomName;
                txtRoomTopic.Text = sNSSInfo.RoomTopic;
                txtMaxRoomPeople.Text = sNSSInfo.MaxRoomPeople.ToString();
                txtRoomCount.Text = sNSSInfo.RoomCount.ToString();
                txtRoomPassword.Text = sNSSInfo.RoomPassword;

                // Setting ckbRoomState fires ckbRoomState_CheckedChanged, which changes
                // ckbAnonymityInTo, so the stored AnonymityInTo must be applied after it, as it is
                // here.
                ckbRoomState.Checked = sNSSInfo.RoomState == 1 ? true : false;
                ckbFriendState.Checked = sNSSInfo.FriendState == 1 ? true : false;
                ckbSNSState.Checked = sNSSInfo.SNSState == 1 ? true : false;
                ckbAnonymityInTo.Checked = sNSSInfo.AnonymityInTo == 1 ? true : false;

                txtMemo.Text = sNSSInfo.Memo;

                string webchatsrv = string.Empty;
                DataHandler.OnlineServiceEP.WebchatAddr serverIP = DataHandler.DataAssembly.OnlineServiceEP.GetWebchatSrv(_companyid);
                if (serverIP != null)
                {
                    if (serverIP.Port != 80)
                    {
                        webchatsrv = "http://" + serverIP.WebchatSrv + ":" + serverIP.Port;
                    }
                    else
                    {
                        webchatsrv = "http://" + serverIP.WebchatSrv;
                    }
                }
                // Hash over the company id and key only, independent of the chat point id.
                string CompayHash = CommonPage.GetStrMd5(_companyid + CommonPage.key);
                // Script tag for the page, e.g. company 5 and chat point 12 give src
                // ".../WebChatExplain/WebImInterface.aspx?CompanyID=5&chatPointId=12&Version=1&hash=...&userId=&userName=".
                txtjs.Text = "<script type=\"text/javascript\" src=\"" + webchatsrv + "/WebChatExplain/WebImInterface.aspx?CompanyID=" + _companyid + "&chatPointId=" + _snssid + "&Version=" + Ver + "&hash=" + CompayHash + "&userId=&userName=\"></script>";
            }
        }

        /// <summary>
        /// 站点绑定
        /// </summary>
        private void GetSiteIDBind()
        {
            // Captured before rebinding because assigning a new DataSource resets the selection;
            // addSiteID_Click calls this again after the site dialog closes.
            object sel = cboxSiteID.SelectedValue;
            ArrayList arrayList = new ArrayList();
            ComboBoxItem item;
            string token = CommonPage.GetStrMd5(_companyid + CommonPage.key);
            SiteInfo[] siteinfo = _wssnssinfo.SelAllSiteInfo(_companyid, token);
            if (siteinfo != null)
            {
                for (int i = 0; i < siteinfo.Length; i++)
                {
                    item = new ComboBoxItem();
                    item.ID = siteinfo[i].SiteID;
                    item.Name = siteinfo[i].SiteName;
                    arrayList.Add(item);
                }
            }
            // With no sites the combo is bound to an empty list and SelectedValue stays null,
            // which Save reports as no site selected.
            cboxSiteID.DataSource = arrayList;
            if (arrayList.Count > 0)
            {
                cboxSiteID.DisplayMember = "Name";
                cboxSiteID.ValueMember = "ID";
                cboxSiteID.SelectedIndex = 0;
            }
            // The previous choice is restored only when editing an existing record; for a new
            // record the first site is selected.
            if (sel != null && _snssid != 0)
            {
                cboxSiteID.SelectedValue = sel;
            }
            cboxSiteID.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 管理员列表绑定
        /// </summary>
        private void GetRoleBind()
        {
            // For an existing record the admin list is reloaded from the service and replaces
            // whatever the constructor passed in.
            if (_snssid > 0)
            {
                _arrayListRole = new ArrayList();
                string token = CommonPage.GetStrMd5(_snssid.ToString() + _companyid + CommonPage.key);
                SiteRoomRole[] result = _wssnssinfo.SelRoomAdmin(_snssid, _companyid, token);
                if (result != null)
                {
                    for (int i = 0; i < result.Length; i++)
                    {
                        _arrayListRole.Add(result[i].AdminJID);
                    }
                }
            }

            lboxRole.Items.Clear();
            foreach (string adminstr in _arrayListRole)
            {
                // Shows only the name part, e.g. "admin1@srv" with _servers "srv" is listed as
                // "admin1".
                lboxRole.Items.Add(adminstr.Replace("@" + _servers, ""));
            }
        }

        /// <summary>
        /// 服务点绑定
        /// </summary>
        private void GetPointBind()
        {
            // The ID 0 entry is always first, so the list is never empty and a chat point can be
            // saved with no service point.
            ArrayList arrayList = new ArrayList();
            ComboBoxItem item = new ComboBoxItem();
            item.ID = 0;
            item.Name = "无";
            arrayList.Add(item);
            DataHandler.ServicePointManage.ServicePoint[] setPoint = DataHandler.DataAssembly.ServicePoint.QueryServicePoint(_companyid);
            if (setPoint != null)
            {
                for (int i = 0; i < setPoint.Length; i++)
                {
                    item = new ComboBoxItem();
                    item.ID = setPoint[i].PointID;
                    item.Name = setPoint[i].PointName;
                    arrayList.Add(item);
                }
            }
            cboxservicepoint.DataSource = arrayList;
            if (arrayList.Count > 0)
            {
                cboxservicepoint.DisplayMember = "Name";
                cboxservicepoint.ValueMember = "ID";
                cboxservicepoint.SelectedIndex = 0;
            }
            cboxservicepoint.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSNSSInfo_Click(object sender, EventArgs e)
        {
            // At least one admin is required before anything is sent to the service.
            if (_arrayListRole.Count <= 0)
            {
                MessageBox.Show("必须要有个管理员");
                return;
            }
            string SiteID = "";
            // SelectedValue is null when there are no sites bound.
            if (cboxSiteID.SelectedValue != null)
            {
                SiteID = cboxSiteID.SelectedValue.ToString().Trim();
            }
            else
            {
                MessageBox.Show("请选择所属网站,没有请添加");
                return;
            }

            string Title = txtTitle.Text.Trim();

            string member = "";
            // Defaults to "0", the same value as the ID of the first service point entry.
            string servicepointstr = "0";
            if (cboxservicepoint.SelectedValue != null)
            {
                servicepointstr = cboxservicepoint.SelectedValue.ToString().Trim();//服务点显示
            }
            // These combos are bound to fixed lists with a selection set on load, so SelectedValue
            // is not null here.
            string servicepointstylestr = cboxservicepointstyle.SelectedValue.ToString().Trim();//服务点显示样式
            string subpointstylestr = cboxsubpointstyle.SelectedValue.ToString().Trim();//子级显示样式
            string sendintervalstr = txtsendinterval.Text.Trim();//发言间隔
            string sendnumstr = txtsendnum.Text.Trim();           //发言字数
            string chatlogurl = txtchatlogurl.Text.Trim();        //聊天记录保存
            string stylestr = cboxstyle.SelectedValue.ToString().Trim(); //默认页面样式
            string SiteURL = txtSiteURL.Text.Trim(); //网站URL
            string RoomName = txtRoomName.Text.Trim(); //房间名
            string RoomTopic = txtRoomTopic.Text.Trim(); //房间主题
            string MaxRoomPeopleStr = txtMaxRoomPeople.Text.Trim(); //房间最大人数
            string RoomCountStr = txtRoomCount.Text.Trim(); //最多房间数
            string RoomPassword = txtRoomPassword.Text.Trim(); //房间密码
            // Used as the creator JID when reading the current connection's JID fails.
            string JID = "demo@chat.example";
            // Any exception while reading the current connection's JID is swallowed and the value
            // above is kept.
            try
            {
                agsXMPP.Jid msgJid = IxdaVia.AgsConnection.CurrentAgsConnection.MyJid;
                JID = msgJid.User + "@" + msgJid.Server;
            }
            catch
            { }
            int RoomState = ckbRoomState.Checked ? 1 : 0;//聊天室是否启用
            int FriendState = ckbFriendState.Checked ? 1 : 0;//好友是否启用
            int SNSState = ckbSNSState.Checked ? 1 : 0;//社交是否启用
            int AnonymityInTo = ckbAnonymityInTo.Checked ? 1 : 0;//允许游客进入聊天室
            string Memo = txtMemo.Text.Trim(); //备注

            // The id at the time of the click; the modify call and its token use this value.
            int oldsnssid = _snssid;
            int companyid = _companyid;

            int siteid;
            int servicepoint;
            int servicepointstyle;
            int subpointstyle;
            int sendinterval;
            int sendnum;
            int style;
            // One failed parse of any of these fields gives a single generic message; the hidden
            // send interval and length boxes default to "0" so they normally parse.
            try
            {
                siteid = int.Parse(SiteID);
                servicepoint = int.Parse(servicepointstr);
                servicepointstyle = int.Parse(servicepointstylestr);
                subpointstyle = int.Parse(subpointstylestr);
                sendinterval = int.Parse(sendintervalstr);
                sendnum = int.Parse(sendnumstr);
                style = int.Parse(stylestr);
            }
            catch
            {
                MessageBox.Show("参数错误");
                return;
            }

            // Room limits are checked separately so each gets its own message; 0 means no limit,
            // as the labels say.
            int MaxRoomPeople = 0;
            if (!int.TryParse(MaxRoomPeopleStr, out MaxRoomPeople))
            {
                MessageBox.Show("房间最大人数错误");
                return;
            }
            int RoomCount = 0;
            if (!int.TryParse(RoomCountStr, out RoomCount))
            {
                MessageBox.Show("最多房间数错误");
                return;
            }

            // Add path: a new record is created and only then are its admins registered, because
            // they need the new id.
            if (_snssid == 0)
            {
                // The add token is built over the company id and JID rather than a chat point id,
                // since there is none yet.
                string token = CommonPage.GetStrMd5(companyid + JID + CommonPage.key);
                // member is passed as an empty string and replaced by the service reply.
                member = _wssnssinfo.AddSNSSInfo(companyid, siteid, Title, member, servicepoint, servicepointstyle, subpointstyle,
                sendinterval, sendnum, chatlogurl, style, SiteURL, RoomName, RoomTopic, MaxRoomPeople,
                RoomCount, RoomPassword, JID, RoomState, FriendState, SNSState, AnonymityInTo, Memo, token);

                // A successful reply has the form "code#id", e.g. "0#57" sets _snssid to 57; any
                // other code before "#" is a failure.
                if (member.Contains("#"))
                {
                    string[] s = member.Split('#');
                    if (s[0].Trim() == "0")
                    {
                        // From here on the form treats the record as existing, so a second click
                        // on Save modifies instead of adding again.
                        _snssid = int.Parse(s[1].Trim());
                        _type = 2;
                        // Each admin is added with its own call, each using a token over the new
                        // id.
                        foreach (string adminstr in _arrayListRole)
                        {
                            token = CommonPage.GetStrMd5(_snssid.ToString() + _companyid.ToString() + CommonPage.key);
                            _wssnssinfo.AddRoomAdmin(_snssid, _companyid, adminstr, token);
                        }
                        MessageBox.Show("保存成功");

                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                        return;
                    }
                }
                else
                {
                    // A reply of "-99" means the service rejected the parameters; any other reply
                    // without "#" is a general failure.
                    if (member.Trim() == "-99")
                    {
                        MessageBox.Show("保存失败,参数错误");
                        return;
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                        return;
                    }
                }
            }
            else
            {
                // Modify path: the token is built over the existing id and company id.
                string token = CommonPage.GetStrMd5(oldsnssid.ToString() + companyid.ToString() + CommonPage.key);
                member = _wssnssinfo.ModifySNSSInfo(oldsnssid, siteid, companyid, Title, member, servicepoint, servicepointstyle, subpointstyle,
                sendinterval, sendnum, chatlogurl, style, SiteURL, RoomName, RoomTopic, MaxRoomPeople,
                RoomCount, RoomPassword, JID, RoomState, FriendState, SNSState, AnonymityInTo, Memo, token);

                // A reply of "0" means success; only then is the admin list sent.
                if (member.Trim() == "0")
                {
                    token = CommonPage.GetStrMd5(_snssid.ToString() + _companyid + CommonPage.key);
                    // The list is copied into a string array so the whole admin set is replaced in
                    // one call.
                    string[] admin = new string[_arrayListRole.Count];
                    for (int j = 0; j < _arrayListRole.Count; j++)
                    {
                        admin[j] = _arrayListRole[j].ToString();
                    }
                    _wssnssinfo.ModifyRoomAdmin(_snssid, _companyid, admin, token);

                    MessageBox.Show("保存成功");
                }
                else
                {
                    if (member.Trim() == "-99")
                    {
                        MessageBox.Show("保存失败,参数错误");
                        return;
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                        return;
                    }
                }
            }

            // Rebuilt after each successful save so the script tag carries the id, which for a
            // newly added record has just been assigned.
            string webchatsrv1 = string.Empty;
            DataHandler.OnlineServiceEP.WebchatAddr serverIP1 = DataHandler.DataAssembly.OnlineServiceEP.GetWebchatSrv(_companyid);
            if (serverIP1 != null)
            {
                if (serverIP1.Port != 80)
                {
                    webchatsrv1 = "http://" + serverIP1.WebchatSrv + ":" + serverIP1.Port;
                }
                else
                {
                    webchatsrv1 = "http://" + serverIP1.WebchatSrv;
                }
            }
            string CompayHash = CommonPage.GetStrMd5(_companyid + CommonPage.key);
            txtjs.Text = "<script type=\"text/javascript\" src=\"" + webchatsrv1 + "/WebChatExplain/WebImInterface.aspx?CompanyID=" + _companyid + "&chatPointId=" + _snssid + "&Version=" + Ver + "&hash=" + CompayHash + "&userId=&userName=\"></script>";
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 添加网站按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addSiteID_Click(object sender, EventArgs e)
        {
            // Modal dialog for managing the company's sites; the combo is rebound once it closes
            // so new sites appear.
            SiteInfoList siteinfolist = new SiteInfoList(_companyid, _wssnssinfo);
            siteinfolist.ShowDialog();

            GetSiteIDBind();    //重新绑定
        }

        /// <summary>
        /// 添加管理员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddRole_Click(object sender, EventArgs e)
        {
            string rolestr = txtRole.Text.Trim();
            // The input must be a bare name, since the "@" + _servers suffix is added here.
            if (rolestr.Contains("@"))
            {
                MessageBox.Show("管理员输入有误，不存在@符号");
                return;
            }
            // Empty input does nothing.
            if (string.IsNullOrEmpty(rolestr))
            {
                return;
            }


            // Duplicates are found by comparing full JIDs, so the same name is rejected, e.g.
            // "admin1" when "admin1@srv" is present.
            foreach (string r in _arrayListRole)
            {
                if (r.Trim() == rolestr + "@" + _servers)
                {
                    MessageBox.Show("已有此管理员");
                    return;
                }
            }
            // The list and the list box are both updated so they stay aligned.
            _arrayListRole.Add(rolestr + "@" + _servers);
            lboxRole.Items.Add(rolestr);
        }

        /// <summary>
        /// 删除管理员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelRole_Click(object sender, EventArgs e)
        {
            // Acts on the text box, which lboxRole_SelectedIndexChanged fills when a list entry is
            // chosen.
            string rolestr = txtRole.Text.Trim();
            if (string.IsNullOrEmpty(rolestr))
            {
                return;
            }
            // The loop stops right after Remove because changing an ArrayList while enumerating it
            // makes the next step of the foreach throw.
            foreach (string r in _arrayListRole)
            {
                if (r.Trim() == rolestr + "@" +_servers)
                {
                    _arrayListRole.Remove(rolestr + "@" + _servers);
                    // The list box holds the bare name, so that form is removed.
                    lboxRole.Items.Remove(rolestr);
                    break;
                }
            }

        }

        /// <summary>
        /// 复制js代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Does nothing until a script tag has been generated by loading an existing record or
            // by a successful save.
            if (txtjs.Text.Trim() != string.Empty)
            {
                Clipboard.SetDataObject(txtjs.Text.Trim());
                MessageBox.Show("代码已经复制到内存,可以直接粘贴使用");
            }
        }

        /// <summary>
        /// 聊天室启用勾选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbRoomState_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the room off clears and disables guest entry; turning it on checks and
            // re-enables it. This also runs during load when ckbRoomState is set from the record.
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
            {
                ckbAnonymityInTo.Checked = true;
                ckbAnonymityInTo.Enabled = true;
            }
            else
            {
                ckbAnonymityInTo.Checked = false;
                ckbAnonymityInTo.Enabled = false;
            }
        }

        /// <summary>
        /// 管理员列表选项变化，给TEXTBOX赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lboxRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, such as after the list is cleared, empties the text box.
            string adminStr = "";
            if (lboxRole.SelectedItem != null)
            {
                adminStr = lboxRole.SelectedItem.ToString();
            }
            txtRole.Text = adminStr;
        }
    }
}
