using System;
using System.Collections.Generic;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.iq.search;
using agsXMPP.protocol.x.data;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Collections;
using DevExpress.Utils;
using Microsoft.Win32.SafeHandles;
using DevExpress.XtraGrid.Views.Grid;
using Model;
using IxdaVia;
using DataHandler;
using JALLEVIO.Contact;
using System.Data.SqlClient;
using System.Net.Mail;
using JALLEVIO.Login.Control;
using JALLEVIO_Form;
using IxdaVia.LogInOutBLL;
using JALLEVIO.Login;
namespace JALLEVIO.Chat
{
    public partial class UcManageList : XtraUserControl
    {
        private bool _moveServer;
        private UcChatControlAdd att_AddChatControl;
        private addFriendEventHandler br;
        private selUserInfoEventHandler bs;
        private XieTongEventHandler bu;
        private seeUserColumnInfoEventHandler bv;
        private seeUserColumnInfoEventHandler bw;
        private UserColumnInfoHandler bx;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_ManageList;
        private DevExpress.XtraEditors.LabelControl lblStop;
        private DevExpress.XtraEditors.LabelControl lblRemove;
        private BarButtonItem btnItem_AddFriend;
        private PopupMenu popMenuRightKey;
        private BarButtonItem btnItem_Response;
        private BarButtonItem btnItem_Stop;
        private BarButtonItem btnItem_XieTong;
        private BarButtonItem btnItem_ForwordUser;
        public DevExpress.XtraEditors.LabelControl lbl_Response;
        private DevExpress.XtraEditors.LabelControl lblMatchedClient;
        private DevExpress.XtraEditors.LabelControl lblContact;
        private DevExpress.XtraGrid.Columns.GridColumn Count;
        private CheckEdit chkAutoMatching;
        private BarButtonItem btnAddWebUserInfo;
        private List<HistoryRecord> listAgemt;
        public bool lblRemove_En;
        private Hashtable ht_forwdUser;
        private Dictionary<string, DataHandler.OnlineService.WebUser> dicWebUser;
        private Hashtable _currentUserInfo;
        /// <summary>
        /// Column 0 holds the row's state as text: "0" means waiting for a response and "1" means
        /// answered. Column 12 holds the visitor JID, which also keys ht_forwdUser.
        /// </summary>
        private void gv_ManageList_Click(object sender, EventArgs e)
        {
            int selectedHandle = gv_ManageList.FocusedRowHandle;
            if (gv_ManageList.SelectedRowsCount != 0)
            {
                // For an answered row, transfer stays enabled only while its JID is absent from
                // ht_forwdUser. A conversation that was already transferred away cannot be
                // transferred again.
                if (gv_ManageList.GetDataRow(selectedHandle)[0].ToString().Equals(1.ToString()))
                {
                    lbl_Response.Enabled = false;
                    lblStop.Enabled = true;
                    lblMatchedClient.Enabled = true;
                    lblContact.Enabled = true;
                    if (ht_forwdUser[gv_ManageList.GetDataRow(selectedHandle)[12].ToString()] == null)
                    {
                        lblRemove.Enabled = true;
                    }
                    else
                    {
                        lblRemove.Enabled = false;
                    }
                }
            }
            // A waiting row can only be answered. End and transfer stay disabled until
            // lbl_Response_Click sets column 0 to "1".
            if (gv_ManageList.SelectedRowsCount != 0)
            {
                if (gv_ManageList.GetDataRow(selectedHandle)[0].ToString().Equals(0.ToString()))
                {
                    lbl_Response.Enabled = true;
                    lblRemove.Enabled = false;
                    lblStop.Enabled = false;
                    lblMatchedClient.Enabled = true;
                    lblContact.Enabled = true;
                }
            }
            if (gv_ManageList.SelectedRowsCount > 0)
            {
                // _currentUserInfo is rebuilt on every click, so ForwordUser always reads the row
                // that was clicked last. Clearing it first also keeps Hashtable.Add from throwing
                // on a duplicate key.
                if (_currentUserInfo.Count > 0)
                {
                    _currentUserInfo.Clear();
                }
                _currentUserInfo.Add("userJid", gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                _currentUserInfo.Add("requestTime", gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[13].ToString());
                // GetRequestByJid throws if no HistoryRecord matches the JID, because Find returns
                // null and its result is dereferenced. A clicked row therefore needs a record in
                // listAgemt.
                _currentUserInfo.Add("requestId", GetRequestByJid(Util.CheckIsWebJid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString())));
            }
            if (bv != null && gv_ManageList.SelectedRowsCount > 0)
            {
                bv(new agsXMPP.Jid(gv_ManageList.GetDataRow(selectedHandle)[12].ToString()), gv_ManageList.GetDataRow(selectedHandle)[14].ToString());
            }
        }
        /// <summary>
        /// Both sides go through Util.CheckIsWebJid, so the argument passed in should already be in
        /// that form.
        /// </summary>
        public string GetRequestByJid(string jid)
        {
            HistoryRecord hz = listAgemt.Find(recordH => Util.CheckIsWebJid(recordH.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(jid));
            return hz.ServiceRequestInfo.RequestID.ToString("N");
        }

        private void gv_ManageList_MouseUp(object sender, MouseEventArgs e)
        {
            // The row checks below read the focused row, so they need at least one selected row.
            if (this.gv_ManageList.SelectedRowsCount == 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // Transfer is allowed only for an answered row that has not already been
                // transferred, which is the same rule gv_ManageList_Click applies to lblRemove.
                if (this.gv_ManageList.RowCount > 0)
                {
                    if (gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[0].ToString().Equals(1.ToString()) && ht_forwdUser[gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString()] == null)
                    {
                        btnItem_ForwordUser.Enabled = true;
                    }
                    else
                    {
                        btnItem_ForwordUser.Enabled = false;
                    }
                }
                else
                {
                    btnItem_ForwordUser.Enabled = false;
                }
                if (this.gv_ManageList.RowCount > 0)
                {
                    // A waiting row shows the menu with only "respond" enabled and returns early.
                    // The caption of btnAddWebUserInfo is not updated for it.
                    if (gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[0].ToString().Equals(0.ToString()))
                    {
                        btnItem_Response.Enabled = true;
                        btnItem_Stop.Enabled = false;
                        btnItem_XieTong.Enabled = false;
                        btnItem_AddFriend.Enabled = false;
                        popMenuRightKey.ShowPopup(Cursor.Position);
                        return;
                    }
                }
                if (this.gv_ManageList.RowCount > 0)
                {
                    if (gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[0].ToString().Equals(1.ToString()))
                    {
                        // Column 8 marks the visitor's source. Adding as a friend and
                        // collaboration are offered only when it equals the string "客户端".
                        if (this.gv_ManageList.RowCount > 0 && gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[8].ToString().Equals("客户端"))
                        {
                            btnItem_AddFriend.Enabled = true;
                            btnItem_XieTong.Enabled = true;
                        }
                        else
                        {
                            btnItem_AddFriend.Enabled = false;
                            btnItem_XieTong.Enabled = false;
                        }
                        btnItem_Response.Enabled = false;
                        btnItem_Stop.Enabled = true;
                        string nickName = gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], "LinkMan").ToString();
                        // The customer-info item switches to "view" when the nickname is already
                        // in dicWebUser, or when auto-matching is off. Otherwise it offers "add".
                        // Tag "1" means view and "0" means add.
                        if (dicWebUser.ContainsKey(nickName) || !chkAutoMatching.Checked)
                        {
                            btnAddWebUserInfo.Tag = "1";
                            btnAddWebUserInfo.Caption = "查看客户信息";
                        }
                        else
                        {
                            btnAddWebUserInfo.Tag = "0";
                            btnAddWebUserInfo.Caption = "添加客户信息";
                        }
                        popMenuRightKey.ShowPopup(Cursor.Position);
                    }
                }
            }
        }

        private void btnItem_ExamineInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gv_ManageList.SelectedRowsCount > 0)
                {
                    // This only checks that the state column is not empty. If no record matches,
                    // hz can be null and is still passed to bs.
                    if (!gv_ManageList.GetRowCellValue(gv_ManageList.FocusedRowHandle, gv_ManageList.Columns[0]).ToString().Equals(""))
                    {
                        agsXMPP.Jid jid = new agsXMPP.Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                        HistoryRecord hz = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(jid));
                        if (bs != null)
                        {
                            bs(hz);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the chat log instead of being shown, so a failed lookup
                // here leaves no visible trace.
                Util.WriterLog("ManageList :: gridView1_Click_1   " + ex.Message + "  " + DateTime.Now.ToString(), "jalleVio.chat.log");
            }
        }

        private void btnItem_Response_ItemClick(object sender, ItemClickEventArgs e)
        {
            lbl_Response_Click(sender, EventArgs.Empty);
        }

        private void lbl_Response_Click(object sender, EventArgs e)
        {
            if (this.gv_ManageList.RowCount == 0 || this.gv_ManageList.SelectedRowsCount == 0)
            {
                return;
            }
            this.lbl_Response.Enabled = false;
            this.lblStop.Enabled = true;
            this.lblRemove.Enabled = true;
            Jid jid = new Jid(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
            // Only one chat window per visitor may exist. If one is already open, the agent must
            // agree to close it before answering, and declining leaves the request unchanged.
            if (att_AddChatControl.CheckChatTool(Util.CheckIsWebJid(jid.ToString())))
            {
                if (XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "应答此会话需关闭已经打开的窗体\n您确定吗?", "应答提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    att_AddChatControl.CloseOneChat(jid.ToString());
                }
                else
                {
                    return;
                }
            }
            if (this.gv_ManageList.SelectedRowsCount > 0)
            {
                if (gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[0]).ToString().Equals(0.ToString()))
                {
                    // ht_UserInfo is shared with att_AddChatControl and read by add_ChatToolForm.
                    // It must be filled before that call, and cleared first because Hashtable.Add
                    // rejects duplicate keys.
                    if (att_AddChatControl.ht_UserInfo.Count > 0)
                    {
                        att_AddChatControl.ht_UserInfo.Clear();
                    }
                    att_AddChatControl.ht_UserInfo.Add("RequestTime", gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[13].ToString());
                    att_AddChatControl.ht_UserInfo.Add("WaitTime", gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[4].ToString());
                    att_AddChatControl.ht_UserInfo.Add("ServerLong", gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[5].ToString());
                    // The row is marked as answered before the chat window opens, so a second
                    // click goes to the sel_From branch and does not answer twice.
                    gv_ManageList.SetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[0], 1.ToString());
                    this.gv_ManageList.RefreshRow(gv_ManageList.GetSelectedRows()[0]);
                    att_AddChatControl.add_ChatToolForm(gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[2].ToString(), jid, true, PresenceType.probe, null);
                    // This IQ tells the visitor's side that this agent has taken the request. It
                    // carries the agent's display name, the request ID and the transfserResponse
                    // type.
                    agsXMPP.protocol.client.IQ iq112 = new agsXMPP.protocol.client.IQ();
                    iq112.GenerateId();
                    iq112.Attributes.Add("nickname", ((Model.Agent)(Util.MyUser)).AgentDisplayName);
                    iq112.Type = IqType.get;
                    iq112.To = new Jid(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
                    HistoryRecord historyRecord1 = listAgemt.Find(recordH => recordH.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(new Jid(gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0])[12].ToString()))
                    );
                    UcChatTool chatTool = att_AddChatControl.GetUcChatToolByJid(jid);
                    if (chatTool != null)
                    {
                        // Setting the request ID on the chat tool is best effort. A missing
                        // history record is swallowed here, but the same record is dereferenced
                        // unguarded just below.
                        try
                        {
                            chatTool.RequestId = historyRecord1.ServiceRequestInfo.RequestID.ToString("N");
                        }
                        catch
                        {
                        }
                    }
                    iq112.Attributes.Add("RequestID", historyRecord1.ServiceRequestInfo.RequestID.ToString("N"));
                    iq112.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.transfserResponse.ToString());
                    AgsConnection.CurrentAgsConnection.Send(iq112);
                    if (bw != null)
                    {
                        bw(new Jid(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString())
                        , gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[2]).ToString());
                    }
                    if (bx != null)
                    {
                        bx(gv_ManageList.GetDataRow(gv_ManageList.GetSelectedRows()[0]));
                    }
                    // The pending-request notification is removed once any request has been
                    // answered.
                    if (Util.NotifyMove["Request"] != null)
                    {
                        Util.NotifyMove.Remove("Request");
                    }

                    // The request is marked as answered on the server with the current time and
                    // the wait time from column 4. AgentResponse then records this agent against
                    // it.
                    DataAssembly.Request.UpdateRequest(historyRecord1.ServiceRequestInfo.RequestID.ToString(), "0", DateTime.Now.ToString(), this.gv_ManageList.GetDataRow(this.gv_ManageList.GetSelectedRows()[0])[4].ToString(), null, null);
                    Agent agent = ((Model.Agent)Util.MyUser);
                    DataAssembly.OnlineServiceHandler.AgentResponse(agent.CompanyID.ToString(), agent.AgentID.ToString(), historyRecord1.ServiceRequestInfo.RequestID.ToString("N"), 0);
                    // The invite status is updated only when the logon info is present, because
                    // webUserId is read from its "linkManID" tag.
                    if (historyRecord1 != null && historyRecord1.ServiceRequestInfo != null && historyRecord1.ServiceRequestInfo.UserLogonInfo != null)
                    {
                        string webUserId = historyRecord1.ServiceRequestInfo.UserLogonInfo.GetTag("linkManID"); 
                        UpdateInviteWebUser(webUserId, InviteStatus.Respond);
                    }
                    return;
                }
            }
            if (this.gv_ManageList.SelectedRowsCount > 0)
            {
                // An already-answered row is not answered again. Its existing chat window is
                // brought forward instead.
                if (gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[0]).ToString().Equals(1.ToString()))
                {
                    att_AddChatControl.sel_From(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
                }
            }
            return;
        }

        private void lblStop_Click(object sender, EventArgs e)
        {
            // Ending the conversation closes the web service request on the server first, then
            // closes the chat window, then clears any transfer state through refuseForword.
            if (this.gv_ManageList.SelectedRowsCount > 0 && this.gv_ManageList.FocusedValue != null)
            {
                HistoryRecord historyRecord = listAgemt.Find(
                    recordH => recordH.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(new Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString())));
                DataAssembly.OnlineServiceURLHandler.EndWebService(historyRecord.ServiceRequestInfo.RequestID.ToString("N"), "1", "2");
                string userJid = gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString();
                att_AddChatControl.UcmanageLblStop(userJid);
                refuseForword(userJid);
            }
        }
        private void btnItem_Stop_ItemClick(object sender, ItemClickEventArgs e)
        {
            InvokeOnClick(this.lblStop,EventArgs.Empty);
        }
        private void lblRemove_Click(object sender, EventArgs e)
        {
            ForwordUser();
        }
        /// <summary>
        /// 转接功能
        /// </summary>
        public void ForwordUser()
        {
            // A transfer needs a row captured by gv_ManageList_Click and lblRemove_En to be set.
            // The "no agent online" message appears only when that check fails and no agents are
            // listed.
            if (_currentUserInfo.Count > 0 && lblRemove_En)
            {
                // A transfer is refused while voice or video, remote assistance or file transfer
                // is active with this visitor.
                if (Util.IIFVAFRuser(_currentUserInfo["userJid"].ToString()))
                {
                    MessageBox.Show("转接请求失败，请确认当前是否正在与此用户进行以下会话：语音视频、远程协助、文件传输！");
                    return;
                }
                agsXMPP.Jid jid = new agsXMPP.Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString());
                HistoryRecord hz = listAgemt.Find(history => history.ServiceRequestInfo.UserLogonInfo.UserJid.Equals(jid));
                TranserUsers ts = new TranserUsers(_currentUserInfo, this, Cursor.Position.X + 50, Cursor.Position.Y + 20, hz);
                ts.ShowDialog();
                // After a confirmed transfer, the JID goes into both transfer tables, and further
                // transfer and matching for this row are disabled. A second Add for the same JID
                // would throw, which the enable rules above prevent.
                if (ts.DialogResult == DialogResult.OK)
                {
                    string _jid = _currentUserInfo["userJid"].ToString();
                    ht_forwdUser.Add(_jid, _jid);
                    att_AddChatControl.ht_forwordUser.Add(_jid, _jid);
                    lblRemove_En = false;
                    lblRemove.Enabled = false;
                    lblMatchedClient.Enabled = false;
                    lblContact.Enabled = false;
                }
            }
            else if (Util.AgentAll.Count == 0)
            {
                MessageBox_Show("当前没有座席在线 !");
            }
        }

        private void btnItem_ForwordUser_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            ForwordUser();
        }

        private void btnItem_AddFriend_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (br != null)
            {
                br(gv_ManageList.GetRowCellValue(gv_ManageList.GetSelectedRows()[0], gv_ManageList.Columns[12]).ToString());
            }
        }

        private void btnItem_XieTong_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bu != null)
            {
                bu(new agsXMPP.Jid(gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[12].ToString()), gv_ManageList.GetDataRow(gv_ManageList.FocusedRowHandle)[2].ToString());
            }
        }

        private void lbl_Response_MouseMove(object sender, MouseEventArgs e)
        {
            lbl_Response.LineLocation = LineLocation.Bottom;
        }

        private void lbl_Response_MouseLeave(object sender, EventArgs e)
        {
            lbl_Response.LineLocation = LineLocation.None;
        }

        private void lblStop_MouseMove(object sender, MouseEventArgs e)
        {
            lblStop.LineLocation = LineLocation.Bottom;
        }
        private void lblStop_MouseLeave(object sender, EventArgs e)
        {
            lblStop.LineLocation = LineLocation.None;
        }

        private void lblRemove_MouseMove(object sender, MouseEventArgs e)
        {
            lblRemove.LineLocation = LineLocation.Bottom;
        }

        private void lblRemove_MouseLeave(object sender, EventArgs e)
        {
            lblRemove.LineLocation = LineLocation.None;
        }

        public void AddNewRequest(HistoryRecord historyRecord)
        {
            AddRequest(historyRecord, true);
        }

        /// <summary>
        /// Handles a conversation that another agent transferred in. It is added without the
        /// new-request treatment and opened as answered right away, with no response step.
        /// </summary>
        public void forwardRequest(HistoryRecord historyRecord)
        {
            _moveServer = true;
            AddRequest(historyRecord, false);
            if (att_AddChatControl.ht_UserInfo.Count > 0)
            {
                att_AddChatControl.ht_UserInfo.Clear();
            }
            // Every grid row whose normalized JID matches the record is set to answered, because
            // the same visitor may appear in more than one row.
            for (int i = 0; i < gv_ManageList.DataRowCount; i++)
            {
                if (Util.CheckIsWebJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString()).Equals(Util.CheckIsWebJid(gv_ManageList.GetDataRow(i)[12].ToString())))
                {
                    gv_ManageList.SetRowCellValue(i, gv_ManageList.Columns[0], 1.ToString());
                }
            }
            // RequestDatatime.Value throws if the transferred request carries no request time.
            att_AddChatControl.ht_UserInfo.Add("RequestTime", historyRecord.ServiceRequestInfo.RequestDatatime.Value.ToLongTimeString());
            att_AddChatControl.ht_UserInfo.Add("WaitTime", historyRecord.WaitTime.ToString());
            att_AddChatControl.ht_UserInfo.Add("ServerLong", historyRecord.ServerTimeLong.ToString());
            att_AddChatControl.add_ChatToolForm(historyRecord.ServiceRequestInfo.UserLogonInfo.NickName, historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid, true, PresenceType.probe, null);

            UcChatTool chatTool = att_AddChatControl.GetUcChatToolByJid(historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid);
            if (chatTool != null)
            {
                chatTool.RequestId = historyRecord.ServiceRequestInfo.RequestID.ToString("N");
            }
            string str3 = "";
            // The earlier message history of the transferred conversation is loaded by request ID
            // and shown in the newly opened chat window.
            str3 = DataAssembly.AgentToWebClient.GetContentByRequestId(historyRecord.ServiceRequestInfo.RequestID.ToString("N"));
            att_AddChatControl.dispForwardHistoryRecord(str3, historyRecord.ServiceRequestInfo.UserLogonInfo.UserJid.ToString());
            // When the transferred request is the only row, it is selected and the buttons are set
            // for an answered row, because no click event will do it.
            if (gv_ManageList.DataRowCount == 1)
            {
                if (gv_ManageList.GetDataRow(0)[0].ToString().Equals(1.ToString()))
                {
                    lbl_Response.Enabled = false;
                    lblStop.Enabled = true;
                    lblRemove.Enabled = true;
                    this.gv_ManageList.SelectRow(0);
                }
            }
        }


    }
}
