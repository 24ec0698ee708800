using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using IxdaVia;
using DataHandler.VisitControl;
using DevExpress.XtraGrid.Views.Layout.Events;
using agsXMPP.protocol.client;
using DataHandler.DataAssembly;
using DevExpress.XtraEditors;

namespace JALLEVIO.Chat
{
    public partial class UcManageList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 增加请求
        /// </summary>
        private void AddRequest(Model.HistoryRecord historyRecord, bool isRequest)
        {
            #region 添加新的请求。
            // The timeout is taken from every incoming request, including duplicates that the loop
            // below turns away.
            ts = historyRecord.ServiceRequestInfo.AgentResponseTimeOut;
            // Column 12 is ClientJid. A request from a JID that already has a row is ignored, so
            // each raw JID appears in the queue only once.
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                if (historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString().Equals(gv_ManageList.GetDataRow(i)[12].ToString()))
                {
                    return;
                }
            }
            // A count of exactly one means this request made the pending-user table non-empty, so
            // the chat control is told once that it has content.
            if (Util.RequestUser.Count == 1)
            {
                att_AddChatControl.isNotNULLHT_RequestUser();
            }

            // The "Request" notice is added only once. NotifyStart runs only when it is the sole
            // pending notice, so later requests don't restart the notification.
            if (!_moveServer)
            {
                if (Util.NotifyMove["Request"] == null)
                {
                    Util.NotifyMove.Add("Request", "有新的请求,请及时处理!");
                }

                if (Util.NotifyMove.Count == 1)
                {
                    att_AddChatControl.NotifyStart();
                }
            }
            // Records are compared by their web-normalised JID. Any older record for the same
            // visitor is dropped before the new one is added, so listAgemt keeps at most one
            // record per visitor.
            if (listAgemt.FindAll(history => Util.CheckIsWebJid(history.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()))).Count > 0)
            {
                listAgemt.RemoveAll(history => Util.CheckIsWebJid(history.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString())));
            }
            listAgemt.Add(historyRecord);

            // Whatever ht_Temp held for the previous request is discarded.
            if (ht_Temp.Count > 0)
            {
                ht_Temp.Clear();
            }

            // img_type() reads clientType, so clientType must be set before the row is built
            // below.
            clientType = historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid;

            string nodeWaitTime = string.Empty;
            // A wait time whose text is five characters or fewer is left empty in the WaitTime
            // column.
            if (historyRecord.WaitTime.ToString().Length > 5)
            {
                nodeWaitTime = historyRecord.WaitTime.ToString();
            }

            string nodeServerTime = string.Empty;
            if (historyRecord.ServerTimeLong.ToString().Length > 5)
            {
                nodeServerTime = historyRecord.ServerTimeLong.ToString();
            }

            
            string webclientInfo = "";

            // If the visitor info can't be parsed, the error is logged and the row is still added
            // with no extra info.
            try
            {
                webclientInfo = SelectNode(historyRecord.ServiceRequestInfo.UserLogonInfo.ToString());
                
            }
            catch (Exception exp)
            {
                DateTime dtnow = DateTime.Now;
                Util.WriterLog(dtnow.ToString() + "请求字符串过长    " + exp.Message, "未处理异常.log");
            }
            string webClientID = ((agsXMPP.protocol.extensions.archive.UserLogonInfo)historyRecord.ServiceRequestInfo.UserLogonInfo).GetTag("linkManID");
            
            string strNickName = historyRecord.ServiceRequestInfo.UserLogonInfo.NickName;

            if (!string.IsNullOrEmpty(webClientID))
            {
                // The display name uses the first four characters of the linkManID tag, so the tag
                // must be at least four characters long.
                strNickName = "访客" + webClientID.Substring(0, 4);
                if (dicLocalWebUserList.ContainsKey(webClientID))
                {
                    // Page title and URL are appended only for visitors already in the local
                    // web-user list.
                    webclientInfo = webclientInfo
                                    + "|页面标题：" + dicLocalWebUserList[webClientID].Title
                                    + "|页面地址：" + dicLocalWebUserList[webClientID].Url;
                }
            }
            
            // The value order must match the columns in InitData. Index 0 holds the state ("0"
            // waiting, "1" in service), 12 the ClientJid, 13 CurrentDateTime and 14 LinkMan. Other
            // methods read these cells by index.
            DataRow drNewRow = G_dTable.Rows.Add(new object[] {0.ToString(), img_type().ToString(),
                                           strNickName,  
                                           historyRecord.ServiceRequestInfo.RequestDatatime.Value.ToLongTimeString(),
                                           nodeWaitTime,
                                           nodeServerTime,
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.AccessIp,
                                           "位置：" + historyRecord.ServiceRequestInfo.UserLogonInfo.Region + (String.IsNullOrEmpty(historyRecord.ServiceRequestInfo.UserLogonInfo.NetworkType) ? "" : historyRecord.ServiceRequestInfo.UserLogonInfo.NetworkType.Replace("undefined", "")) + webclientInfo,
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.ClientType.ToString(),
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.TimeZone,
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.OSInfo,
                                           historyRecord.ServiceRequestInfo.ServiceModeRequired.ToString(),
                                           historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid,
                                           DateTime.Now.ToShortDateString() + " " + historyRecord.ServiceRequestInfo.RequestDatatime.Value.ToLongTimeString(),
                                           webClientID
                                       
            });

            // When isRequest is false the stored request is updated with the service time from its
            // queue row, and that row exists because it was just added. When isRequest is true the
            // request is stored as new.
            if (!isRequest)
            {
                //更新数据表中的响应时间
                DataHandler.DataAssembly.Request.UpdateRequest(historyRecord.ServiceRequestInfo.RequestID.ToString("N"), "0", null, null, getServiceTimeByJid(Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString())), historyRecord.ServiceRequestInfo.ToString());
            }
            else
            {
                DataHandler.DataAssembly.Request.AddRequest(historyRecord);
               
            }

            // If the only row is a waiting one, the action labels are enabled and that row is
            // selected, so a single request can be answered at once.
            if (gv_ManageList.DataRowCount == 1)
            {
                if (gv_ManageList.GetDataRow(0)[0].ToString().Equals(0.ToString()))
                {
                    lbl_Response.Enabled = true;
                    lblMatchedClient.Enabled = true;
                    lblContact.Enabled = true;
                    gv_ManageList.SelectRow(0);
                }
            }
            bool isClickResponse = false;
            if (!string.IsNullOrEmpty(webClientID))
            {
                // An automatic response happens only when that checkbox is on and the local web
                // user has State 2. isClickResponse then stops the web-chat rule below from
                // responding a second time.
                if (dicLocalWebUserList.ContainsKey(webClientID)
                    && chkAutoResponse.Checked                        
                    && dicLocalWebUserList[webClientID].State == 2
                    && drNewRow != null)
                {
                    // The DataTable index is turned into a grid row handle because the grid's row
                    // order can differ from the table's.
                    int selectRowHandle = G_dTable.Rows.IndexOf(drNewRow);
                    int requestRow = gv_ManageList.GetRowHandle(selectRowHandle);
                    gv_ManageList.ClearSelection();
                    gv_ManageList.SelectRow(requestRow);
                    isClickResponse = true;
                    
                    lbl_Response_Click(null, null);
                }
                // Profile matching runs on a pool thread, so adding the row does not wait for the
                // lookup.
                if (chkAutoMatching.Checked)
                {
                    GetWebUserInfo(webClientID);
                }
            }
            
            if (!isClickResponse
                && chkWebChatAutoResponse.Checked
                && drNewRow != null)
            {
                int selectRowHandle = G_dTable.Rows.IndexOf(drNewRow);
                int requestRow = gv_ManageList.GetRowHandle(selectRowHandle);
                gv_ManageList.ClearSelection();
                gv_ManageList.SelectRow(requestRow);
                lbl_Response_Click(null, null);
            }
            // Any pending transfer marks for this JID are cleared once its request is queued.
            InerDeclineTransfer(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString());
            #endregion         
        }
        /// <summary>
        /// 获取相应的XML节点
        /// </summary>
        /// <param name="xmlStr">xmlparara节点内容</param>
        /// <returns>相应节点的内容</returns>
        private string SelectNode(string xmlStr)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external entities and DTDs in the visitor-supplied XML are not
            // fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlStr);
            XmlNamespaceManager xmlNsM = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlNsM.AddNamespace("info", "Faq:UserLogonInfoEntity");

            // Only the first xmlParam element in the UserLogonInfoEntity namespace is read. If it
            // is absent, the result is an empty string.
            XmlNode xmlnode = xmlDoc.SelectSingleNode("//info:xmlParam", xmlNsM);//选中info节点
            string nodestr = xmlnode == null ? "" : xmlnode.InnerText;
            string myxmlstr = "";

            if (!string.IsNullOrEmpty(nodestr))
            {
                nodestr = HttpUtility.UrlDecode(nodestr);
                // After URL-decoding, any remaining lower-case escapes for '+', '=' and '/' are
                // turned back into Base64 characters before decoding.
                nodestr = nodestr.Replace("%2b", "+").Replace("%3d", "=").Replace("%2f", "/");
                byte[] bytes = Convert.FromBase64String(nodestr);   //将base64文本字段转换为二进制数组
                // Encoding.Default is the machine's ANSI code page, so how non-ASCII text appears
                // depends on the agent's system.
                myxmlstr = System.Text.Encoding.Default.GetString(bytes);//再将二进制数组转换为文本字符串
            }

            string webclientInfo = "";
            if (!string.IsNullOrEmpty(myxmlstr))
            {
                XmlDocument xmlwebDoc = new XmlDocument();
                xmlwebDoc.XmlResolver = null;
                xmlwebDoc.LoadXml(myxmlstr);

                XmlNode xmlelementnode = xmlwebDoc.DocumentElement;
                XmlNodeList nodeListnew = xmlelementnode == null ? null : xmlelementnode.ChildNodes;

                // A decoded document whose root has no children yields an empty string.
                if (nodeListnew == null || nodeListnew.Count <= 0)
                {
                    return "";
                }
                foreach (XmlNode xmlnodenew in nodeListnew)
                {
                    if (xmlnodenew != null)
                    {
                        // Each child's text is prefixed with "|". For example, children "A" and
                        // "B" give "|A|B", which the caller appends after the region text.
                        webclientInfo = webclientInfo + "|" + xmlnodenew.InnerText;
                    }
                }
            }
            return webclientInfo;
        }

        /// <summary>
        /// 获取服务中的数量
        /// </summary>
        /// <returns>处于服务中的请求数</returns>
        public int GetRecordNum()
        {
            int n = 0;
            if (this.gv_ManageList.RowCount > 0)
            {
                for (int i = 0; i < this.gv_ManageList.RowCount; i++)
                {
                    // Counts rows whose state cell is "1", meaning in service.
                    if (gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[0]).ToString().Equals(1.ToString()))
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// 获取等待的数量
        /// </summary>
        /// <returns>处于等待中的请求数</returns>
        public int GetRecordTotalNum()
        {
            int n = 0;
            if (this.gv_ManageList.RowCount > 0)
            {
                for (int i = 0; i < this.gv_ManageList.RowCount; i++)
                {
                    // Counts rows whose state cell is "0", meaning still waiting.
                    if (gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[0]).ToString().Equals(0.ToString()))
                    {
                        n++;
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// 根据客户的JID获取请求的响应时间
        /// </summary>
        /// <param name="jid">客户的JID</param>
        /// <returns>请求的响应时间</returns>
        public string getServiceTimeByJid(string jid)
        {
            for (int i = 0; i < gv_ManageList.RowCount; i++)
            {
                // Matches either the raw JID in the row or its web-normalised form, so callers may
                // pass either kind.
                if (gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString().Equals(jid)
                    ||
                    Util.CheckIsWebJid(gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString()).Equals(jid))
                {
                    // Column 5 is ServiceTime.
                    return gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[5]).ToString();
                }
            }
            // "00:00:00" is returned when no row matches.
            return "00:00:00";
        }
        /// <summary>
        /// 删除队列里的
        /// </summary>
        /// <param name="jid">客户的JID</param>
        public void del_List_FriendEventArgs(string jid, bool informServiceAgent, bool isArchive)
        {
            string strRequestID = "";

            try
            {
                for (int i = 0; i < this.gv_ManageList.RowCount; i++)
                {
                    string strClientJid = gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString();
                    string webJid = Util.CheckIsWebJid(gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[12]).ToString());

                    // The raw JIDs are compared without regard to case. The normalised JID is
                    // compared against the lower-cased argument.
                    if (strClientJid.ToLower().Equals(jid.ToLower())
                       ||
                        webJid.Equals(jid.ToLower()))
                    {
                        // Column 13 is read here, and its value only has to be non-empty for the
                        // request to be ended and archived.
                        strRequestID = gv_ManageList.GetRowCellValue(i, gv_ManageList.Columns[13]).ToString();

                        if (jid != null && !jid.Equals("") && strRequestID != null && !strRequestID.Equals(""))
                        {
                            Model.HistoryRecord requestHistoryRecord = listAgemt.Find(recordH => Util.CheckIsWebJid(recordH.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(jid)));
                            if (requestHistoryRecord != null)
                            {
                                // The web service is ended and the invite entry removed before the
                                // request is archived.
                                DataHandler.DataAssembly.OnlineServiceURLHandler.EndWebService(requestHistoryRecord.ServiceRequestInfo.RequestID.ToString("N"), "1", "2");

                                string linkmaninvid = ((agsXMPP.protocol.extensions.archive.UserLogonInfo)requestHistoryRecord.ServiceRequestInfo.UserLogonInfo).GetTag("linkManID");

                                if (!string.IsNullOrEmpty(linkmaninvid)
                                    && dicInvitedWebUserList.ContainsKey(linkmaninvid))
                                {
                                    dicInvitedWebUserList.Remove(linkmaninvid);
                                }

                                ArchiveConversation(requestHistoryRecord.ServiceRequestInfo.RequestID.ToString("N"), informServiceAgent, isArchive);
                            }
                        }
                        // Only the first matching row is deleted. The break below is needed
                        // because deleting shifts the indexes of later rows.
                        this.gv_ManageList.DeleteRow(i);

                        // An emptied queue is rebound to a fresh table from InitData, so G_dTable
                        // is replaced.
                        if (this.gv_ManageList.RowCount == 0)
                        {
                            bandgrid();
                            this.gv_ManageList.ClearSelection();
                        }

                        // RequestUser is keyed by the normalised JID. When it becomes empty, the
                        // chat control gets the opposite signal to the one sent in AddRequest.
                        if (Util.RequestUser[Util.CheckIsWebJid(jid)] != null)
                        {
                            Util.RequestUser.Remove(Util.CheckIsWebJid(jid));
                        }
                        if (Util.RequestUser.Count == 0)
                        {
                            att_AddChatControl.isNULLHT_RequestUser();
                        }

                        break;
                    }
                }
                // The action labels are disabled only when the JID is a web JID and the queue is
                // now empty.
                if (Util.CheckIsWebJid(new agsXMPP.Jid(jid)) && gv_ManageList.RowCount == 0)
                {
                    lblMatchedClient.Enabled = false;
                    lblRemove.Enabled = false;
                    lblStop.Enabled = false;
                    lbl_Response.Enabled = false;
                    lblContact.Enabled = false;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog("ManageList :: del_List_FriendEventArgs   " + e.Message + "  " + DateTime.Now.ToString(), "jalleVio.chat.log");
            }
        }
        /// <summary>
        /// 内部自主转接状态检测接口.
        /// </summary>
        public void InerDeclineTransfer(string jid)
        {
            // Exceptions are swallowed so that a failure here never interrupts AddRequest, which
            // calls this last.
            try
            {
                lblRemove_En = true;
                if (ht_forwdUser[jid] != null)
                {
                    ht_forwdUser.Remove(jid);
                }
                if (att_AddChatControl.ht_forwordUser[jid] != null)
                {
                    att_AddChatControl.ht_forwordUser.Remove(jid);
                }
            }
            catch { }
        }
        private void ArchiveConversation(string requestId, bool informServiceAgent, bool isArchive)
        {
            // The request is marked with status "1" only when isArchive is true.
            if (isArchive)
            {
                DataHandler.DataAssembly.Request.UpdateRequest(requestId, "1", null, null, null, null);

            }
        }

        /// <summary>
        /// 时间转换成int类型
        /// </summary>
        /// <param name="strTime">时间字符串</param>
        public int Dtime_Cnvrt_Intgr(string strTime)
        {
            // One leading zero is removed before parsing. For example, "01:02:03" becomes
            // "1:02:03", which gives 1*3600+2*60+3 = 3723. An empty string throws.
            string dt = strTime;
            if (dt.Substring(0, 1) == "0")
            { dt = dt.Substring(1); }
            DateTime dtm = Convert.ToDateTime(dt);
            return dtm.Hour * 3600 + dtm.Minute * 60 + dtm.Second;
        }

        /// <summary>
        /// 初始化GridView
        /// </summary>
        private void bandgrid()
        {
            G_dTable = InitData();
            this.bindSource_GV.DataSource = G_dTable;
        }

        //初始化数据集
        private DataTable InitData()
        {
            // The order of the columns added below sets the indexes that the rest of this class
            // reads cells by.
            data = new DataTable("Names");
            data.BeginInit();

            AddColumn(data, "ClientID", Type.GetType("System.String"));
            AddColumn(data, "ClientIMG", Type.GetType("System.String"));
            AddColumn(data, "ClientNickName", Type.GetType("System.String"));
            AddColumn(data, "RequestDatetime", Type.GetType("System.String"));
            AddColumn(data, "WaitTime", Type.GetType("System.String"));//排队时间
            AddColumn(data, "ServiceTime", Type.GetType("System.String"));//服务时间
            AddColumn(data, "ClientIP", Type.GetType("System.String"));
            AddColumn(data, "ClientNetworkInfo", Type.GetType("System.String"));
            AddColumn(data, "FaqClientType", Type.GetType("System.String"));
            AddColumn(data, "ClientTimeZone", Type.GetType("System.String"));
            AddColumn(data, "ClientOSInfo", Type.GetType("System.String"));
            AddColumn(data, "FaqServiceMode", Type.GetType("System.String"));
            AddColumn(data, "ClientJid", Type.GetType("System.String"));
            AddColumn(data, "CurrentDateTime", Type.GetType("System.String"));
            AddColumn(data, "LinkMan", Type.GetType("System.String"));

            data.EndInit();
            return data;
        }

        //添加表的属性列
        private void AddColumn(DataTable data, string name, Type type)
        {
            AddColumn(data, name, type, false);
        }

        //添加表的属性列
        private void AddColumn(DataTable data, string name, Type type, bool ro)
        {
            DataColumn d = new DataColumn(name, type);
            d.Caption = name;
            d.ReadOnly = ro;
            data.Columns.Add(d);
        }

        /// <summary>
        /// 提示消息框
        /// </summary>
        private void MessageBox_Show(string str)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, str, "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 获取当前选中的客户JID
        /// </summary>
        public void CurrentSelJid(string jid)
        {
            this.gv_ManageList.ClearSelection();
            for (int i = 0; i < this.gv_ManageList.RowCount; i++)
            {
                if (this.gv_ManageList.GetDataRow(i)[12].ToString().Trim().Equals(jid))
                {
                    this.gv_ManageList.SelectRow(i);
                    break;
                }
            }
        }
        /// <summary>
        /// 获取当前选中行的JID
        /// </summary>
        public string currentRowJid()
        {
            if (this.gv_ManageList.SelectedRowsCount > 0)
            {
                // This reads the focused row, although the check is on the selected-row count.
                return this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString();
            }
            return null;
        }

        /// <summary>
        /// 获取用户的类型（人-图片-会员）
        /// </summary>
        public int img_type()
        {
            // A JID with '_' after its first character gives 0. A web JID with a resource gives 1.
            // Anything else gives 2.
            if (this.clientType.ToString().IndexOf('_') > 0)
            {
                return 0;
            }
            else
            {
                if ((this.clientType.Resource != null) && (Util.CheckIsWebJid(clientType)))
                {
                    return 1;
                }
                else//没有上传资源为注册用户
                {
                    return 2;
                }
            }
        }
        /// <summary>
        /// 关闭排队列表
        /// </summary>
        public void expanded_F()
        {
            this.navBarGrp.Expanded = false;
            // bo is an optional callback that runs after the list expands or collapses.
            if (bo != null)
            {
                bo();
            }
        }
        /// <summary>
        /// 展开排队列表
        /// </summary>
        public void expanded_T()
        {
            this.navBarGrp.Expanded = true;
            if (bo != null)
            {
                bo();
            }
        }
        /// <summary>
        /// 拒绝转接
        /// </summary>
        public void refuseForword(string jid)
        {
            ht_forwdUser.Remove(jid);
            att_AddChatControl.ht_forwordUser.Remove(jid);
        }

        private void gv_ManageList_DataSourceChanged(object sender, EventArgs e)
        {
            // bp is an optional callback that runs whenever the rebound data leaves the grid
            // empty.
            if (gv_ManageList.RowCount <= 0)
            {
                if (bp != null)
                {
                    bp();
                }
            }
        }
        public DevExpress.XtraGrid.Views.Grid.GridView GetGridView()
        {
            return gv_ManageList;
        }

        private void btnItemUserInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (gv_ManageList.SelectedRowsCount > 0 &&
                    !(gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, this.gv_ManageList.Columns[0]))
                      .ToString()
                      .Equals(""))
                {
                    agsXMPP.Jid conversationJid = new agsXMPP.Jid(this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                    // The record is found by comparing the raw JID, unlike the normalised
                    // comparisons used in AddRequest.
                    Model.HistoryRecord his = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(conversationJid));
                    string webclientInfo = "";

                    try
                    {
                        webclientInfo = SelectNode(his.ServiceRequestInfo.UserLogonInfo.ToString());
                        
                    }
                    catch (Exception exp)
                    {
                        Util.WriterLog(DateTime.Now.ToString() + "请求字符串过长    " + exp.Message, "未处理异常.log");
                    }

                    Frm_WebUserInfo.GetFrm(webclientInfo).Show();
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(" 显示用户信息  " + DateTime.Now.ToString() + ex.Message + "  ");
            }
        }

        private void lblMatchedClient_Click(object sender, EventArgs e)
        {
            btnAddWebUserInfo_ItemClick(null, null);
        }

        private void btnItemMethedClient_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MatchWebLinkman();
        }

        private void btnItemAddLinkMan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Model.LinkmanInfo linkman = null;
            try
            {
                linkman = GetWebLinkman();
            }
            catch (Exception exp)
            {
                Util.WriterLog(DateTime.Now.ToString() + "请求字符串过长    " + exp.Message, "未处理异常.log");
            }

            // A null linkman means either that no queue record matched or that reading the visitor
            // XML failed.
            if (linkman != null)
            {
                if (string.IsNullOrEmpty(linkman.Id))
                {
                    // A visitor with no linkManID is given a new GUID, so the add form always gets
                    // an id.
                    linkman.Id = Guid.NewGuid().ToString();
                }
                JALLEVIO.Contact.frmAddLinkman linkmanFrm = new JALLEVIO.Contact.frmAddLinkman(linkman.Id, linkman.Surname);
                linkmanFrm.Show();
            }
            else
            {
                MessageBox.Show("添加客户失败！");
            }
        }
        private void MatchWebLinkman()
        {
            Model.LinkmanInfo linkman = GetWebLinkman();
            Db4objects.Db4o.IObjectSet set = QueryWebLinkman(linkman);
            // A null or empty result is reported to the agent and the contact list is not opened.
            if (set == null || set.Count <= 0)
            {
                MessageBox.Show("没有匹配的客户！");
                return;
            }
            UcWebContact matchedClientList = new UcWebContact(set);
            matchedClientList.Show();
        }
        /// <summary>
        /// 按照客户信息查询客户
        /// </summary>
        private Model.LinkmanInfo GetWebLinkman()
        {
            Model.LinkmanInfo linkman = new Model.LinkmanInfo();
            // With nothing usable selected, an empty LinkmanInfo is returned rather than null.
            if (gv_ManageList.SelectedRowsCount > 0 &&
                   !(gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, this.gv_ManageList.Columns[0]))
                     .ToString()
                     .Equals(""))
            {

                agsXMPP.Jid conversationJid = new agsXMPP.Jid(this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                Model.HistoryRecord his = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(conversationJid));
                if (his == null)
                {
                    // It returns null when the selected JID has no record in listAgemt.
                    return null;
                }
                string xmlstr = his.ServiceRequestInfo.UserLogonInfo.ToString();
                if (string.IsNullOrEmpty(xmlstr))
                {
                    return null;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlstr);

                XmlNamespaceManager xmlNsM = new XmlNamespaceManager(xmlDoc.NameTable);
                xmlNsM.AddNamespace("info", "Faq:UserLogonInfoEntity");

                // Only the first linkManID element is used. Surname always comes from NickName.
                XmlNode xmlnode = xmlDoc.SelectSingleNode("//info:linkManID", xmlNsM);
                string linkmanID = xmlnode == null ? "" : xmlnode.InnerText;
                if (!string.IsNullOrEmpty(linkmanID))//按linkmanID
                {
                    linkman.Id = linkmanID;

                }
                linkman.Surname = his.ServiceRequestInfo.UserLogonInfo.NickName;
            }
            return linkman;
        }
        private Db4objects.Db4o.IObjectSet QueryWebLinkman(Model.LinkmanInfo linkman)
        {
            if (linkman == null)
            {
                return null;
            }
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.Current.Query;
            // Stored contacts are matched only on their m_id field, using the linkman Id.
            query.Descend("m_id").Constrain(linkman.Id);
            Db4objects.Db4o.IObjectSet set = FaqLocalDBHelper.Current.RetrieveObject<Model.LinkmanInfo>(query);
            // An empty result is returned as null so callers can check for a single case.
            if (set.Count <= 0)
            {
                return null;
            }
            return set;
        }
        private void lblQueriesRecord_Click(object sender, EventArgs e)
        {
            Frm_RequestRecord.GetFrm("", 0).Show();
        }

        private void lblContact_Click(object sender, EventArgs e)
        {
            btnAddWebUserInfo_ItemClick(null, null);
        }

        private void lblAssessment_Click(object sender, EventArgs e)
        {
            Frm_RequestRecord.GetFrm().Show();
        }

        private Model.HistoryRecord GetHistoryRecord()
        {
            if (gv_ManageList.SelectedRowsCount > 0 &&
                   !(gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, this.gv_ManageList.Columns[0]))
                     .ToString()
                     .Equals(""))
            {

                agsXMPP.Jid conversationJid = new agsXMPP.Jid(this.gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                Model.HistoryRecord his = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(conversationJid));
                return his;
            }
            return null;
        }
        private void btnClientAss_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string linkmanID = GetWebLinkman().Id;
            // GetHistoryRecord is called twice, and both calls read the current selection.
            string requestID = (GetHistoryRecord() == null ? "" : GetHistoryRecord().ServiceRequestInfo.RequestID.ToString("N"));

            if (!string.IsNullOrEmpty(requestID))
            {
                if (string.IsNullOrEmpty(linkmanID))
                {
                    // The assessment form always gets a contact id, even when none was matched.
                    linkmanID = System.Guid.NewGuid().ToString();
                }
                Frm_ClientAssessment.GetFrm(linkmanID, requestID).Show();
            }
        }
        private void btnClient_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Model.LinkmanInfo linkman = GetWebLinkman();
            Frm_RequestRecord.GetFrm(linkman.Id, 1).Show();
        }
        private void GetWebUserInfo(string uid)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(ThreadGetWebUserInfo, uid);
        }
        /// <summary>
        /// This runs on a thread-pool thread, and the web user is looked up under the logged-in
        /// agent's company.
        /// </summary>
        private void ThreadGetWebUserInfo(object o)
        {
            string uid = string.Empty;
            DataHandler.OnlineService.WebUser webUser = null;
            Model.Agent LoginedUser = (Model.Agent)Util.MyUser;
            if (o != null)
            {
                uid = o.ToString();
            }
            if (!string.IsNullOrEmpty(uid))
            {
                 webUser = DataHandler.DataAssembly.ClientAssHandler.QueryWebUser(uid, LoginedUser.CompanyID);
            }
            if (webUser != null)
            {
                UpdateViewByWebUser(webUser);
            }
        }

        public void UpdateViewByWebUser(DataHandler.OnlineService.WebUser webUser)
        {
            // Entries are keyed by Uid, and a later lookup replaces the earlier one.
            if (dicWebUser.ContainsKey(webUser.Uid))
            {
                dicWebUser[webUser.Uid] = webUser;
            }
            else
            {
                dicWebUser.Add(webUser.Uid, webUser);
            }

            // Rows.Find needs a primary key on dt_Invite. Only invite rows whose key matches have
            // their nickname updated.
            DataRow dr = dt_Invite.Rows.Find(webUser.Uid);
            if (dr != null)
            {
                dr["WebUserNick"] = webUser.NikeName;
            }
        }
        private void lblWebUserList_Click(object sender, EventArgs e)
        {
            Frm_WebUserList.GetFrm().Show();
        }
    }
}
