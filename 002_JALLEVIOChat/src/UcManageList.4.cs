using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JALLEVIO.Contact;
using JALLEVIO_Form;
using DataHandler;
using DataHandler.DataAssembly;
using agsXMPP;
using DevExpress.XtraGrid.Views.Grid;
using IxdaVia;
using IxdaVia.UI;
using JALLEVIO.Login;
using Model;
using DataHandler.OnlineService;

namespace JALLEVIO.Chat
{
    public partial class UcManageList : DevExpress.XtraEditors.XtraUserControl
    {
      
        #region 对象方法

        #region 添加、查看客户信息
        private void btnAddWebUserInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gv_ManageList.GetSelectedRows() == null || gv_ManageList.GetSelectedRows().Length <= 0)
            {
                return;
            }
            string webUserLinkMan = gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], "LinkMan").ToString();
            
			if (!string.IsNullOrEmpty(webUserLinkMan))
			{
                // Tag "1" means view mode. The form opens read-only unless the agent is a system
                // administrator or the record's AgentJID matches the current bare JID (compared
                // case-insensitively). In the editable case, changes flow back through
                // OnModifySucceed.
                if (btnAddWebUserInfo.Tag != null && btnAddWebUserInfo.Tag.ToString() == "1" && dicWebUser.ContainsKey(webUserLinkMan))
                {
                    Agent agent = (Agent)Util.MyUser;
                    if (agent.Role != Role.系统管理员 && dicWebUser[webUserLinkMan].AgentJID.ToLower() != AgsConnection.CurrentAgsConnection.MyJid.Bare.ToLower())
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], false);
                    }
                    else
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], true);
                        frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                    }
                }
                else
                {
                    // With no known record, or in add mode, the form is opened by ID alone, and
                    // the saved record is cached through OnModifySucceed.
                    frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan);
                    frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                }
                frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                frm_wuInfo.ShowDialog();
			}
        }

        private void btnInviteAddWebUserInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView1.SelectedRowsCount <= 0)
            {
                return;
            }
            string webUserLinkMan = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], "WebUserID").ToString();

            if (!string.IsNullOrEmpty(webUserLinkMan))
            {
                if (btnInviteAddWebUserInfo.Tag != null && btnInviteAddWebUserInfo.Tag.ToString() == "1" && dicWebUser.ContainsKey(webUserLinkMan))
                {
                    Agent agent = (Agent)Util.MyUser;
                    if (agent.Role != Role.系统管理员 && dicWebUser[webUserLinkMan].AgentJID.ToLower() != AgsConnection.CurrentAgsConnection.MyJid.Bare.ToLower())
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], false);
                        frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                        frm_wuInfo.ShowDialog();
                    }
                    else
                    {
                        frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan, dicWebUser[webUserLinkMan], true);
                        frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                        frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                        frm_wuInfo.ShowDialog();
                    }
                }
                else
                {
                    frm_wuInfo = Frm_WebUser.GetFrm(webUserLinkMan);
                    frm_wuInfo.StartPosition = FormStartPosition.CenterScreen;
                    frm_wuInfo.OnModifySucceed += new Frm_WebUser.ModifySucceed(frm_wuInfo_OnModifySucceed);
                    frm_wuInfo.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Keeps the cache keyed by Uid, inserting or replacing, and updates the nickname of the
        /// matching invite row if it is still listed.
        /// </summary>
        void frm_wuInfo_OnModifySucceed(WebUser wb)
        {
            if (dicWebUser.ContainsKey(wb.Uid))
            {
                dicWebUser[wb.Uid] = wb;
            }
            else
            {
                dicWebUser.Add(wb.Uid, wb);
            }
            DataRow row = dt_Invite.Rows.Find(wb.Uid);
            if (row != null)
            {
                row["WebUserNick"] = wb.NikeName;
            }
            
        }
        #endregion

        private void chkAutoMatching_CheckedChanged(object sender, EventArgs e)
        {
            XmlUpdate.SetXmlString(Util.AppPath + "InviteConfig.Data", "AutoMatching", null, chkAutoMatching.Checked.ToString().ToLower());
        }

        public WebUser GetWebUserByLinkMan(string strLinkMan)
        {
            if (dicWebUser.ContainsKey(strLinkMan))
            {
                return dicWebUser[strLinkMan];
            }

            return null;
        }

        public string GetLinkManByJid(Jid jid)
        {
            string linkMan = string.Empty;
            // A HistoryRecord whose user JID equals the given JID supplies the linkManID tag. If
            // none is found, an empty string is returned.
            HistoryRecord hRecord = listAgemt.Find(recordH =>
            {
                return recordH.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(jid);
            });
            if (hRecord != null)
            {
                linkMan = hRecord.ServiceRequestInfo.UserLogonInfo.GetTag("linkManID");
            }
            return linkMan;
        }
        #endregion
        #region 邀请


        private void GetInviteList(object o)
        {
            WebChatInviteMan.WebUserInfo[] lstInvitePoints = DataHandler.DataAssembly.WebChatInviteHandler.ShowUserList(((Agent)Util.MyUser).CompanyID.ToString());
            ShowInviteList(lstInvitePoints);
        }

        private void tmr_Invite_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while a fetch is in flight. It is re-enabled at the end of
            // ShowWebList, so fetches never overlap. If ShowWebList is never reached, polling
            // stays stopped.
            tmr_Invite.Enabled = false;
                lastGetTime = DateTime.Now;
                ThreadPool.QueueUserWorkItem(new WaitCallback(GetInviteList));
        }

        public delegate void delegateShowInviteList(WebChatInviteMan.WebUserInfo[] lstInvitePoints);
        public void ShowInviteList(WebChatInviteMan.WebUserInfo[] lstInvitePoints)
        {
            // The fetch runs on a pool thread, so the result is marshalled back to the UI thread
            // before any dictionary, table or grid is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new delegateShowInviteList(ShowInviteList), new object[] { lstInvitePoints });
                return;
            }
            bool isAddWebUser = false;//是否存在欲邀请的访客

            Dictionary<string, WebChatInviteMan.WebUserInfo> dic = new Dictionary<string, WebChatInviteMan.WebUserInfo>();

            lstUpdateState.Clear();
            lstDelWebUser.Clear();
            lstAddWebUser.Clear();

            if (lstInvitePoints != null && lstInvitePoints.Length > 0)
            {
                foreach (WebChatInviteMan.WebUserInfo webUser in lstInvitePoints)
                {
                    // Only visitors nobody has invited yet (empty InviterJid) and who are not
                    // already in the chat management list (gv_ManageList ClientID) count as
                    // invitable. All others are dropped from this refresh.
                    if (string.IsNullOrEmpty(webUser.InviterJid) && !GetWebChatUser(webUser.WebUserID))
                    {
                        
                        //判断此次访客列表中有没有要邀请的访客  开始
                        if (!dicLocalWebUserList.ContainsKey(webUser.WebUserID))
                        {
                            isAddWebUser = true;
                            lstAddWebUser.Add(webUser.WebUserID);
                        }
                        else  if (dicLocalWebUserList[webUser.WebUserID].State != 1 && webUser.State == 1)
                        {
                            lstUpdateState.Add(webUser.WebUserID);
                        }
                        //判断此次访客列表中有没有要邀请的访客  结束
                        if (dicInvitedWebUserList.ContainsKey(webUser.WebUserID))
                        {
                            if (dicInvitedWebUserList[webUser.WebUserID].State != 3)
                            {
                                dicInvitedWebUserList.Remove(webUser.WebUserID);
                            }
                        }

                        dic.Add(webUser.WebUserID, webUser);
                    }

                }
            }
            // canInviteCount is taken before invited visitors are merged in, so it counts only
            // server-reported invitable visitors.
            canInviteCount = dic.Count;
            foreach (KeyValuePair<string, WebChatInviteMan.WebUserInfo> kvp in dicLocalWebUserList)
            {
                
                // Rows vanish only for visitors that are neither in this refresh nor tracked as
                // invited. This lets invited visitors stay listed after the server stops reporting
                // them.
                if (!dic.ContainsKey(kvp.Key) && !dicInvitedWebUserList.ContainsKey(kvp.Key))
                {
                    lstDelWebUser.Add(kvp.Key);
                }
            }

            //将已邀请的访客加入数据  开始
            foreach (KeyValuePair<string, WebChatInviteMan.WebUserInfo> kvp in dicInvitedWebUserList)
            {
                if (!dic.ContainsKey(kvp.Key))
                {
                    dic.Add(kvp.Key, kvp.Value);
                }
                else if (kvp.Value.State == 3)
                {
                    dic[kvp.Key] = kvp.Value;
                }
            }
            //将已邀请的访客加入数据  结束

            dicLocalWebUserList = dic;
            ShowWebList();

            if (isAddWebUser)
            {
                ShowNewWebUserTip();
            }
        }

        private void ShowWebList()
        {

            // Deletions are applied before additions and updates. Because WebUserID is the table's
            // primary key, re-adding a visitor whose row still existed would throw.
            lock (obj)
            {
                if (lstDelWebUser != null && lstDelWebUser.Count > 0)
                {
                    foreach (string wuid in lstDelWebUser)
                    {
                        DataRow row = dt_Invite.Rows.Find(wuid);
                        if (row != null)
                        {
                            dt_Invite.Rows.Remove(row);
                        }
                    }
                }

                foreach (KeyValuePair<string, WebChatInviteMan.WebUserInfo> kvp in dicLocalWebUserList)
                {
                    if (lstAddWebUser.Contains(kvp.Key))
                    {
                        // Stay time is formatted by adding the elapsed seconds to a fixed local
                        // DateTime, shifting back 8 hours and cutting the first 8 characters off
                        // the default ToString() text. The result depends on the machine's culture
                        // and time zone, and the seconds wrap after a day.
                        int ln = (int)(kvp.Value.LastRequestTime - kvp.Value.AddDatetime).TotalSeconds;
                        DateTime dtHere = new DateTime(2008, 1, 1);
                        DateTime dtNow = dtHere.ToLocalTime();
                        string str = dtNow.AddSeconds(ln).AddHours(-8).ToString().Substring(8).ToString().Trim();
                        // When the hour has one digit, the time starts like "9:..", so ':' sits at
                        // index 1. A leading "0" is added so every stay time has a two-digit hour.
                        if (str.IndexOf(":") == 1)
                        {
                            str = "0" + str;
                        }
                        // The default nickname takes the first 4 characters of WebUserID. An ID
                        // shorter than 4 characters throws here.
                        string webUserNikeName = "访客" + kvp.Value.WebUserID.Substring(0, 4);
                        if (dicWebUser.ContainsKey(kvp.Value.WebUserID))
                        {
                            webUserNikeName = dicWebUser[kvp.Value.WebUserID].NikeName;
                        }
                        dt_Invite.Rows.Add(new object[] {kvp.Key
                                                        ,webUserNikeName
                                                        ,kvp.Value.Title
                                                        ,kvp.Value.Url
                                                        ,kvp.Value.IP
                                                        ,kvp.Value.City
                                                        ,kvp.Value.Count.ToString()
                                                        ,kvp.Value.State.ToString()
                                                        ,kvp.Value.VisitorsID
                                                        ,str
                                                        ,GetStringState(kvp.Value.State)        });
                        // With auto-matching on, each newly added visitor is matched to a customer
                        // record right away.
                        if (chkAutoMatching.Checked)
                        {
                                GetWebUserInfo(kvp.Key);

                        }
                    }
                    else
                    {
                        DataRow row = dt_Invite.Rows.Find(kvp.Key);
                        if (row != null)
                        {
                            row["Title"] = kvp.Value.Title;
                            row["URL"] = kvp.Value.Url;
                            row["IP"] = kvp.Value.IP;
                            row["City"] = kvp.Value.City;
                            row["Count"] = kvp.Value.Count.ToString();
                            row["State"] = kvp.Value.State.ToString();
                            row["VisitorsID"] = kvp.Value.VisitorsID;
                            if (lstUpdateState.Contains(kvp.Key))
                            {
                                int ln = (int)(kvp.Value.LastRequestTime - kvp.Value.AddDatetime).TotalSeconds;
                                DateTime dtHere = new DateTime(2008, 1, 1);
                                DateTime dtNow = dtHere.ToLocalTime();
                                // Unlike the add path, this always prefixes "0", even when the
                                // hour already has two digits. It runs only when a visitor moves
                                // from some other state into state 1 (rejected).
                                string str = "0" + dtNow.AddSeconds(ln).AddHours(-8).ToString().Substring(8).ToString().Trim();
                                row["StayTime"] = str;
                            }
                            row["strState"] = GetStringState(kvp.Value.State);
                        }
                    }
                }
            }
            
            // Re-apply the current filter selection after the rows changed, then restart polling
            // for the next interval.
            cmbbInviteSelect_SelectedIndexChanged(null, null);
            tmr_Invite.Enabled = true;
        }

        private void ShowNewWebUserTip()
        {
            string IsShowTip = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "IsShowTip");
            if (!string.IsNullOrEmpty(IsShowTip) && IsShowTip.Trim().ToLower().Equals("true"))
            {
                MessageInfo msgInfo = Util.DisplayInfo("网站新访客提示", "有新访客进入网站，请注意查看！", null, 5, null, RemindType.提示信息);
                msgInfo.onClientInfo += new MessageInfo.MyEventHandler(msgInfo_onClientInfo);
  
           }
        }

        void msgInfo_onClientInfo(MessageInfo msgInfo, Jid jid, RemindType remindType)
        {
            expanded_T();
        }

        private void sBtnInvite_Click(object sender, EventArgs e)
        {
            if (gridView1.RowCount == 0 || gridView1.SelectedRowsCount == 0)
            {
                return;
            }
            // Column order is assumed: 0 is the visitor ID, 3 is the visitors ID and 2 is the
            // title. The double-click path reads index 2 for the visitors ID.
            string web_UserID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
            string web_VisitorsID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[3]).ToString();
            string title = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[2]).ToString();
            Agent agent = (Agent)Util.MyUser;
            string web_CompanyID = agent.CompanyID.ToString();
            string web_AgentJid = agent.Jid.Bare.Trim();
            string web_AgentName = agent.AgentDisplayName == "" ? agent.NickName : agent.AgentDisplayName;
            Frm_WebChatInvite fwci = new Frm_WebChatInvite(web_UserID, web_VisitorsID, web_CompanyID, web_AgentJid, web_AgentName,title);
            fwci.OnInviteOK += new Frm_WebChatInvite.InviteOK(fwci_OnInviteOK);
            fwci.StartPosition = FormStartPosition.CenterScreen;
            fwci.ShowDialog();

            SetInviteBtnEnabled();
        }

        /// <summary>
        /// The result is applied only if the dialog's visitor is still listed and still selected.
        /// "0" means invited (state 2), "-1" means already invited by another agent, and "-2" means
        /// the visitor has left.
        /// </summary>
        private void fwci_OnInviteOK(string webUserID,string res)
        {
            if (string.IsNullOrEmpty(webUserID))
            {
                return;
            }
            if (dicLocalWebUserList.ContainsKey(webUserID))
            {
                if (gridView1.GetSelectedRows() != null)
                {
                    string wuid = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
                    if (webUserID.Equals(wuid))
                    {
                        if (res == "0")
                        {
                            if (!dicInvitedWebUserList.ContainsKey(webUserID))
                            {
                                dicInvitedWebUserList.Add(webUserID, dicLocalWebUserList[webUserID]);
                            }
                            UpdateInviteWebUser(wuid, 2);
                        }
                        else if (res == "-1")
                        {
                            gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "已被其它座席邀请");
                        }
                        else if (res == "-2")
                        {
                            gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "此访客已离开");
                        }
                    }
                }

            }

        }

        private void SetInviteBtnEnabled()
        {
            if (gridView1.SelectedRowsCount > 0)
            {
                string wuid = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
                // Invite controls are disabled only while the selected visitor is tracked as state
                // 2 or 3. All other visitors can be invited.
                if (dicInvitedWebUserList.ContainsKey(wuid))
                {
                    if (dicInvitedWebUserList[wuid].State == 2 || dicInvitedWebUserList[wuid].State == 3)
                    {
                        lblInvite.Enabled = false;
                        bBtnInviteWebUser.Enabled = false;
                    }
                    else
                    {
                        lblInvite.Enabled = true;
                        bBtnInviteWebUser.Enabled = true;
                    }
                }
                else
                {
                    lblInvite.Enabled = true;
                    bBtnInviteWebUser.Enabled = true;
                }
            }
            else
            {
                lblInvite.Enabled = false;
                bBtnInviteWebUser.Enabled = false;
            }
        }

        private void gridView1_DoubleClick_1(object sender, EventArgs e)
        {
            if (gridView1.RowCount == 0 || gridView1.SelectedRowsCount == 0)
            {
                return;
            }
            string web_UserID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString();
            // Visitors already being invited (2) or in a conversation (3) cannot be invited again
            // by double-click.
            if (dicInvitedWebUserList.ContainsKey(web_UserID))
            {
                if (dicInvitedWebUserList[web_UserID].State == 2 || dicInvitedWebUserList[web_UserID].State == 3)
                {
                    return;
                }
            }
            string web_VisitorsID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[2]).ToString();
            Agent agent = (Agent)Util.MyUser;
            string web_CompanyID = agent.CompanyID.ToString();
            string web_AgentJid = agent.Jid.Bare.Trim();
            string web_AgentName = agent.AgentDisplayName == "" ? agent.NickName : agent.AgentDisplayName;
            if (string.IsNullOrEmpty(web_UserID))
            {
                SetInviteBtnEnabled();
                return;
            }
            string words = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "DoubleClickInviteWords");
            // With no configured double-click wording, the normal invite dialog is shown instead
            // of sending directly.
            if (string.IsNullOrEmpty(words))
            {
                sBtnInvite_Click(null, null);
                return;
            }
            string res = WebChatInviteHandler.InviteWebUser(web_UserID, web_CompanyID, web_AgentJid, web_AgentName, words);

            if (res == "0")
            {
                DataHandler.DataAssembly.OnlineServiceURLHandler.ModifyInviteLog(web_CompanyID, web_AgentJid, web_VisitorsID, "0");
                if (!dicInvitedWebUserList.ContainsKey(web_UserID))
                {
                    // dicLocalWebUserList is indexed directly, so the visitor must still be in the
                    // last refresh or this throws.
                    dicInvitedWebUserList.Add(web_UserID, dicLocalWebUserList[web_UserID]);
                }
                UpdateInviteWebUser(web_UserID, 2);
                
            }
            else if (res == "-1")
            {
                gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "已被其它座席邀请");
            }
            else if (res == "-2")
            {
                gridView1.SetRowCellValue(gridView1.GetSelectedRows()[0], "strState", "此访客已离开");
            }
            SetInviteBtnEnabled();
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetInviteBtnEnabled();
            if (gridView1.RowCount == 0 || gridView1.SelectedRowsCount == 0)
            {
                return;
            }
            selectWebUser = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[0]).ToString().ToLower();
        }

        private void bBtnInviteWebUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            sBtnInvite_Click(null, null);
        }

        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (gridView1.SelectedRowsCount == 0)
            {
                return;
            }

            string wuID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], "WebUserID").ToString();
            // View mode (Tag "1") is also used when auto-matching is off, so the add caption
            // appears only for unmatched visitors with auto-matching enabled.
            if (dicWebUser.ContainsKey(wuID) || !chkAutoMatching.Checked)
            {
                btnInviteAddWebUserInfo.Tag = "1";
                btnInviteAddWebUserInfo.Caption = "查看客户信息";
            }
            else
            {
                btnInviteAddWebUserInfo.Tag = "0";
                btnInviteAddWebUserInfo.Caption = "添加客户信息";
            }

            if (e.Button == MouseButtons.Right)
            {
                popInvite.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// Case-insensitive scan of the chat management grid. It returns true when the visitor
        /// already has a chat session there.
        /// </summary>
        private bool GetWebChatUser(string strWebUserID)
        {
            if (string.IsNullOrEmpty(strWebUserID))
            {
                return false;
            }
            if (gv_ManageList.RowCount < 1)
            {

                return false;
            }
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                DataRow row = gv_ManageList.GetDataRow(i);
                if (row != null && row["ClientID"].ToString().ToLower() == strWebUserID.ToLower())
                {

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps visitor state codes to labels. Unknown codes give an empty string.
        /// </summary>
        private string GetStringState(int state)
        {
            string strState = string.Empty;
            switch (state)
            {
                case 0:
                    strState = "正在浏览";
                    break;
                case 1:
                    strState = "已拒绝";
                    break;
                case 2:
                    strState = "正在邀请";
                    break;
                case 3:
                    strState = "正在会话";
                    break;
            }
            return strState;
        }

        private void SelectByWebUserID(string strWebUserID)
        {
            if (string.IsNullOrEmpty(selectWebUser))
            {
                return;
            }
            bool hasWU = false;
            int index = 0;
            if (gridView1.RowCount > 0)
            {
                // The loop does not break, so when duplicate IDs exist the last matching row is
                // selected.
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    if (gridView1.GetRowCellValue(i, gridView1.Columns[0]).ToString().ToLower() == strWebUserID.ToLower())
                    {
                        hasWU = true;
                        index = i;
                    }
                }
            }
            if (hasWU)
            {
                gridView1.SelectRow(index);
            }
            else
            {
                // The remembered selection is cleared once the visitor is no longer listed.
                selectWebUser = string.Empty;
            }
        }
        public void StartTimer1()
        {
            tmr_Invite.Enabled = true;
        }

        private void gridView1_CustomDrawCell_1(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            DataRow row = gridView1.GetDataRow(e.RowHandle);
            // Rows in state 2 or 3 are drawn in a regular font. Browsing and rejected rows keep
            // the grid's default appearance.
            if (row != null && row["State"].ToString() != "0" && row["State"].ToString() != "1")
            {
                e.Appearance.Font = new Font(gridView1.Appearance.Row.Font, FontStyle.Regular);//字体样式
            }
        }
        public void DelInviteWebUserByID(string wuID)
        {
            if (string.IsNullOrEmpty(wuID))
            {
                return;
            }
            string webUserID = string.Empty;
            string VisitorsID = string.Empty;
            // The argument packs "webUserID#visitorsID", with '#' possibly URL-encoded as %23.
            // Anything other than exactly two parts is ignored.
            string[] strConfigInfo = DataAssembly.GetResultArray(wuID.Replace("%23", "#"));
            if (strConfigInfo != null && strConfigInfo.Length == 2)
            {
                webUserID = strConfigInfo[0];
                VisitorsID = strConfigInfo[1];
            }
            if (string.IsNullOrEmpty(webUserID) || string.IsNullOrEmpty(VisitorsID))
            {
                return;
            }
            if (dicInvitedWebUserList.ContainsKey(webUserID))
            {
                List<string> lstWU = new List<string>();
                // An invited entry may hold several visitor IDs joined by '#'. It is removed only
                // when the given visitorsID is among them and the entry is not in conversation.
                if (dicInvitedWebUserList[webUserID].VisitorsID.Contains("#"))
                {
                    string[] strArr = DataAssembly.GetResultArray(dicInvitedWebUserList[webUserID].VisitorsID);
                    foreach (string strWU in strArr)
                    {
                        lstWU.Add(strWU);
                    }
                }
                else
                {
                    lstWU.Add(dicInvitedWebUserList[webUserID].VisitorsID);
                }
                if (lstWU.Contains(VisitorsID) && dicInvitedWebUserList.ContainsKey(webUserID) && dicInvitedWebUserList[webUserID].State != 3)
                {
                    dicInvitedWebUserList.Remove(webUserID);
                }
            }
        }

        public void UpdateInviteWebUser(string wuID, int wuState)
        {
            if (string.IsNullOrEmpty(wuID))
            {
                return;
            }
            if (dicInvitedWebUserList.ContainsKey(wuID))
            {
                dicInvitedWebUserList[wuID].State = wuState;
            }

            // A conversation can start for a visitor this agent never invited. Such a visitor is
            // tracked as state 3 so later refreshes keep showing it.
            if (wuState == 3 && !dicInvitedWebUserList.ContainsKey(wuID) && dicLocalWebUserList.ContainsKey(wuID))
            {
                dicInvitedWebUserList.Add(wuID, dicLocalWebUserList[wuID]);
                dicInvitedWebUserList[wuID].State = 3;
            }

            // Only the displayed label is changed here. The State column is refreshed by the next
            // poll.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                if (wuID.Equals(gridView1.GetRowCellValue(i, "WebUserID").ToString()))
                {
                    gridView1.SetRowCellValue(i, "strState", GetStringState(wuState));
                }
            }
        }

        private void InviteInit()
        {
            dt_Invite = new DataTable("Names");

            dt_Invite.BeginInit();

            AddColumn(dt_Invite, "WebUserID", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "WebUserNick", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "Title", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "URL", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "IP", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "City", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "Count", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "State", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "VisitorsID", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "StayTime", System.Type.GetType("System.String"));
            AddColumn(dt_Invite, "strState", System.Type.GetType("System.String"));

            dt_Invite.EndInit();
            DataColumn[] keys = new DataColumn[1];
            keys[0] = dt_Invite.Columns["WebUserID"];
            // WebUserID is the primary key, so Rows.Find works and duplicate visitor IDs are
            // rejected on add.
            dt_Invite.PrimaryKey = keys;
            gridControl2.DataSource = dt_Invite;

            string AutoInviteResponse = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "AutoInviteResponse");
            // Both checkboxes stay at their designer default unless the config explicitly says
            // "false".
            if (!string.IsNullOrEmpty(AutoInviteResponse) && AutoInviteResponse.ToLower().Equals("false"))
            {
                chkAutoResponse.CheckState = CheckState.Unchecked;
            }
            string AutoMatching = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "AutoMatching");
            if (!string.IsNullOrEmpty(AutoMatching) && AutoMatching.ToLower().Equals("false"))
            {
                chkAutoMatching.CheckState = CheckState.Unchecked;
            }

            string timerInterval = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "GetInviteListInterval");
            #region GetInviteListInterval
            if (!string.IsNullOrEmpty(timerInterval))
            {
                int time = 0;
                if (int.TryParse(timerInterval, out time))
                {
                    // The config value is in seconds and is converted to milliseconds. A value of
                    // 0 or below would give an invalid timer interval.
                    inviteListInterval = int.Parse(timerInterval) * 1000;
                }
            }
            tmr_Invite.Interval = inviteListInterval;
            #endregion
            string strDelWebUserInterval = XmlUpdate.GetXmlString(Util.AppPath + "InviteConfig.Data", "DelWebUserInterval");
            #region DelWebUserInterval
            if (!string.IsNullOrEmpty(strDelWebUserInterval))
            {
                int time = 0;
                // The delete interval is accepted only above 30. Otherwise the default remains.
                if (int.TryParse(strDelWebUserInterval, out time) && time > 30)
                {
                    delWebUserInterval = time;
                }
            }
            #endregion

        }
        #endregion
    }
}
