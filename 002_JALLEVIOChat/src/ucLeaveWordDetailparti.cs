/*
 * Shows one customer leave-word as HTML in the embedded browser and lets an agent record or send a
 * reply to it. It can be loaded in two ways. ShowLeaveWord takes a DataRow and fills currDR.
 * disp_LeaveWord takes a guid and looks up AgentResponse and OfflineMessage records in
 * FaqLocalDBHelper, filling offLineMessage and _fromJID. Both loaders build _documentText, push it
 * to the browser and call Control_State to unlock the editor only when no reply exists yet.
 * sbtn_guidang_Click needs currDR, so ShowLeaveWord must run first. sbtn_Revert_Click needs
 * offLineMessage and _fromJID, so disp_LeaveWord must run first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using DataHandler;
using Model;
using IxdaVia;
using JALLEVIO;
using static DataHandler.DataAssembly;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// 留言详细
    /// </summary>
    public partial class ucLeaveWordDetailparti : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables
        /// <summary>
        /// Row last passed to ShowLeaveWord; stays null until then, and while null the submit click
        /// does nothing.
        /// </summary>
        private System.Data.DataRow currDR = null;
        /// <summary>
        /// Recipient of the chat reply sent by sbtn_Revert_Click; set only by disp_LeaveWord from
        /// the user's logon info.
        /// </summary>
        private agsXMPP.Jid _fromJID = null;
        /// <summary>
        /// Record found by disp_LeaveWord or assigned through OffLineMessage; sbtn_Revert_Click
        /// dereferences its ServiceRequestInfo without a null check.
        /// </summary>
        private OfflineMessage offLineMessage = null;
        /// <summary>
        /// 事件
        /// </summary>
        public event updLeaveordsEventHandler updLeaveordsEventArgs;
        /// <summary>
        /// 事件
        /// </summary>
        public event UpdateLeaveMan OnUpdateLeaveMan;


        /// <summary>
        /// Rebuilt on every successful reply in sbtn_Revert_Click, then both stored locally and
        /// sent to the service JID.
        /// </summary>
        private AgentResponse agentResponse;
        /// <summary>
        /// Receives the row's ID and the memo text as typed, including line breaks that were
        /// stripped from the text posted to the server.
        /// </summary>
        public delegate void UpdateLeaveMan(string LID,string responeTxt);
        /// <summary>
        /// Receives the request ID formatted with "N", i.e. 32 hex digits without hyphens.
        /// </summary>
        public delegate void updLeaveordsEventHandler(string guid);
        #endregion
        /// <summary>
        /// Accumulated HTML for the browser; SendInfo appends to it, so a sent reply appears below
        /// whatever the last loader wrote.
        /// </summary>
        private string _documentText = "";//记录留言内容
        public ucLeaveWordDetailparti()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Lets a caller supply or read the offline message without going through disp_LeaveWord.
        /// </summary>
        public OfflineMessage OffLineMessage
        {
            get { return offLineMessage; }
            set { offLineMessage = value; }
        }

        /// <summary>
        /// Set by both loaders to the id exactly as the caller passed it, hyphens included.
        /// </summary>
        private string _guid = string.Empty;  //记录留言的ID
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtn_guidang_Click(object sender, EventArgs e)
        {
            // Empty text and text over 500 characters are rejected before any server call, and
            // focus returns to the editor.
            if (string.IsNullOrEmpty(memoEdit1.Text))
            {
                MessageBox.Show("请输入处理描述！", "提示");
                memoEdit1.Focus();
                return;
            }
            else if (memoEdit1.Text.Length > 500)
            {
                MessageBox.Show("输入文字的字数超出限制！", "提示");
                memoEdit1.Focus();
                return;
            }

            try
            {
                if (currDR != null && !string.IsNullOrEmpty(currDR["ID"].ToString()))
                {
                    // The posted text has every "\r\n" removed; only the return value "0" counts
                    // as success, any other value leaves the editor unlocked for another try.
                    string strr = OnlineServiceHandler.ReplyLeaveWord(currDR["ID"].ToString(), memoEdit1.Text.Replace("\r\n", ""));
                    if (strr.Equals("0"))
                    {
                        Control_State(false);
                        if (OnUpdateLeaveMan != null)
                        {
                            OnUpdateLeaveMan(currDR["ID"].ToString(), memoEdit1.Text);
                        }
                    }
                }

            }
            catch { }
        }
        /// <summary>
        /// 回复留言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtn_Revert_Click(object sender, EventArgs e)
        {
            // An empty editor ends the click with no message.
            if (memoEdit1.Text.Length < 1) { return; }

            try
            {
                // An existing AgentResponse whose ArchiveID equals this request's ID means the
                // leave-word was already answered, which leads to the archived notice below
                // instead of sending.
                List<AgentResponse> aResponseList = FaqLocalDBHelper.Current.RetrieveObject<AgentResponse>((AgentResponse agentRespons) => { return agentRespons.ArchiveID.Equals(offLineMessage.ServiceRequestInfo.RequestID); });
                if (aResponseList.Count < 1)
                {
                    // Chat message to the user: body is the editor text, subject comes from the
                    // request, and an attribute named after FaqMessageType carries TmpWordTokefu.
                    agsXMPP.protocol.client.Message generatedMsg = new agsXMPP.protocol.client.Message();
                    generatedMsg.GenerateId();
                    generatedMsg.Type = MessageType.chat;
                    generatedMsg.To = _fromJID;
                    generatedMsg.Body = this.memoEdit1.Text.ToString();
                    generatedMsg.Subject = this.offLineMessage.ServiceRequestInfo.Subject.ToString();
                    generatedMsg.Attributes.Add(typeof(FaqMessageType).Name, FaqMessageType.TmpWordTokefu.ToString());
                    //发送
                    AgsConnection.CurrentAgsConnection.Send(generatedMsg);//发送留言回复
                    //存储到BS用来显示回复列表
                    ReplyMethod replyMethod = new ReplyMethod();
                    replyMethod.RepliedByMessage = true;
                    //判断是否转接用户
                    agentResponse = new AgentResponse(offLineMessage.ServiceRequestInfo.RequestID);
                    // Copies the transfer routes so the stored response keeps the request's
                    // routing history.
                    if (offLineMessage.ServiceRequestInfo.GetTransferHistory() != null && offLineMessage.ServiceRequestInfo.GetTransferHistory().Count > 0)
                        foreach (RouteInfo route in offLineMessage.ServiceRequestInfo.GetTransferHistory())
                        {
                            agentResponse.AddTransferHistory(route);
                        }
                    agentResponse.ConversationDetail = offLineMessage.ServiceRequestInfo.RequestDetail.ToString();
                    agentResponse.ReplyMethod = replyMethod;
                    agentResponse.CloseDatetime = DateTime.Now;
                    agentResponse.ResponserJid = AgsConnection.CurrentAgsConnection.MyJid;
                    agentResponse.IsServiceExpired = false;
                    agentResponse.IsOnlineRequest = false;

                    // Stored locally before the service is notified, so a second click finds it in
                    // the lookup above and is refused.
                    FaqLocalDBHelper.Current.StoreObject<AgentResponse>(agentResponse);
                    // Second message, of type normal, goes to the service JID with the
                    // AgentResponse as a child element and the TmpWordResponseFinished marker.
                    agsXMPP.protocol.client.Message m = new agsXMPP.protocol.client.Message();
                    m.GenerateId();
                    m.Type = MessageType.normal;
                    m.To = AgsConnection.CurrentAgsConnection.ServiceJid;
                    m.AddChild(agentResponse);
                    m.Attributes.Add(typeof(FaqMessageType).Name, FaqMessageType.TmpWordResponseFinished.ToString());
                    AgsConnection.CurrentAgsConnection.Send(m);
                    //提交留言完成状态
                    List<OfflineMessage> OffLineMessageList = FaqLocalDBHelper.Current.RetrieveObject<OfflineMessage>((OfflineMessage offlineMsg) => {
                        return offlineMsg.ServiceRequestInfo.RequestID.Equals(this.offLineMessage.ServiceRequestInfo.RequestID); 
                    });
                    if (OffLineMessageList.Count > 0)
                    {
                        OffLineMessageList[0].MsgOperationType = Model.OfflineMsgOperationType.Complete;

                        FaqLocalDBHelper.Current.DepthUpdateObjects<OfflineMessage>(OffLineMessageList[0]);
                    }


                    // SendInfo clears the editor, which raises EditValueChanged and empties
                    // lblclew; the "已发送..." notice is therefore set afterwards so it survives.
                    SendInfo(this.memoEdit1.Text.ToString());
                    this.memoEdit1.Text = "";
                    this.lblclew.Visible = true;
                    this.lblclew.Text = "已发送...";
                    Control_State(false);
                    // Listeners get the request ID in "N" form, the same format the loaders
                    // compare against.
                    if (updLeaveordsEventArgs != null)
                    {
                        updLeaveordsEventArgs(offLineMessage.ServiceRequestInfo.RequestID.ToString("N"));
                    }
                }
                else
                {
                  DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "该留言已归档 ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch { }
        }
        /// <summary>
        /// 留言改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memoEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            // Any edit clears the status notice, including notices set by the loaders and after
            // sending.
            this.lblclew.Text = "";//清空提示
        }
        /// <summary>
        /// 回复方式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgCboResponseMothed_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Indices follow the designer's item order: text 0, phone 1, Email 2. Every case
            // enables submit and disables reply, and phone also locks the editor; a later
            // Control_State call overrides these settings.
            switch (imgCboResponseMothed.SelectedIndex)
            {
                case 0://文本
                    {
                        sbtn_Revert.Enabled = false;
                        sbtn_guidang.Enabled = true;
                        memoEdit1.Enabled = true;
                        break;
                    }
                case 1://电话
                    {
                        sbtn_Revert.Enabled = false;
                        sbtn_guidang.Enabled = true;
                        memoEdit1.Enabled = false;
                        break;
                    }
                case 2://Email
                    {
                        sbtn_Revert.Enabled = false;
                        sbtn_guidang.Enabled = true;
                        memoEdit1.Enabled = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// x加载当前控件，用于选项默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucLeaveWordDetailparti_Load(object sender, EventArgs e)
        {
            // Selecting index 0 fires SelectedIndexChanged, which unlocks submit and the editor;
            // Control_State(false) then locks them again, so the control starts locked until a
            // leave-word is loaded.
            imgCboResponseMothed.SelectedIndex = 0;
            Control_State(false);
        }
        /// <summary>
        /// 改变界面高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navBarGroupControlContainer1_SizeChanged(object sender, EventArgs e)
        {
            // Ties the group's client height to the control height minus 25, e.g. 469 gives 444;
            // navBarControl1_SizeChanged sets the same value on another resize event.
            this.navBarGroupControlContainer1.OwnerGroup.GroupClientHeight = this.Height - 25;
        }
        /// <summary>
        /// 改变界面高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navBarControl1_SizeChanged(object sender, EventArgs e)
        {
            this.navBarGroup1.GroupClientHeight = this.Height - 25;
        }

        /// <summary>
        /// 加载留言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Setting ScrollTop to Int32.MaxValue is clamped by the browser to the furthest
            // position, showing the end of the page where new replies are appended.
            webBrowser1.Document.Body.ScrollTop = Int32.MaxValue;
        }
        /// <summary>
        /// x显示留言详细内容
        /// </summary>
        /// <param name="guid"></param>
        public void disp_LeaveWord(string guid)
        {
            this._guid = guid;
            //获取该留言是否回复
            List<AgentResponse> agentResponseList = FaqLocalDBHelper.Current.RetrieveObject<AgentResponse>((AgentResponse agentRespons) => { return agentRespons.ArchiveID.ToString("N").Equals(guid.Replace("-", "")); });
            if (agentResponseList.Count > 0)
            {
                Control_State(false);
               this.lblclew.Text = "该留言已归档...";
                // When an offline message is also found below, this notice is overwritten by the
                // detail page.
                _documentText = "<font size=2px color=steelblue>&nbsp;&nbsp;该留言已归档....</font>";

                webBrowser1.DocumentText = this._documentText;
            }
            else
            {
                Control_State(true);
                this.lblclew.Text = "";
            }
            // Same key rule as above; when nothing matches, offLineMessage and _fromJID keep the
            // values from the previous load.
            List<OfflineMessage> offlineMessageList = FaqLocalDBHelper.Current.RetrieveObject<OfflineMessage>((OfflineMessage offlineMessage) => { return offlineMessage.ServiceRequestInfo.RequestID.ToString("N").Equals(guid.Replace("-", ""));});
            //显示到留言框
            if (offlineMessageList.Count > 0)
            {
                this.offLineMessage = offlineMessageList[0];
                // Every user-supplied field is HTML-encoded before it is concatenated into the
                // markup.
                this._documentText = "<font size=2px color=steelblue>" +
                    "&nbsp;&nbsp;" + WebUtility.HtmlEncode(offlineMessageList[0].ServiceRequestInfo.UserLogonInfo.NickName.ToString()) + "&nbsp;&nbsp;&nbsp;" +
                    WebUtility.HtmlEncode(offlineMessageList[0].ServiceRequestInfo.RequestDatatime.ToString()) +
                    "</br><hr align=left width=80% size=1 color=steelblue>" +
                    "&nbsp;&nbsp;邮&nbsp;&nbsp;&nbsp;件&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
                    WebUtility.HtmlEncode(Convert.ToString(offlineMessageList[0].ServiceRequestInfo.EmailAddress)) + "</font>" +
                    "</br>&nbsp;&nbsp;电&nbsp;&nbsp;&nbsp;话&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
                    WebUtility.HtmlEncode(Convert.ToString(offlineMessageList[0].ServiceRequestInfo.CellPhoneNumber)) + "</font>" +
                    "</br>&nbsp;&nbsp;留言信息来自&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
                    WebUtility.HtmlEncode(offlineMessageList[0].ServiceRequestInfo.UserLogonInfo.NetworkType.ToString()) + "</font>" +
                    "</br>&nbsp;&nbsp;标&nbsp;&nbsp;&nbsp;题&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
                    WebUtility.HtmlEncode(offlineMessageList[0].ServiceRequestInfo.Subject.ToString()) + "</font>" +
                    "</br>&nbsp;&nbsp;内&nbsp;&nbsp;&nbsp;容&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
                    WebUtility.HtmlEncode(offlineMessageList[0].ServiceRequestInfo.RequestDetail.ToString()) + "</font>" + "</br></font>";
                webBrowser1.DocumentText = this._documentText;
                // Saved as the target of the chat reply sent by sbtn_Revert_Click.
                _fromJID = offlineMessageList[0].ServiceRequestInfo.UserLogonInfo.UserJid;
                this.memoEdit1.Text = "";
            }
        }
        /// <summary>
        /// 加载留言
        /// </summary>
        /// <param name="dr"></param>
        public void ShowLeaveWord(System.Data.DataRow dr)
        {
            // A null row is ignored, so the previous leave-word and control state stay as they
            // were.
            if (dr == null)
            {
                return;
            }
            currDR = dr;

            this._guid = dr["ID"].ToString();
            // A non-empty ResponseText marks the leave-word as answered; a DBNull value gives ""
            // through ToString and counts as unanswered.
            if (dr["ResponseText"] != null && dr["ResponseText"].ToString() != "")
            {
                Control_State(false);
                this.lblclew.Text = "该留言已归档...";
                    _documentText = "<font size=2px color=steelblue>&nbsp;&nbsp;该留言已归档....</font>";

                webBrowser1.DocumentText = this._documentText;
            }
            else
            {
                Control_State(true);
                this.lblclew.Text = "";
            }

            // The IP, when present, is appended in square brackets after the city; an empty IP
            // leaves the city alone.
            string cityip = dr["City"].ToString();

            if (!string.IsNullOrEmpty(dr["IP"].ToString()))
            {
                cityip = cityip + "[" + dr["IP"].ToString() + "]";
            }

            // Replaces _documentText, so the archived notice written above is shown only briefly,
            // until the assignment at the end of this method.
            _documentText =
            "<font size=2px color=steelblue>标&nbsp;&nbsp;&nbsp;题&nbsp;:&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dr["Topic"].ToString()) +
                "</br><hr align=left width=80% size=1 color=steelblue>&nbsp;&nbsp;姓&nbsp;&nbsp;&nbsp;名&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" + WebUtility.HtmlEncode(dr["Name"].ToString()) +
                "</font></br>&nbsp;&nbsp;邮&nbsp;&nbsp;&nbsp;件&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" + WebUtility.HtmlEncode(dr["Email"].ToString()) +
                "</font></br>&nbsp;&nbsp;电&nbsp;&nbsp;&nbsp;话&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" + WebUtility.HtmlEncode(dr["Tel"].ToString()) +
                "</font></br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;I&nbsp;&nbsp;&nbsp;M&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" + WebUtility.HtmlEncode(dr["IM"].ToString()) +
                "</font></br>&nbsp;&nbsp;留言信息来自&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" + WebUtility.HtmlEncode(cityip) +
                "</font></br>&nbsp;&nbsp;留言时间&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" + WebUtility.HtmlEncode(dr["STime"].ToString()) +
                "</font></br>&nbsp;&nbsp;内&nbsp;&nbsp;&nbsp;容&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" + WebUtility.HtmlEncode(dr["Contents"].ToString()) + "</font></br>";

            if (!string.IsNullOrEmpty(dr["AgentReceiveTime"].ToString()))
            {
                _documentText = _documentText + "&nbsp;&nbsp;收到时间&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
                WebUtility.HtmlEncode(dr["AgentReceiveTime"].ToString()) + "</font></br>";
            }
            // A response time adds the time and the reply text and collapses the lower panel
            // holding the editor; without one the status reads 未处理 and the panel is shown.
            if (!string.IsNullOrEmpty(dr["AgentResponseTime"].ToString()))
            {
                _documentText = _documentText + "&nbsp;&nbsp;处理时间&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
                WebUtility.HtmlEncode(dr["AgentResponseTime"].ToString()) +
                "</font></br>&nbsp;&nbsp;处理描述&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>" +
               WebUtility.HtmlEncode(dr["ResponseText"].ToString()) + "</font></br>";

                this.splitContainer1.Panel2Collapsed = true;
            }
            else
            {
                this._documentText += "&nbsp;&nbsp;状&nbsp;&nbsp;&nbsp;态&nbsp;:&nbsp;&nbsp;&nbsp;<font size=2px color=black>未处理</font></br>";
                this.splitContainer1.Panel2Collapsed = false;
            }

            this._documentText += "</font>";


            webBrowser1.DocumentText = this._documentText;
            // Pre-fills the editor with any stored reply; DBNull yields "".
            this.memoEdit1.Text = dr["ResponseText"] == null ? "" : dr["ResponseText"].ToString();


        }
        /// <summary>
        /// 处理发送的消息
        /// </summary>
        /// <param name="message"></param>
        private void SendInfo(string message)
        {
            // Appends a separator, the connected user's name, the current time and the encoded
            // message; reassigning DocumentText reloads the whole page.
            this._documentText += "<hr align=left width=80% size=1 color=steelblue></br></br><font size=2px color=steelblue>" +
                WebUtility.HtmlEncode(Convert.ToString(AgsConnection.CurrentAgsConnection.UserName)) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;"
                + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</font><br/>" + WebUtility.HtmlEncode(message) + "<br/>";
            webBrowser1.DocumentText = this._documentText;
            this.memoEdit1.Text = "";
        }

        /// <summary>
        /// x清除webBrowser1显示
        /// </summary>
        public void clearWebB()
        {
            // Clears only the browser and locks the editor; currDR, offLineMessage and
            // _documentText keep their values.
            webBrowser1.DocumentText = "";
            Control_State(false);
        }

        /// <summary>
        /// 设置控件状态
        /// </summary>
        /// <param name="flag"></param>
        private void Control_State(bool flag)
        {
            // Locks or unlocks submit, the reply-method combo and the editor together; sbtn_Revert
            // is not changed here.
            sbtn_guidang.Enabled = flag;
            imgCboResponseMothed.Enabled = flag;
            memoEdit1.Enabled = flag;
        }
    }
}
