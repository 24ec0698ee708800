/*
 * Connects the main form's toolbar buttons, navigation panes and two tree views to the operation
 * objects m_ComOperation, m_PublicOperation, m_AgsOperation and m_RosterOperation. Most handlers
 * show a component and then hand the click to it. Tree building runs on the UI thread, creating
 * department and group nodes on first use and looking nodes up by their Name key. WndProc maps
 * three registered hotkey ids, the same ids RegHotKey registers and UnRegHotKey removes, and also
 * handles the end-of-session message. FormClosing hides the form until m_isRealClose is set, then
 * runs the teardown. A per-second timer shows the login time and switches presence to away and
 * back, based on settings read from the per-user config file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using IxdaVia;
using static DataHandler.DataAssembly;
using DataHandler.ServerWeb;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using DevExpress.XtraEditors;
using SydeTix;
using Model;
using MineTia.Operation;
using MineTia.UserControl;

using System.Runtime.InteropServices;
using JALLEVIO.Contact;
using CyteVia;
using CyteVia.UserControl;
using ToolBox = SydeTix.ToolBox;
using JALLEVIO.Group;


namespace MineTia
{
    /// <summary>
    /// 客户端主窗体
    /// </summary>
    public partial class Frm_Main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 未读消息统计 
        /// </summary>
        /// <returns></returns>
        private string GetMailNum(List<OfflineMessage> msgList, OfflineMsgGroupType groupuType, OfflineMsgType msgType)
        {
            // Counts the offline messages whose group type and message type both match, and
            // returns the count as text. For example, three messages of which two match both
            // values give "2". An empty list gives "0".
            return msgList.FindAll(delegate(OfflineMessage msg)
            {
                // Both conditions must hold, so a message that matches only one of the two types
                // is not counted.
                return msg.MsgGroupType == groupuType && msg.MsgType == msgType;
            }).Count.ToString();
        }
        /// <summary>
        /// 刷新联系人列表
        /// </summary>
        /// <param name="o"></param>
        internal void InitTreeLinkMen(object o)
        {
            // The signature fits WaitCallback, so the method can re-post itself to the UI thread
            // with BeginInvoke and return at once. The real work happens only on the UI-thread
            // pass, because the tree control must not be touched from another thread.
            if (this.InvokeRequired)
            {
                //异步调用
                this.BeginInvoke(new WaitCallback(InitTreeLinkMen), new object[] { o });
            }
            else
            {
                // Groups are initialised and shown before the loop below reads Linkmen.Groups. The
                // count table is looked up by the same keys, so every group key needs a count
                // entry, or nodeCount[key].ToString() fails.
                m_ComOperation.ComLinkmen.Linkmen.InitialContactGroups();
                m_ComOperation.ComLinkmen.Linkmen.ShowLinkmen();
                //读取数据库，获取节点信息
                treeViewLinkMen.Nodes[0].Nodes.Clear();
                // Hashtable of group key to member count, read once for the whole loop.
                Hashtable nodeCount = m_ComOperation.ComLinkmen.Linkmen.GetLinkmenCount();
                foreach (string key in JALLEVIO.Contact.Linkmen.Groups.Keys)
                {
                    //获得节点姓名
                    string nodeName = JALLEVIO.Contact.Linkmen.Groups[key].ToString();
                    //构建树节点
                    TreeNode node = new TreeNode();
                    // Name and Tag both hold the group key, so the node can be found with
                    // Nodes[key] and the key can be read back from a selected node.
                    node.Name = key;
                    node.Tag = key;
                    // The caption adds the count in brackets. For example, a group named 同事 with
                    // 12 members shows as "同事[12]".
                    node.Text = nodeName + "[" + nodeCount[key].ToString() + "]";
                    // The same image index is used for the normal and selected states, so
                    // selecting a group does not change its icon.
                    node.ImageIndex = m_PublicOperation.GetImageIndex(nodeName);
                    node.SelectedImageIndex = m_PublicOperation.GetImageIndex(nodeName);
                    //添加节点
                    treeViewLinkMen.Nodes[0].Nodes.Add(node);

                    //加载数量
                    if (nodeName.Equals("所有联系人"))
                    {
                        //初始化状态栏信息
                        m_PublicOperation.SetStatus("所有联系人：" + nodeCount[key].ToString() + "人", "", "");
                    }

                    // Pumps pending window messages between nodes so the window keeps repainting
                    // during a long load. It also lets other event handlers run in the middle of
                    // this loop.
                    Application.DoEvents();
                }
                // Expands the whole tree after every group has been added.
                this.treeViewLinkMen.ExpandAll();
            }
        }
        /// <summary>
        /// 加载群聊邀请回应
        /// </summary>
        /// <param name="msg"></param>
        internal void JoinRoomInvite(agsXMPP.protocol.client.Message msg)
        {
            //接受到邀请时，弹出群菜单用户选择是否接受邀请
            Element invite = msg.SelectSingleElement("invite", true);
            // Both invite and decline are searched for through all descendants. An invite is
            // checked first, so a message carrying both is handled as an invite.
            Element decline = msg.SelectSingleElement("decline", true);
            if (invite != null)
            {
                // The colour timer is started when the window is minimized or when WindowPall
                // returns true for this handle, so that an invite is noticed without the dialog in
                // view.
                if (this.WindowState == FormWindowState.Minimized || m_PublicOperation.WindowPall(this.Handle))
                {
                    //闪烁
                    this.timerChangeColor.Enabled = true;
                }
                // Takes the inviter from the message sender.
                string fromJid = msg.From.ToString();
                // Keeps only the text before the first '@'. For example, "alice@host/res" gives
                // "alice". The From value must contain '@', otherwise IndexOf returns -1 and
                // Substring throws.
                string inviteName = fromJid.Substring(0, fromJid.IndexOf('@'));

                // The room JID comes from the invite element's from attribute. The password comes
                // from the reason tag.
                string inviteJid = invite.Attribute("from").ToString();
                string password = msg.GetTag("reason", true).ToString();
                // Only one invite dialog runs at a time. After ShowDialog returns, the dialog's
                // Text is blanked and the dialog disposed, so the next invite passes this test and
                // builds a new dialog. An invite that arrives while a dialog with a non-empty Text
                // is still held is dropped.
                if (m_ChatRoomInvite == null || m_ChatRoomInvite.Text.Equals(""))
                {
                    m_ChatRoomInvite = new Frm_BackInvite(inviteName, inviteJid, password);
                    m_ChatRoomInvite.ShowDialog();
                    m_ChatRoomInvite.Text = "";
                    m_ChatRoomInvite.Dispose();
                }
            }
            //会议被拒绝
            else if (decline != null)
            {
                // For a decline, the sender is the room and the decliner is in the element's from
                // attribute.
                string fromJid = msg.From.ToString();
                Jid j = new Jid(fromJid);
                // The room name is the sender text up to the first underscore. For example,
                // "sales_conference_1@host" gives "sales". A sender with no underscore makes
                // Substring throw.
                string roomName = fromJid.Substring(0, fromJid.IndexOfAny("_".ToCharArray()));
                string inviteJid = decline.Attribute("from").ToString();
                Jid j1 = new Jid(inviteJid);
                string inviteName;
                // The decliner's user part is cut at its first underscore when it has one: "bob_7"
                // gives "bob", while "bob" stays as it is.
                if (j1.User.ToString().IndexOfAny("_".ToCharArray()) == -1)
                    inviteName = j1.User.ToString();
                else
                    inviteName = j1.User.ToString().Substring(0, j1.User.ToString().IndexOfAny("_".ToCharArray()));
                // The reason text goes straight into the notice below.
                string reason = msg.GetTag("reason", true).ToString();
                //会议
                if (fromJid.IndexOf("_conference_") > 0)
                    System.Windows.Forms.MessageBox.Show(inviteName + "拒绝了加入会议室：" + roomName + "，拒绝原因：" + reason, "系统提示");
                //协作
                else if (fromJid.IndexOf("_cooperate_") > 0)
                    System.Windows.Forms.MessageBox.Show(inviteName + "拒绝了加入协同室：" + roomName + "，拒绝原因：" + reason, "系统提示");
            }
        }
        /// <summary>
        /// 处理默认最大化
        /// </summary>
        private void SetNavWidth()
        {
            // Stores the current pane widths as the baselines that CheckNavPaneState compares
            // against on the next splitter move. This has to run before the splitters are dragged.
            m_Lwidth = this.navBarControlNavigate.Width;
            m_Rwidth = this.navBarControlInfos.Width;
        }
        /// <summary>
        /// 缩放左边导航栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitterControlA_LocationChanged(object sender, System.EventArgs e)
        {
            // Each splitter drives only its own pane and its own stored width.
            CheckNavPaneState(this.navBarControlNavigate, ref m_Lwidth);
        }
        /// <summary>
        /// 缩放右边导航栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitterControlB_LocationChanged(object sender, System.EventArgs e)
        {
            // Same rule for the right pane, using m_Rwidth.
            CheckNavPaneState(this.navBarControlInfos, ref m_Rwidth);
        }
        /// <summary>
        /// 导航控件状态
        /// </summary>
        /// <param name="nBC"></param>
        /// <param name="width"></param>
        private void CheckNavPaneState(DevExpress.XtraNavBar.NavBarControl nBC, ref int width)
        {
            // Widths that change during a collapse or expand animation are ignored, so the
            // animation cannot flip the state back.
            if (nBC.OptionsNavPane.IsAnimationInProgress) return;
            // Shrinking an expanded pane collapses it, and widening a collapsed pane expands it.
            // For example, with a stored width of 200 and an expanded pane dragged to 180, the
            // pane collapses.
            if (nBC.OptionsNavPane.NavPaneState == DevExpress.XtraNavBar.NavPaneState.Expanded)
            {
                if (nBC.Width < width)
                {
                    nBC.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Collapsed;
                }
            }
            else
            {
                if (nBC.Width > width)
                {
                    nBC.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
                }
            }
            // The width is stored after any state change, so the next splitter move is compared
            // with the width that the new state produced.
            width = nBC.Width;
        }

        /// <summary>
        /// 消息接收管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barTimeMsg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The message component is shown first, then its list view is switched to the matching
            // tab. The two neighbouring handlers do the same with a different ShowPage value.
            m_ComOperation.ShowCom(ComType.MessageInfo);
            m_ComOperation.ComMessageInfo.UserControl_MsgListView.ShowTabPage(ShowPage.TimeMsg);
        }
        /// <summary>
        /// 发送消息管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barSendedMsg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_ComOperation.ShowCom(ComType.MessageInfo);
            m_ComOperation.ComMessageInfo.UserControl_MsgListView.ShowTabPage(ShowPage.SendedMsg);
        }
        /// <summary>
        /// 常用消息管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barOftenMsg_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_ComOperation.ShowCom(ComType.MessageInfo);
            m_ComOperation.ComMessageInfo.UserControl_MsgListView.ShowTabPage(ShowPage.Often);
        }

        /// <summary>
        /// 切换日程视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barMonth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One handler serves several buttons and tells them apart by their Description. The
            // match is exact and case-sensitive, and a Description that is none of the five listed
            // values does nothing.
            if (e.Item.Description.Equals("month"))
            {
                m_ComOperation.ComSchedule.Schedule.ChangeViewType(DevExpress.XtraScheduler.SchedulerViewType.Month);
            }
            else if (e.Item.Description.Equals("week"))
            {
                m_ComOperation.ComSchedule.Schedule.ChangeViewType(DevExpress.XtraScheduler.SchedulerViewType.Week);
            }
            else if (e.Item.Description.Equals("workWeek"))
            {
                m_ComOperation.ComSchedule.Schedule.ChangeViewType(DevExpress.XtraScheduler.SchedulerViewType.WorkWeek);
            }
            else if (e.Item.Description.Equals("day"))
            {
                m_ComOperation.ComSchedule.Schedule.ChangeViewType(DevExpress.XtraScheduler.SchedulerViewType.Day);
            }
            else if (e.Item.Description.Equals("timeLine"))
            {
                m_ComOperation.ComSchedule.Schedule.ChangeViewType(DevExpress.XtraScheduler.SchedulerViewType.Timeline);
            }
        }

        /// <summary>
        /// 新增任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Task add, update and delete are passed to TaskList, which works out which task each
            // one applies to.
            this.m_ComOperation.ComTaskList.TaskList.AddTask();
        }

        /// <summary>
        /// 修改任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem7_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.m_ComOperation.ComTaskList.TaskList.UpdateTask();
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.m_ComOperation.ComTaskList.TaskList.DeleteTask();
        }
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditItemOmLineState_EditValueChanged(object sender, System.EventArgs e)
        {
            //如果不能更新状态*自己改变状态 并不需要解除限制
            if (this.isUpdateStatus == false) return;

            //根据状态修改客户端状态 
            if (this.barEditItemState.EditValue.ToString() != null)
            {
                // The combo's display text is turned into a presence value, and the notify icon is
                // then updated with the same text and value. ShowType.NONE is used for 空闲. Any
                // text not listed falls through to default and changes nothing.
                string stat = this.barEditItemState.EditValue.ToString();
                switch (stat)
                {
                    case "空闲":
                        m_PublicOperation.ChangStatus(ShowType.NONE);
                        m_PublicOperation.SetNotifyIcon("空闲", ShowType.NONE, false);
                        break;
                    case "忙碌":
                        m_PublicOperation.ChangStatus(ShowType.dnd);
                        m_PublicOperation.SetNotifyIcon("忙碌", ShowType.dnd, false);
                        break;
                    case "离开":
                        m_PublicOperation.ChangStatus(ShowType.away);
                        m_PublicOperation.SetNotifyIcon("离开", ShowType.away, false);
                        break;
                    case "离线":
                        m_PublicOperation.ChangStatus(ShowType.xa);
                        m_PublicOperation.SetNotifyIcon("离线", ShowType.xa, false);
                        break;
                    default:
                        break;

                }
            }
        }
        /// <summary>
        /// 一键通导航界面展现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemOneKey_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The instant menu, tool state and components are rebuilt only when another menu is
            // current, so clicking again does not rebuild them. The pane toggle below runs on
            // every click.
            if (!m_cullMenuType.Equals(menuType.Instant))
            {
                CreateMenu("instant");
                m_PublicOperation.SetTool(menuType.Instant);
                m_ComOperation.ShowCom(ComType.DisplayInstant);
                m_ComOperation.ShowCom(ComType.HistoryRecordInfo);
                //初始化状态栏信息
                m_PublicOperation.SetStatus("等待应答：" + m_reqestNum + "人", "正在通话：" + m_SessionNum + "人", "");
            }
            //切换卡片式菜单
            if (this.navBarControlNavigate.OptionsNavPane.NavPaneState == DevExpress.XtraNavBar.NavPaneState.Collapsed
                && navBarControlInfos.OptionsNavPane.NavPaneState == DevExpress.XtraNavBar.NavPaneState.Collapsed)
            {
                this.navBarControlNavigate.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
                this.navBarControlInfos.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
            }
            else
            {
                this.navBarControlNavigate.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Collapsed;
                this.navBarControlInfos.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Collapsed;
            }
        }
        /// <summary>
        /// 点击导航数据采集项 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void barButtonItemXDataReult_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The list to display is chosen before the component is shown. The right pane is then
            // expanded if it is collapsed, and is never collapsed here.
            m_ComOperation.ComXDataControl.XDataControl.DisPlayWindow(DisPlayType.Ds_XDataFeedbackList);
            m_ComOperation.ShowCom(ComType.Datacontrol);

            if (navBarControlInfos.OptionsNavPane.NavPaneState == DevExpress.XtraNavBar.NavPaneState.Collapsed)
            {
                navBarControlInfos.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
            }
        }

        /// <summary>
        /// 点击导航满意度调查表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void barButtonItemSatifction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same steps as the data collection handler, but with the satisfaction list.
            m_ComOperation.ComXDataControl.XDataControl.DisPlayWindow(DisPlayType.Ds_SatisfactionList);
            m_ComOperation.ShowCom(ComType.Datacontrol);

            if (navBarControlInfos.OptionsNavPane.NavPaneState == DevExpress.XtraNavBar.NavPaneState.Collapsed)
            {
                navBarControlInfos.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Expanded;
            }
        }

        /// <summary>
        /// 发送新邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemNewMail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The new mail and send mail buttons both open the compose window through WriteEmails.
            m_ComOperation.ComEmails.Emails.WriteEmails();
        }
        /// <summary>
        /// 回复邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemReply_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //获取需要回复的邮件Model
            m_ComOperation.ComEmails.Emails.RevertEmail(m_ComOperation.ComEmails.Emails.EmailId);
        }

        /// <summary>
        /// 转发邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemMailForword_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reply and forward act on whichever EmailId the emails component holds at the time of
            // the click.
            m_ComOperation.ComEmails.Emails.TransmitEmail(m_ComOperation.ComEmails.Emails.EmailId);
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemMailSnd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_ComOperation.ComEmails.Emails.WriteEmails();
        }

        /// <summary>
        /// 接受邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemMailReceiver_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Receiving mail is handed entirely to InceptEmails.
            m_ComOperation.ComEmails.Emails.InceptEmails();
        }
        #region 联系人_联系人工具栏
        /// <summary>
        /// 新建联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemNewLinkMan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Contact creation and chat start are handed to the contacts and public operation
            // objects.
            m_ComOperation.ComLinkmen.Linkmen.AddLinkman();
        }
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemSendMail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_PublicOperation.LinkMenSendMail();
        }
        /// <summary>
        /// 发起聊天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemChat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_PublicOperation.LinkMenInstant();
        }
        #endregion

        #region 一键通工具栏菜单点击
        /// <summary>
        /// 快捷回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemPhrase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Quick reply and outgoing link share one entry point and differ only in the OftenType
            // they pass.
            m_ComOperation.ComDisplayInstant._ucDisPlayInstant_PhraseAndNetWorkEventArgs(OftenType.phrase);
        }

        /// <summary>
        /// 外发链接物品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_ComOperation.ComDisplayInstant._ucDisPlayInstant_PhraseAndNetWorkEventArgs(OftenType.network);
        }
        /// <summary>
        /// 绑定即时通讯账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One handler serves three account-binding buttons and picks the binding routine by
            // the clicked item's Name. Any other name does nothing.
            if (e.Item.Name.Equals("barButtonYahoo"))
                this.m_ComOperation.ComIM.IM.OpenAccount();
            else if (e.Item.Name.Equals("barButtonSkype"))
                this.m_ComOperation.ComSkype.SkypeIm.ShowBindOp();
            else if (e.Item.Name.Equals("barButtonQQ"))
                m_ComOperation.ComQQ.QqIm.ShowBindForm();
        }
        #endregion

        /// <summary>
        /// 注册全局热键
        /// </summary>
        private void RegHotKey()
        {
            // Each hotkey string is read from the per-user file at AppPath + user name +
            // "\PersonalConfig.Data". A null or empty value means no hotkey is registered for that
            // action. The ids 10000, 20000 and 30000 must match the WndProc cases and UnRegHotKey.
            string strXmlPath = @"\PersonalConfig.Data";
            string loginId = AgsConnection.CurrentAgsConnection.UserName;
            //获取关联快捷键
            string key = JALLEVIO.Login.XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + loginId + strXmlPath, "WindowControl", "HotKey");
            if (key != null && key != String.Empty)
                ToolBox.RegKey(this.Handle, key, 10000);
            //获取截图快捷键
            string jietu = JALLEVIO.Login.XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + loginId + strXmlPath, "CutScreen", "HotKey");
            if (jietu != null && jietu != String.Empty)
                ToolBox.RegKey(this.Handle, jietu, 20000);
            //获取启动一键通快捷键
            string yjt = JALLEVIO.Login.XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + loginId + strXmlPath, "ServiceKey", "HotKey");
            if (yjt != null && yjt != String.Empty)
                ToolBox.RegKey(this.Handle, yjt, 30000);
        }
        /// <summary>
        /// 解除快捷键
        /// </summary>
        private void UnRegHotKey()
        {
            // All three ids are unregistered whether or not RegHotKey registered them.
            IxdaVia.HotKey.UnregisterHotKey(Handle, 10000);
            IxdaVia.HotKey.UnregisterHotKey(Handle, 20000);
            IxdaVia.HotKey.UnregisterHotKey(Handle, 30000);
        }

        /// <summary>
        /// 响应全局快捷键及系统结束会话
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // These are the Win32 message codes for a registered hotkey press and for a query to
            // end the session.
            const int WM_HOTKEY = 0x0312;
            const int WM_QUERYENDSESSION = 0x11;

            switch (m.Msg)
            {
                //当有快捷键被触发时
                case WM_HOTKEY:
                    // For a hotkey message, WParam carries the id the hotkey was registered with.
                    switch (m.WParam.ToInt32())
                    {
                        // Toggles the window. When it is minimized it is made visible and
                        // maximized; in any other state it is minimized. Activate runs in both
                        // cases.
                        case 10000:
                            //创建或切换窗体

                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                this.Visible = true;
                                this.WindowState = FormWindowState.Maximized;
                            }
                            else
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                            this.Activate();
                            break;
                        case 20000:
                            // The screenshot hotkey is passed to the instant display control.
                            this.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.execJieTu();
                            break;
                        case 30000:
                            //回话导航显示
                            this.barButtonItemOneKey_ItemClick(new object(), null);
                            break;
                    }
                    break;
                // When the session is ending, the close type and the control's close flag are set,
                // and m_isRealClose makes FormClosing do a full teardown instead of hiding the
                // form.
                case WM_QUERYENDSESSION:
                    {
                        IxdaVia.Util.CloseType = Close_Type.关机;
                        //释放所有的资源
                        m_ComOperation.ComDisplayInstant.UcDisPlayInstant.IsClse = true;
                        this.m_isRealClose = true;
                        // Close() runs Frm_Main_FormClosing synchronously while this message is
                        // still being handled.
                        Close();
                        break;
                    }
            }
            // Base processing runs after the switch for every message, the handled ones included.
            base.WndProc(ref m);//上移会出现一些问题

        }
        /// <summary>
        /// 初始化一级树节点
        /// </summary>
        internal void InittreeViewInstant(List<AgentStatus> agents)
        {
            //初始化部门
            this.GetAllDepList();
            //初始化客服
            foreach (AgentStatus a in agents)
            {
                // An agent is added only when its CheckIsWebJid value differs from the current
                // user's value.
                if (Util.CheckIsWebJid(a.AgentJid.ToString()) != Util.CheckIsWebJid(Util.MyUser.Jid.ToString()))
                    this.InittreeViewInstant(a);

                // Keeps the window responsive while agents are added one by one.
                System.Windows.Forms.Application.DoEvents();
            }

            // Errors from loading history and presence are swallowed, so the init flag below is
            // still set when they fail.
            try
            {
                //初始化历史会话列表
                m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.GetRosters();
                m_PublicOperation.ShowNewPresence();
            }
            catch { }

            // Marks initialisation as done; once set, the flag stays true here.
            if (!m_AgsOperation.IsInitOK)
            {
                // 初始化成功.
                m_AgsOperation.IsInitOK = true;
            }
        }
        /// <summary>
        /// 加载客服部门结构
        /// </summary>
        private void GetAllDepList()
        {
            // Department names become node Names, and agents later find their department by
            // matching DeptName exactly. When no departments come back, the root is left empty and
            // agents create their own department nodes.
            ModDepartment[] deps = ServersHandler.SelDep(Util.MyUser.CompanyID.ToString());

            //加载客服的依据就是从部门里所有坐席
            treeViewInstant.Nodes[0].Nodes.Clear();
            treeViewInstant.Nodes[0].Text = "我的同事";

            if (deps != null && deps.Length > 0)
            {
                foreach (ModDepartment d in deps)
                {
                    TreeNode node = new TreeNode();
                    node.Name = d.Name;

                    node.ImageIndex = (int)DISPALYCOLOR.部门;
                    node.SelectedImageIndex = (int)DISPALYCOLOR.部门;
                    node.Text = d.Name;
                    treeViewInstant.Nodes[0].Nodes.Add(node);
                }
            }

            treeViewInstant.ExpandAll();
        }
        /// <summary>
        /// 加载好友树结构
        /// </summary>
        /// <param name="listRI"></param>
        internal void InitFirendsTreeView(List<RosterItem> listRI)
        {
            // Rebuilds the second root. The default group is always added first, so it sits at
            // index 0 and receives friends that have no group.
            treeViewInstant.Nodes[1].Nodes.Clear();
            treeViewInstant.Nodes[1].Text = "我的好友";
            treeViewInstant.Nodes[1].Nodes.Clear();
            TreeNode Default = new TreeNode();
            Default.ImageIndex = (int)DISPALYCOLOR.部门;
            Default.SelectedImageIndex = (int)DISPALYCOLOR.部门;
            Default.Text = "默认组";
            Default.Name = "默认组";
            treeViewInstant.Nodes[1].Nodes.Add(Default);

            foreach (RosterItem item in listRI)
            {
                TreeNode node = new TreeNode();
                // The key is the lower-cased bare JID, so lookups must use that form. For example,
                // "Bob@Host/pc" is stored under "bob@host". Each friend starts with the 离开 icon.
                node.Name = item.Jid.Bare.ToLower();
                node.ImageIndex = (int)DISPALYCOLOR.离开;
                node.SelectedImageIndex = (int)DISPALYCOLOR.离开;
                node.Text = item.Name;
                node.Tag = item.Jid;

                //获取rosteritem中组信息 
                string[] ii = item.GetGroups();
                string groupName = string.Empty;
                if (ii.Length > 0)
                {
                    groupName = ii[0];
                }

                if (string.IsNullOrEmpty(groupName))
                {
                    treeViewInstant.Nodes[1].Nodes[0].Nodes.Add(node);
                }
                else
                {
                    // When a friend with the same key was placed earlier in the default group, it
                    // is removed there, so a grouped entry replaces an ungrouped one.
                    if (treeViewInstant.Nodes[1].Nodes[0].Nodes.ContainsKey(node.Name))
                    {
                        treeViewInstant.Nodes[1].Nodes[0].Nodes.RemoveByKey(node.Name);
                    }

                    // A group node is created the first time its name appears, and later friends
                    // in that group are added to it.
                    if (treeViewInstant.Nodes[1].Nodes.ContainsKey(groupName))
                    {
                        treeViewInstant.Nodes[1].Nodes[groupName].Nodes.Add(node);
                    }
                    else
                    {
                        TreeNode grounNode = new TreeNode();
                        grounNode.Name = groupName;
                        grounNode.ImageIndex = (int)DISPALYCOLOR.部门;
                        grounNode.SelectedImageIndex = (int)DISPALYCOLOR.部门;
                        grounNode.Text = groupName;
                        grounNode.Nodes.Add(node);
                        treeViewInstant.Nodes[1].Nodes.Add(grounNode);
                    }
                }
            }

            treeViewInstant.ExpandAll();

            // Marks the friends tree as loaded.
            m_AgsOperation.friendIsInitOK = true;
        }
        /// <summary>
        /// 加载坐席树结构
        /// </summary>
        /// <param name="agent"></param>
        internal void InittreeViewInstant(AgentStatus agent)
        {
            TreeNode node = new TreeNode();
            // The node key is the CheckIsWebJid form of the JID. The duplicate check below uses
            // the same form.
            node.Name = Util.CheckIsWebJid(agent.AgentJid.ToString());////直接用agentJID替换 直接处理jid格式ping问题
            node.Tag = agent.AgentJid;
            node.Text = agent.NickName;
            // Sets the node's icon from the presence values, and that icon decides where the node
            // is inserted below.
            Util.GetRosterImageIndex(node, agent.PresenceType, agent.ShowType);

            // For an existing department, an agent already present under the same key is skipped.
            // Agents with the callCentreUser icon go to the end, and all others are inserted at
            // the top.
            if (treeViewInstant.Nodes[0].Nodes.ContainsKey(agent.DeptName))
            {
                if (!treeViewInstant.Nodes[0].Nodes[agent.DeptName].Nodes.ContainsKey(Util.CheckIsWebJid(agent.AgentJid.ToString())))
                //如果没有相同浏览器的视图加载则直接加载好友信息
                {
                    if (node.ImageIndex == (int)UserType.callCentreUser) treeViewInstant.Nodes[0].Nodes[agent.DeptName].Nodes.Add(node);
                    //其他状态的坐席加在最前面
                    else treeViewInstant.Nodes[0].Nodes[agent.DeptName].Nodes.Insert(0, node);
                }
            }
            else
            {
                // For an unknown department, a new department node is created holding this agent
                // and added to the end of the first root.
                TreeNode depnode = new TreeNode();
                depnode.Name = agent.DeptName;
                depnode.ImageIndex = (int)DISPALYCOLOR.部门;
                depnode.SelectedImageIndex = (int)DISPALYCOLOR.部门;
                depnode.Text = agent.DeptName;
                depnode.Nodes.Add(node);
                treeViewInstant.Nodes[0].Nodes.Add(depnode);
            }
            this.treeViewInstant.ExpandAll();
        }
        /// <summary>
        /// 工作台双击查看消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewInstant_DoubleClick(object sender, System.EventArgs e)
        {
            // Level 2 means a person node under a department or friend group under a root. Roots
            // and groups are ignored.
            TreeNode node = treeViewInstant.SelectedNode;
            //一级获取坐席按照登陆类型 
            if (null != node && node.Level == 2)//添加通道
            {
                // Tag holds a Jid for both agents and friends, so the cast gives the chat target.
                m_ComOperation.ComDisplayInstant.UcDisPlayInstant.add_ChatToolForm(node.Text, node.Tag as Jid);
            }
        }

        /// <summary>
        /// 退出窗体（不退出程序）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_Main_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Until m_isRealClose is set, closing only cancels the close and hides the window, and
            // the program keeps running.
            if (m_isRealClose == false)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
            }
            else
            {
                //释放许断网会话对象
                if (m_ComOperation.ComDisplayInstant.UcDisPlayInstant.CheckIsOnLineUser() == true)
                {
                    // With live online sessions, the user must confirm. Cancelling marks the close
                    // type 取消 and returns before any teardown.
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("正在与在线用户会话,退出系统将终止所有会话,您确定要退出吗?", "确定退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr != DialogResult.OK)
                    {
                        e.Cancel = true;
                        Util.CloseType = Close_Type.取消;
                        return;
                    }
                }
                //断开yahoo服务器
                m_ComOperation.ComIM.IM.UnInit();
                //释放全局资源
                Util.ClearGrobalMemory();

                //关闭主窗体
                Util.CloseMainForm();
                //关闭接收留言窗体
                m_ComOperation.ComMessageMain.UserControl_MsgMain.FreeAndClose();

                //注销快捷键
                UnRegHotKey();

                //清楚所有会话
                m_ComOperation.ComDisplayInstant.UcDisPlayInstant.clearAll();

                // The teardown calls run in sequence; the XMPP connection is closed last, after
                // every component has been shut down.
                m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.SystemTimeOut();

                m_ComOperation.ComSkype.UnSkypeIm();

                m_ComOperation.ComQQ.UnQQIm();
                //清空推送窗体注册资源
                m_PublicOperation.UnReg();
                //断开服务器: the colleagues see the agent offline
                AgsConnection.CurrentAgsConnection.XmppCon.Close();

                //退出程序
                if (Util.CloseType == Close_Type.退出 || Util.CloseType == Close_Type.重启 || Util.CloseType == Close_Type.打烊)
                {
                    // The form is disposed only for 退出, 重启 and 打烊. Other close types, such as 关机
                    // set in WndProc, skip this.
                    this.Dispose();
                }

            }
        }
        /// <summary>
        /// 初始化离开系统时间
        /// </summary>
        internal void InitDepartureTime()
        {
            // The path here is AppPath, a backslash, the user name and "\PersonalConfig.Data".
            string strXmlPath = @"\PersonalConfig.Data";
            string loginId = @"\" + AgsConnection.CurrentAgsConnection.UserName;
            string appPath = Util.AppPath;
            // A missing or non-numeric DepartureTime leaves cfgDepartureTime at 0, and 0 turns off
            // the idle check in the timer.
            cfgAllowDepartureTime = JALLEVIO.Login.XmlUpdate.GetXmlString(appPath + loginId + strXmlPath, "AllowDepartureTime", null);
            Int32.TryParse(JALLEVIO.Login.XmlUpdate.GetXmlString(appPath + loginId + strXmlPath, "DepartureTime", null), out cfgDepartureTime);
        }
        /// <summary>
        /// 配置离开时间
        /// </summary>
        private void SetDepartureTime(string txtAllowDepartureTime, int intDepartureTime)
        {
            // Changes the values in memory only. The timer copies cfgDepartureTime into waittime
            // only while waittime is -1.
            cfgAllowDepartureTime = txtAllowDepartureTime;
            cfgDepartureTime = intDepartureTime;
        }
        /// <summary>
        /// 计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerLoginTime_Tick(object sender, System.EventArgs e)
        {

            // Index 0 counts seconds, 1 minutes and 2 hours, with a carry at 60. For example,
            // 00:59:59 plus one tick gives 01:00:00. Hours are not wrapped.
            loginTime[0]++;
            if (loginTime[0] >= 60)
            {
                loginTime[0] = 0;
                loginTime[1]++;
            }
            if (loginTime[1] >= 60)
            {
                loginTime[1] = 0;
                loginTime[2]++;
            }
            // Values below 10 get a leading zero. Hours past 99 show three digits.
            string hour = loginTime[2] < 10 ? ("0" + loginTime[2].ToString()) : loginTime[2].ToString();
            string minute = loginTime[1] < 10 ? ("0" + loginTime[1].ToString()) : loginTime[1].ToString();
            string second = loginTime[0] < 10 ? ("0" + loginTime[0].ToString()) : loginTime[0].ToString();
            barStaticItemLoginTimeLength.Caption = "登录时长:" + hour + ":" + minute + ":" + second;
            //如果设置了离开状态 判断离开时间并做相应处理
            if (cfgAllowDepartureTime.Equals("TRUE"))
            {
                if (cfgDepartureTime != 0)
                {
                    try
                    {
                        if (waittime == -1)
                            waittime = cfgDepartureTime;
                    }
                    catch (Exception)
                    {
                        waittime = 5;
                    }
                    // The threshold is waittime minutes in milliseconds; for example, 5 gives
                    // 300000. The status is saved and set to away once, on first crossing, and
                    // IsawayFlag stops this from repeating on every tick.
                    if (GetLastInputTime() > waittime * 60 * 1000)
                    {
                        if (!IsawayFlag)
                        {
                            currentStat = AgsConnection.CurrentAgsConnection.XmppCon.Show;
                            barEditItemState.EditValue = "离开";
                            m_PublicOperation.ChangStatus(ShowType.away);
                            barStaticItemState.Caption = "状态：离开";
                            m_PublicOperation.SetNotifyIcon("离开", ShowType.away, false);
                        }
                        IsawayFlag = true;
                    }
                    else
                    {
                        // After input resumes, the saved status is restored once and the flag is
                        // cleared.
                        if (IsawayFlag)
                        {
                            m_PublicOperation.ChangStatus(currentStat);
                            barEditItemState.EditValue = Util.GetState(currentStat);
                            barStaticItemState.Caption = "状态：" + Util.GetState(currentStat);
                            m_PublicOperation.SetNotifyIcon(Util.GetState(currentStat), currentStat, false);
                            IsawayFlag = false;
                        }
                    }
                }
            }
        }

        private void barButtonItemDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Group deletion is handed to DeleteGroup with the instant tree.
            DeleteGroup(treeViewInstant);
        }

        private void barButtonItemDelFread_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeNode node = treeViewInstant.SelectedNode;
            // Only nodes with a Tag are removed. Group and department nodes have no Tag, so they
            // are skipped.
            if (node == null || node.Tag == null) return;

            if (MessageBox.Show("确定要删除好友[" + node.Text + "]吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The item is removed from the server roster, and then its node is removed from
                // the tree.
                Jid jid = new Jid(node.Tag.ToString());
                m_RosterOperation.m_RosterManager.RemoveRosterItem(jid);
                RemoveTreeNode(jid, treeViewInstant);
            }
        }
    }

}
