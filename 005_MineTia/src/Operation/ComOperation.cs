/*
 * Each feature view of the main form sits behind a wrapper object, and every wrapper is created on
 * first use with the main form and then reused. ShowCom moves a wrapper's control into the form's
 * left or right panel, but only when the form's current menu type fits that control. It records
 * which control type each side holds, so a second request for a shown type does nothing, and then
 * raises onComDisplay with the side used. The class also fills the SMS labels from the stored
 * account and balance, and enables the call bar items according to a per-user config value.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraBars;
using SydeTix;
using System.Windows.Forms;
using JALLEVIO.Group;
using JALLEVIO.Contact;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.Xml.Dom;
using MineTia.com;
using System.Windows.Forms.VisualStyles;
using System.Xml.XPath;

namespace MineTia.Operation
{
    public class ComOperation
    {
        /// <summary>
        /// Main form given to the constructor; every wrapper is built with it, and the methods here
        /// write straight to its panels, labels and bar items.
        /// </summary>
        Frm_Main m_Frm_Main;
        /// <summary>
        /// Wrapper fields stay null until their matching property is first read.
        /// </summary>
        MineTia.com.ComDisplayInstant _comDisplayInstant;
        MineTia.com.ComHistoryRecordInfo _comHistoryInfo;
        MineTia.com.ComEMails _comEmails;
        MineTia.com.ComLeaveWords _comLeaveWords;
        MineTia.com.ComSchedule _comSchedule;
        MineTia.com.ComMessageMain _comMessageMain;
        MineTia.com.ComSiteIMGroupRoom _comSiteIMGroupRoom;
        MineTia.com.ComXDataControl _comXDataControl;
        MineTia.com.ComUcLeaveWordDetailparti _comUcLeaveWordDetailparti;
        MineTia.com.ComEMailInfo _comEMailInfo;
        MineTia.com.ComMessageOften _comMessageOften;
        MineTia.com.ComMessageInfo _comMessageInfo;
        MineTia.com.ComLinkmen _comLinkmen;
        MineTia.com.ComAPP _comAPP;
        MineTia.com.ComCallNormalManage _comCallNormalManage;
        MineTia.com.ComCallManage _comCallManage;
        MineTia.com.ComTaskList _comTaskList;
        MineTia.com.ComVoip _comVoip;
        MineTia.com.ComUcFax _comUcFax;
        MineTia.com.ComIM _comIM;
        MineTia.com.ComSkype _comSkype;
        MineTia.com.ComQQ _comQQ;
        /// <summary>
        /// Each property below follows the same rule: the first read builds the wrapper, and later
        /// reads return that same instance, so ShowCom puts the same control back into a panel each
        /// time.
        /// </summary>
        internal MineTia.com.ComDisplayInstant ComDisplayInstant
        {
            get
            {
                if (_comDisplayInstant == null) _comDisplayInstant = new MineTia.com.ComDisplayInstant(m_Frm_Main);
                return _comDisplayInstant;
            }
        }
        internal MineTia.com.ComHistoryRecordInfo ComHistoryRecordInfo
        {
            get
            {
                if (_comHistoryInfo == null) _comHistoryInfo = new MineTia.com.ComHistoryRecordInfo(m_Frm_Main);
                return _comHistoryInfo;
            }
        }
        internal MineTia.com.ComEMails ComEmails
        {
            get
            {
                if (_comEmails == null) _comEmails = new MineTia.com.ComEMails(m_Frm_Main);
                return _comEmails;
            }
        }
        internal MineTia.com.ComLeaveWords ComLeaveWords
        {
            get
            {
                if (_comLeaveWords == null) _comLeaveWords = new MineTia.com.ComLeaveWords(m_Frm_Main);
                return _comLeaveWords;
            }
        }
        internal MineTia.com.ComSchedule ComSchedule
        {
            get
            {
                if (_comSchedule == null) _comSchedule = new MineTia.com.ComSchedule(m_Frm_Main);
                return _comSchedule;
            }
        }
        internal MineTia.com.ComMessageMain ComMessageMain
        {
            get
            {
                if (_comMessageMain == null) _comMessageMain = new MineTia.com.ComMessageMain(m_Frm_Main);
                return _comMessageMain;
            }
        }
        internal MineTia.com.ComSiteIMGroupRoom ComSiteIMGroupRoom
        {
            get
            {
                if (_comSiteIMGroupRoom == null) _comSiteIMGroupRoom = new MineTia.com.ComSiteIMGroupRoom(m_Frm_Main);
                return _comSiteIMGroupRoom;
            }
        }
        internal MineTia.com.ComXDataControl ComXDataControl
        {
            get
            {
                if (_comXDataControl == null) _comXDataControl = new MineTia.com.ComXDataControl(m_Frm_Main);
                return _comXDataControl;
            }
        }
        internal MineTia.com.ComUcLeaveWordDetailparti ComUcLeaveWordDetailparti
        {
            get
            {
                if (_comUcLeaveWordDetailparti == null) _comUcLeaveWordDetailparti = new MineTia.com.ComUcLeaveWordDetailparti(m_Frm_Main);
                return _comUcLeaveWordDetailparti;
            }
        }
        internal MineTia.com.ComEMailInfo ComEMailInfo
        {
            get
            {
                if (_comEMailInfo == null) _comEMailInfo = new MineTia.com.ComEMailInfo(m_Frm_Main);
                return _comEMailInfo;
            }
        }
        internal MineTia.com.ComMessageOften ComMessageOften
        {
            get
            {
                if (_comMessageOften == null) _comMessageOften = new MineTia.com.ComMessageOften(m_Frm_Main);
                return _comMessageOften;
            }
        }
        internal MineTia.com.ComMessageInfo ComMessageInfo
        {
            get
            {
                if (_comMessageInfo == null) _comMessageInfo = new MineTia.com.ComMessageInfo(m_Frm_Main);
                return _comMessageInfo;
            }
        }
        internal MineTia.com.ComLinkmen ComLinkmen
        {
            get
            {
                if (_comLinkmen == null) _comLinkmen = new MineTia.com.ComLinkmen(m_Frm_Main);
                return _comLinkmen;
            }
        }
        internal MineTia.com.ComAPP ComAPP
        {
            get
            {
                if (_comAPP == null) _comAPP = new MineTia.com.ComAPP(m_Frm_Main);
                return _comAPP;
            }
        }
        internal MineTia.com.ComCallNormalManage ComCallNormalManage
        {
            get
            {
                if (_comCallNormalManage == null) _comCallNormalManage = new MineTia.com.ComCallNormalManage(m_Frm_Main);
                return _comCallNormalManage;
            }
        }
        internal MineTia.com.ComCallManage ComCallManage
        {
            get
            {
                if (_comCallManage == null) _comCallManage = new MineTia.com.ComCallManage(m_Frm_Main);
                return _comCallManage;
            }
        }
        internal MineTia.com.ComTaskList ComTaskList
        {
            get
            {
                if (_comTaskList == null) _comTaskList = new MineTia.com.ComTaskList(m_Frm_Main);
                return _comTaskList;
            }
        }
        internal MineTia.com.ComVoip ComVoip
        {
            get
            {
                if (_comVoip == null) _comVoip = new MineTia.com.ComVoip(m_Frm_Main);
                return _comVoip;
            }
        }
        internal MineTia.com.ComUcFax ComUcFax
        {
            get
            {
                if (_comUcFax == null) _comUcFax = new MineTia.com.ComUcFax(m_Frm_Main);
                return _comUcFax;
            }
        }
        internal MineTia.com.ComIM ComIM
        {
            get
            {
                if (_comIM == null) _comIM = new MineTia.com.ComIM(m_Frm_Main);
                return _comIM;
            }
        }
        /// <summary>
        /// ComSkype and ComQQ are public, unlike the other wrappers, and have no case in ShowCom;
        /// they are only created when something reads them.
        /// </summary>
        public MineTia.com.ComSkype ComSkype
        {
            get
            {
                if (_comSkype == null) _comSkype = new MineTia.com.ComSkype(m_Frm_Main);
                return _comSkype;
            }
        }
        public MineTia.com.ComQQ ComQQ
        {
            get
            {
                if (_comQQ == null) _comQQ = new MineTia.com.ComQQ(m_Frm_Main);
                return _comQQ;
            }
        }
        /// <summary>
        /// Raised at the end of every ShowCom call that gets past its early returns, and only when
        /// a handler is attached.
        /// </summary>
        public event DisplayHandler onComDisplay;

        /// <summary>
        /// Component type last placed on each side; both start as UnKnow.
        /// </summary>
        ComType m_LeftCom = ComType.UnKnow;
        ComType m_RightCom = ComType.UnKnow;

        /// <summary>
        /// Example: with the menu on Email, ShowCom(Emails) puts the mail list on the left, sets
        /// m_LeftCom to Emails and raises Left. ShowCom(EmailInfo) then fills the right side. A
        /// second ShowCom(Emails) returns at once until another type replaces it on the left.
        /// </summary>
        internal void ShowCom(ComType comType)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // A type already recorded on either side is skipped, so its panel is not cleared and
            // rebuilt and no event is raised.
            if (m_LeftCom == comType || m_RightCom == comType) return;
            // Stays UnKnow for a type with no case below, which then falls through to the
            // left-side bookkeeping.
            ComDisplayType cds = ComDisplayType.UnKnow;
            switch (comType)
            {
                case ComType.DisplayInstant:
                    // Every case except APP returns without changes unless the form's current menu
                    // type fits that control, so a request from another menu leaves both panels
                    // and both records as they were.
                    if (m_Frm_Main.m_cullMenuType != menuType.Computer) return;
                    // The panel is cleared before adding so that it only holds the one control;
                    // reading the property builds the wrapper the first time.
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComDisplayInstant.UcDisPlayInstant);
                    cds = ComDisplayType.Left;
                    break;
                case ComType.Datacontrol:
                    if (m_Frm_Main.m_cullMenuType != menuType.Computer) return;
                    m_Frm_Main.panelRight.Controls.Clear();
                    m_Frm_Main.panelRight.Controls.Add(ComXDataControl.XDataControl);
                    cds = ComDisplayType.Right;
                    break;
                case ComType.EmailInfo:
                    if (m_Frm_Main.m_cullMenuType != menuType.Email) return;
                    m_Frm_Main.panelRight.Controls.Clear();
                    m_Frm_Main.panelRight.Controls.Add(ComEMailInfo.EMailInfo);
                    cds = ComDisplayType.Right;
                    break;
                case ComType.Emails:
                    if (m_Frm_Main.m_cullMenuType != menuType.Email) return;
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComEmails.Emails);
                    cds = ComDisplayType.Left;
                    break;
                case ComType.Fax:
                    if (m_Frm_Main.m_cullMenuType != menuType.Fax) return;
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComUcFax.UcFax);
                    // Fax goes into the left panel but reports Centre; the bookkeeping below still
                    // records it as the left component.
                    cds = ComDisplayType.Centre;
                    break;
                case ComType.HistoryRecordInfo:
                    if (m_Frm_Main.m_cullMenuType != menuType.Computer) return;
                    m_Frm_Main.panelRight.Controls.Clear();
                    m_Frm_Main.panelRight.Controls.Add(ComHistoryRecordInfo.UserInfo_HistoryRecord);
                    cds = ComDisplayType.Right;
                    break;
                case ComType.LeaveWords:
                    if (m_Frm_Main.m_cullMenuType != menuType.GuestbookSevice) return;
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComLeaveWords.UcLeaveWords);
                    cds = ComDisplayType.Left;
                    break;
                case ComType.LeveWordDetailparti:
                    if (m_Frm_Main.m_cullMenuType != menuType.GuestbookSevice) return;
                    m_Frm_Main.panelRight.Controls.Clear();
                    m_Frm_Main.panelRight.Controls.Add(ComUcLeaveWordDetailparti.UcLeaveWordDetailparti);
                    cds = ComDisplayType.Right;
                    break;
                case ComType.Linkmen:
                    if (m_Frm_Main.m_cullMenuType != menuType.AddressBook) return;
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComLinkmen.Linkmen);
                    // Linkmen also uses the left panel with Centre, the same as Fax and APP.
                    cds = ComDisplayType.Centre;
                    break;
                case ComType.MessageInfo:
                    if (m_Frm_Main.m_cullMenuType != menuType.PhoneMessage) return;
                    m_Frm_Main.panelRight.Controls.Clear();
                    m_Frm_Main.panelRight.Controls.Add(ComMessageInfo.UserControl_MsgListView);
                    cds = ComDisplayType.Right;
                    break;
                case ComType.MessageMain:
                    if (m_Frm_Main.m_cullMenuType != menuType.PhoneMessage) return;
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComMessageMain.UserControl_MsgMain);
                    cds = ComDisplayType.Left;
                    break;
                case ComType.MessageOften:
                    if (m_Frm_Main.m_cullMenuType != menuType.PhoneMessage) return;
                    m_Frm_Main.panelRight.Controls.Clear();
                    m_Frm_Main.panelRight.Controls.Add(ComMessageOften.UserControl_MsgDictionary);
                    cds = ComDisplayType.Right;
                    break;
                case ComType.Schedule:
                    if (m_Frm_Main.m_cullMenuType != menuType.Diary) return;
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComSchedule.Schedule);
                    cds = ComDisplayType.Left;
                    break;
                case ComType.TaskList:
                    if (m_Frm_Main.m_cullMenuType != menuType.Diary) return;
                    m_Frm_Main.panelRight.Controls.Clear();
                    m_Frm_Main.panelRight.Controls.Add(ComTaskList.TaskList);
                    cds = ComDisplayType.Right;
                    break;
                // APP has no menu check and loads into the left panel from any menu.
                case ComType.APP:
                    m_Frm_Main.panelLeft.Controls.Clear();
                    m_Frm_Main.panelLeft.Controls.Add(ComAPP.WebBrowser);
                    cds = ComDisplayType.Centre;
                    break;
            }
            // Only Right updates m_RightCom; Left, Centre and UnKnow all update m_LeftCom.
            // Example: after ShowCom(Linkmen), m_LeftCom is Linkmen, so a later ShowCom(Linkmen)
            // is skipped while ShowCom(APP) replaces it.
            if (cds == ComDisplayType.Right)
                m_RightCom = comType;
            else
                m_LeftCom = comType;
            if (onComDisplay != null)
                onComDisplay(cds);
        }

        bool canInitNormalManage = true;
        /// <summary>
        /// Only stores the form; no wrapper or control exists until a property or ShowCom first
        /// asks for it.
        /// </summary>
        public ComOperation(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Reads the stored account and the remaining SMS balance and shows them in the form's SMS
        /// labels; any exception is written to error.log and the labels keep their earlier text.
        /// </summary>
        public void GetBindSMSInfo()
        {
            try
            {
                CyteVia.Operation.DBOperation dbOp = new CyteVia.Operation.DBOperation();
                CyteVia.Model.Account account = dbOp.FindAccount();
                string Balance = new CyteVia.Operation.MessageOperation().GetBalance();
                int tempbalance = 0;
                // A balance that fails to parse leaves tempbalance at 0, so it takes the else
                // branch and the raw balance string is shown.
                int.TryParse(Balance.Trim(), out tempbalance);
                // Example: "-5" parses to -5, so the balance label shows "0" and the unit and user
                // labels are not changed; "120" shows 120 along with the account's UnitId and the
                // current account info.
                if (tempbalance < 0)
                {
                    m_Frm_Main.lblSMSLeave.Text = "0";
                }
                else
                {
                    m_Frm_Main.lblSMSLeave.Text = Balance;
                    m_Frm_Main.lblSMSCID.Text = account.UnitId;
                    m_Frm_Main.lblSMSUser.Text = CyteVia.ToolBox.CruuAccount.AccountInfo;
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "] " + "显示绑定短信资料出错!" + "出错信息：" + ex.Message, "error.log");
            }
        }

        /// <summary>
        /// Enables b50009 without any config check and starts the call manager on the current XMPP
        /// connection.
        /// </summary>
        public void InitCallManage()
        {
            m_Frm_Main.b50009.Enabled = true;
            ComCallManage.CallManage.Init(IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon);
        }
        /// <summary>
        /// Enables normal calling only when the user's PersonalConfig.Data holds IsCallEnable equal
        /// to "true", ignoring case and surrounding spaces; any other value or a missing value
        /// hides b5000902.
        /// </summary>
        public void InitCallNormalManage()
        {
            // The config path is the application folder, then a folder named after the logged-in
            // user, then PersonalConfig.Data.
            string isEnable = JALLEVIO.Login.XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + @"\" + IxdaVia.AgsConnection.CurrentAgsConnection.UserName + @"\" + "PersonalConfig.Data", "IsCallEnable", null, false);
            if (!string.IsNullOrEmpty(isEnable) && isEnable.ToLower().Trim() == "true")
            {
                m_Frm_Main.b50009.Enabled = true;
                m_Frm_Main.b5000902.Visibility = BarItemVisibility.Always;
                ComCallNormalManage.CallNormalManage.Init(IxdaVia.AgsConnection.CurrentAgsConnection.XmppCon);
            }
            else
            {
                m_Frm_Main.b5000902.Visibility = BarItemVisibility.Never;
                // b50009 is disabled only when b5000901 is hidden as well, so it stays usable
                // while either of its two sub-items is visible.
                if (m_Frm_Main.b5000901.Visibility == BarItemVisibility.Never)
                {
                    m_Frm_Main.b50009.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Handler type for onComDisplay; it receives the side the last shown control was reported
        /// on.
        /// </summary>
        public delegate void DisplayHandler(ComDisplayType displayType);
    }
}
