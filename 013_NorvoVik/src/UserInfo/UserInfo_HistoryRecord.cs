/*
 * Builds a side-panel user control. Its top area shows company bulletins and an embedded
 * knowledge-base browser. Its lower area has two tabs: contact details, and chat-history search
 * with paging. Callers use the public methods to show a contact, start or stop an audio/video
 * page, send or receive files, and run history searches. The control reports user actions back
 * through custom events whose handlers sit in private delegate fields. Each file transfer is
 * tracked twice, under the same sid: m_HtFile holds the TransferFile and m_HtFileInfo holds its
 * TransmitFileInfoUI row. History queries run on a thread-pool thread that reads the shared
 * m_curr* fields and posts the result back with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using agsXMPP.protocol.client;
using IxdaVia;
using System.Net;
using System.IO;
using DataHandler;
using agsXMPP;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.extensions.si;
using agsXMPP.Xml.Dom;
using System.Collections;
using System.Threading;
using agsXMPP.protocol.Base;
using Model;
using DataHandler.Handler;
using System.Runtime.InteropServices;
using NorvoVik.AdvancedQuery;
using System.Data.OleDb;
using SydeTix;
using JALLEVIO.Login;
using WindowsApplication;
using agsXMPP.Xml;

namespace NorvoVik.UserInfo
{
    public partial class UserInfo_HistoryRecord : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Placeholder text for txtKey. It must match the EditValue given in InitializeComponent.
        /// txtKey_Enter clears it, txtKey_Leave puts it back, and bntSearch_Click treats text equal
        /// to it as "no keyword", so all four places have to use the same literal.
        /// </summary>
        private const string DEFAULT_KEY_STR="输入关键字搜索";
        
        #region 变量定义

        /// <summary>
        /// Keeps only one Frm_multiInfo open at a time. MultiSendMsg sets it when it shows the
        /// form. It is cleared only when that form raises onCloseWindow, so a form that closes
        /// without raising the event leaves further group windows blocked.
        /// </summary>
        private bool m_IsOpGroupWindow = false;

        /// <summary>
        /// Signature of On_FileTransferOverorCancel. TFile_On_TransferOver raises it with isCancel
        /// false and the real path. InformCancel and InformExceptionCancel raise it with an empty
        /// filePath and with CancelFileTransfer or ExceptionCancel as oIndex.
        /// </summary>
        public delegate void FileTransferOver(agsXMPP.Jid jId, string nickName, string fileid, 
            long fileSize, string filePath, string fileName, bool isCancel, OprationType oIndex, TransferType tIndex);
        /// <summary>
        /// Signature of On_FileTransferRequestClick. It fires with TransferType.SendFile when the
        /// peer answers our offer, and with RevertFile when the local user saves, accepts or
        /// refuses an incoming file.
        /// </summary>
        public delegate void FileTransferRequestClick(agsXMPP.Jid jId, string nickName, string fileName, OprationType oIndex, TransferType tIndex);
        /// <summary>
        /// True while file rows are shown. ShowAV and StopVideo_Audio read it to decide whether the
        /// transfer list in spCCAV_F.Panel2 must stay visible. Both StartFileTransfer overloads set
        /// it; it is cleared when the last row closes or when the whole connection drops.
        /// </summary>
        private bool m_IsInTrsFile = false;
        public delegate void AVStop(agsXMPP.Jid jId, string nick);
        /// <summary>
        /// Raised by btnAccept_Click and btnRefuse_Click with AcceptVA or RefuseVA, together with
        /// the peer stored in m_AVJid and m_AVNick.
        /// </summary>
        public delegate void VARequest(RequestType index, agsXMPP.Jid jId, string nick);
        /// <summary>
        /// 发送文件通知
        /// </summary>
        /// <param name="jid"></param>
        /// <param name="nickName"></param>
        /// <param name="fileName"></param>
        public delegate void OnSendFile(agsXMPP.Jid jid, string nickName, string fileName, long fileSize);
       
        /// <summary>
        /// Signature of On_ReceiveFile, raised once StartFileTransfer(IQ) has built the incoming
        /// TransferFile and its row.
        /// </summary>
        public delegate void OnReceiveFile(agsXMPP.Jid jid, string nickName, string fileName, long fileSize);
        /// <summary>
        /// Signature of OnShowTransferInfo. m_TFile_OnShowTransferFileInfo passes TransferFile
        /// messages straight through to it.
        /// </summary>
        public delegate void ShowTransferInfo(string msg, string jid);
        //为了传送阅读到的信息，以便通过IM插入提示用户
        public delegate void On_KBSCopyText(string selectedText);
        /// <summary>
        /// General one-string marshalling delegate. SaveFile, AcceptFile, CloseOneFile,
        /// CancelOneFile, CancelTransferFile and ExceptionCancelTransferFile use it to re-post
        /// themselves onto the UI thread.
        /// </summary>
        private delegate void SetFileOver(string fileid);
        private delegate void SetFileException(string fileid, string info);
        /// <summary>
        /// Matches ShowFileRecord's parameters so that it can re-post itself with BeginInvoke.
        /// </summary>
        private delegate void DShowFileRecord(agsXMPP.Jid id, string nickName, string fpath, string fName, long fSize, string fID, bool isSender, TransferFile tf);
        /// <summary>
        /// Matches CloseTransfer(fileid, iifDeleteFile) for re-posting onto the UI thread.
        /// </summary>
        private delegate void SetFileStransferOver(string fileid, bool iifDeleteFile);
        /// <summary>
        /// Shared by InformCancel and InformExceptionCancel for re-posting with their two
        /// arguments.
        /// </summary>
        private delegate void DInformCancel(string fileid, bool isCancel);



        /// <summary>
        /// Udi页面加载完成后，开始加载的数据工作
        /// </summary>
        public delegate void UIDisPlaydelegate ();

        /// <summary>
        /// Maps sid to TransferFile. Whichever StartFileTransfer overload runs first creates it.
        /// CloseTransfer is the only place that removes a single entry, and it also disposes that
        /// entry. The SystemTimeOut overloads empty it wholesale.
        /// </summary>
        private System.Collections.Hashtable m_HtFile = null;
        /// <summary>
        /// Maps sid to the TransmitFileInfoUI row docked in ScrolCtl. When CloseOneFile brings its
        /// Count to zero, the transfer area collapses.
        /// </summary>
        private System.Collections.Hashtable m_HtFileInfo = null;
        /// <summary>
        /// The TransferFile most recently built by either StartFileTransfer overload. It is only a
        /// working reference during setup; every later step finds transfers through m_HtFile by
        /// sid.
        /// </summary>
        private TransferFile m_TFile = null;
        /// <summary>
        /// The row ShowFileRecord most recently built. Later code reaches rows through
        /// m_HtFileInfo, not through this field.
        /// </summary>
        private TransmitFileInfoUI m_FileInfo = null;
        /// <summary>
        /// Peer of the current audio/video session, or null when there is none. StopVideo_Audio
        /// clears it. SystemTimeOut(jid) compares its User part to decide whether the session
        /// belongs to the contact that dropped.
        /// </summary>
        public agsXMPP.Jid m_AVJid = null;
        private string m_AVNick = "";
        /// <summary>
        /// Page that StartVA navigates exWBVideo to. An empty string makes StartVA do nothing; a
        /// null value throws inside StartVA's try and is only logged.
        /// </summary>
        private string m_AVUrl;
        /// <summary>
        /// Bulletins loaded by SetBulletin; it stays null when none were returned. m_Currbulletin
        /// is the zero-based index on display, and the group caption shows it one-based. For
        /// example, index 2 of 5 appears as (3/5).
        /// </summary>
        private DataHandler.EpBulletinMan.Bulletin[] m_listBulletin = null;
        private int m_Currbulletin = 0;
        
        /// <summary>
        /// Set by StartVA at navigation time. tmrVA_Tick shows the time elapsed since this moment.
        /// </summary>
        private System.DateTime m_avTimeStart;
        /// <summary>
        /// record page count
        /// </summary>
        private int m_pageCount = 0;
        /// <summary>
        /// current page
        /// </summary>
        private int m_currPage = 0;
        /// <summary>
        /// Selects which DataAssembly handler ThreadSearchRecords queries. bntSearch_Click
        /// recomputes it only when the chosen scope changes. A value that matches none of the
        /// switch cases produces an empty result page.
        /// </summary>
        private DataType m_currDataType = 0;
        /// <summary>
        /// Jid string that the history search is scoped to. For the service-record item it becomes
        /// that item's text plus "@" plus the server name.
        /// </summary>
        private string m_currSearchJid = string.Empty;
        /// <summary>
        /// History keyword. An empty value makes ThreadSearchRecords use the unfiltered
        /// GetChatContent overloads.
        /// </summary>
        private string m_currSearchKey = string.Empty;

        /// <summary>
        /// Backing multicast fields for the custom events below. Every raise site first checks the
        /// field for null, so an event without subscribers is silently skipped.
        /// </summary>
        private VARequest vaRequestHandler;
        private AVStop avStopHandler;
        private OnSendFile sendFileHandler;
        private FileTransferRequestClick fileTransferRequestHandler;
        private OnReceiveFile receiveFileHandler;
        private FileTransferOver fileTransferOverHandler;
        private ShowTransferInfo showTransferInfoHandler;
        private On_KBSCopyText kbsCopyTextHandler;
        /// <summary>
        /// Custom add/remove accessors store handlers in vaRequestHandler. btnAccept_Click and
        /// btnRefuse_Click invoke it directly on the UI thread.
        /// </summary>
        public event VARequest On_VARequestClick
        {
            add { vaRequestHandler += new VARequest(value); }
            remove { vaRequestHandler -= new VARequest(value); }
        }
        /// <summary>
        /// Raised only by btnStopVA_Click, before the session is torn down, so handlers still see
        /// m_AVJid and m_AVNick.
        /// </summary>
        public event AVStop On_VAoverClick
        {
            add { avStopHandler += new AVStop(value); }
            remove { avStopHandler -= new AVStop(value); }
        }
        /// <summary>
        /// Raised by PrepairSend after the file passes the in-use and zero-size checks, just before
        /// TFile.SendSiIq.
        /// </summary>
        public event UserInfo_HistoryRecord.OnSendFile On_SendFile
        {
            add { sendFileHandler += new OnSendFile(value); }
            remove { sendFileHandler -= new OnSendFile(value); }
        }
        /// <summary>
        /// Raised by TFile_On_InFileTransferRequestClick, SaveFile, AcceptFile and RefuseFile.
        /// </summary>
        public event FileTransferRequestClick On_FileTransferRequestClick
        {
            add { fileTransferRequestHandler += new FileTransferRequestClick(value); }
            remove { fileTransferRequestHandler -= new FileTransferRequestClick(value); }
        }
        /// <summary>
        /// Raised at the end of StartFileTransfer(IQ), after the row has been shown.
        /// </summary>
        public event OnReceiveFile On_ReceiveFile
        {
            add { receiveFileHandler += new OnReceiveFile(value); }
            remove { receiveFileHandler -= new OnReceiveFile(value); }
        }
        /// <summary>
        /// Raised on completion and on both kinds of cancel; the OprationType argument tells them
        /// apart.
        /// </summary>
        public event FileTransferOver On_FileTransferOverorCancel
        {
            add { fileTransferOverHandler += new FileTransferOver(value); }
            remove { fileTransferOverHandler -= new FileTransferOver(value); }
        }

        /// <summary>
        /// Raised from whatever thread TransferFile uses for OnShowTransferFileInfo; no marshalling
        /// happens on the way.
        /// </summary>
        public event ShowTransferInfo OnShowTransferInfo
        {
            add { showTransferInfoHandler += new ShowTransferInfo(value); }
            remove { showTransferInfoHandler -= new ShowTransferInfo(value); }
        }
        /// <summary>
        /// 该事件完成的目的是为了把当前阅读的知识库内容传送到IM聊天框中并发送给用户
        /// </summary>
        public event On_KBSCopyText OnKBSCopyText
        {
            add { kbsCopyTextHandler += new On_KBSCopyText(value); }
            remove { kbsCopyTextHandler -= new On_KBSCopyText(value); }
        }
        /// <summary>
        /// True from StartVideo_Audio until StopVideo_Audio. ShowTransferFile and CloseTransferFile
        /// read it to decide whether the video area must stay visible. The public IsInVA setter
        /// changes the flag without touching any controls.
        /// </summary>
        private bool m_IsInVA = false;
        public bool IsInVA
        {
            get { return m_IsInVA; }
            set { m_IsInVA = value; }
        }
        #endregion
        /// <summary>
        /// Set by SetBulletin once bulletins have loaded, and never reset here. InitBulletin reads
        /// it to re-expand the bulletin group.
        /// </summary>
        private bool hasBulletin=false;
        public UserInfo_HistoryRecord()
        {
            InitializeComponent();
            // Keeps the default portrait assigned in InitializeComponent. Every ShowUserInfo
            // overload falls back to this Tag when no photo is available, so this line must run
            // after InitializeComponent.
            picFImg.Tag = picFImg.Image;
        }

        /// <summary>
        /// Sets the initial layout. The history browser gets a prompt, the nav-bar containers are
        /// sized, the audio/video and file area is hidden by showing only spCCMain.Panel1, and both
        /// top-level panels are shown.
        /// </summary>
        private void UserInfo_HistoryRecord_Load(object sender, EventArgs e)
        {
            try
            {
                wbbHistory.DocumentText = "<font color=blue face=宋体 size=2>请选择查询条件后，点击搜索按钮查询</font>";

                // Both size handlers ignore their arguments, so passing null simply sizes the
                // containers once before the first real resize.
                nbgcOtherInfo_SizeChanged(null, null);
                nbgcKnowledge_SizeChanged(null, null);
                spCCMain.PanelVisibility = SplitPanelVisibility.Panel1;
                splitContainerCtrl.PanelVisibility =SplitPanelVisibility.Both;
            }
            catch(Exception ex)
            {
                // Load errors are only logged, so the control still appears even if part of its
                // layout failed.
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "用户信息控件装载出错：　" + ex.Message.ToString(), "userinfo.log");
            }
            // Placed after the catch so the 170-pixel bulletin height applies even when the steps
            // above throw.
            splitContainerCtrl.SplitterPosition = 170;
            
            // Bulletins may have been loaded before Load ran, for example through BindBulletin.
            // InitBulletin then re-expands the bulletin group.
            InitBulletin();
        }

        public void BindBulletin()
        {
            // Always posts SetBulletin through BeginInvoke, even from the UI thread, so the
            // bulletin fetch runs after the current message finishes. BeginInvoke needs the
            // control's window handle to exist already.
            UIDisPlaydelegate uiDelegate = new UIDisPlaydelegate(SetBulletin);
            this.BeginInvoke(uiDelegate);
        }

        public void SetBulletin()
        {
            // Guard for direct callers on another thread: the method re-posts itself and returns
            // without fetching.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UIDisPlaydelegate(SetBulletin));
            }
            else
            {
                string cid = Util.MyUser.CompanyID.ToString();
                int total = 1;
                // Fetches the company's public bulletins for the current user's CompanyID, passing
                // 1 and 100 to the handler. The total passed by ref is not read afterwards.
                m_listBulletin = DataAssembly.EPBulletinHandler.GetPublicBulletin(cid, 1, 100, ref total);
                if (m_listBulletin != null)
                {
                    // Shows the first bulletin. With four bulletins the caption ends in (1/4).
                    this.nbgCompanyBulletin.Caption = "企业公告(1/" + m_listBulletin.Length + ")";
                    this.zemoEdit1.Text = m_listBulletin[0].Topic;
                    // Converts LF to CRLF so that line breaks show in the multi-line MemoEdit.
                    this.txtBulletin.Text = m_listBulletin[0].Content.Replace("\n", "\r\n");
                    nbgCompanyBulletin.Expanded = true;
                    this.splitContainerCtrl.SplitterPosition =170;
                    hasBulletin = true;
                }
                else
                {
                    // With no bulletins, m_listBulletin stays null. Every bulletin navigation
                    // button checks for null, so they all do nothing.
                    this.nbgCompanyBulletin.Caption = "企业公告(0/0)";
                    this.txtBulletin.Text = "现在没有公告！";
                    nbgCompanyBulletin.Expanded = false;
                }

            }

        }
        /// <summary>
        /// 取得公告窗口
        /// </summary>
        /// <returns></returns>
        public frm_NormalWords NormalWordsGuid()
        {
            // Returns a new form on every call. The caller is responsible for showing and
            // disposing it.
            frm_NormalWords cusForm = new frm_NormalWords();
            return cusForm;
        }
        /// <summary>
        /// 知识库
        /// </summary>
        /// <returns></returns>
        public frm_NormalURL NormalURL()
        {
            frm_NormalURL normalForm = new frm_NormalURL();
            return normalForm;

        }

        /// <summary>
        /// 打开或者关闭知识库窗口
        /// </summary>
        /// <param name="isOpen"></param>
        public void OpenKbs(bool isOpen)
        {
            try
            {
                if (isOpen)
                {
                    try
                    {
                        // Reads the knowledge-base home URL from the user's PersonalConfig.Data.
                        // Any failure here is swallowed on purpose so that the panel is still
                        // shown below.
                        string homeURL = XmlUpdate.GetXmlString(Util.AppPath + "\\" + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "AltitudeClassURL", null, false);
                        // Passes false as localOpen, so the page opens inside wbKnowlege. OpenKBS
                        // also applies the rights check.
                        OpenKBS(false, homeURL);
                    }
                    catch
                    {
                    }
                    splitContainerCtrl.PanelVisibility = SplitPanelVisibility.Both;
                }
                else
                {
                    // Hiding Panel1 removes the bulletin/knowledge area. The page is cleared so it
                    // does not keep running while hidden.
                    splitContainerCtrl.PanelVisibility = SplitPanelVisibility.Panel2;
                    wbKnowlege.DocumentText = "";
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "控制是否打开KBS出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// Lets the RegisterAccount overload re-post itself with its argument through BeginInvoke.
        /// </summary>
        private delegate void ShowRegisterAccountInfo(RegisterAccount rAccount);
        /// <summary>
        /// 显示用户详细信息
        /// </summary>
        /// <param name="uInfo"></param>
        public void ShowUserInfo(Model.RegisterAccount uInfo)
        {
            if (this.InvokeRequired)
            {
                // Re-posts onto the UI thread and returns at once. The labels are filled later, on
                // the UI thread.
                BeginInvoke(new ShowRegisterAccountInfo(ShowUserInfo), new object[] { uInfo });
            }
            else
            {
                try
                {
                    // Hides the agent-only rows and restores the local captions before the values
                    // are filled in.
                    VisbleControls(false);
                    if (uInfo != null)
                    {
                        // Uses the decoded photo when there is one. Missing bytes, or bytes that
                        // decode to null, fall back to the default portrait stored in Tag.
                        if (uInfo.UserPhoto != null)
                        {
                            System.Drawing.Image im = Util.ConvertBytesToImage(uInfo.UserPhoto);
                            if (im != null)
                                this.picFImg.Image = im;
                            else
                                this.picFImg.Image = this.picFImg.Tag as System.Drawing.Image;
                        }
                        else
                            this.picFImg.Image = this.picFImg.Tag as System.Drawing.Image;
                        if (uInfo.NickName != null)
                            this.lblFNickName.Text = uInfo.NickName;
                        else
                            this.lblFNickName.Text = "";
                        if (uInfo.RealName != null)
                            this.lblFRealName.Text = uInfo.RealName;
                        else
                            this.lblFRealName.Text = "";
                        if (uInfo.Email != null)
                            this.lblUemail.Text = uInfo.Email;
                        else
                            this.lblUemail.Text = "";
                        // Any value other than true shows the second caption, including false and
                        // a missing value.
                        if (uInfo.Sex == true)
                            this.lblFsex.Text = "男";
                        else
                            this.lblFsex.Text = "女";
                    }
                    else
                    {
                        // A null account blanks every visible value, so the previous contact's
                        // details never linger.
                        this.picFImg.Image = this.picFImg.Tag as System.Drawing.Image;
                        this.lblFNickName.Text = "";
                        this.lblFRealName.Text = "";
                        this.lblUemail.Text = "";
                        this.lblFsex.Text = "";
                    }
                }
                catch(Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "显示用户详细信息出错：　" + ex.Message.ToString(), "userinfo.log");
                }
            }

        }
        private delegate void ShowAgentInfo(Agent agent);
        public void ShowUserInfo(Model.Agent aInfo)
        {
            if (this.InvokeRequired)
            {
                // Same marshalling pattern as the RegisterAccount overload, but with the
                // ShowAgentInfo delegate.
                BeginInvoke(new ShowAgentInfo(ShowUserInfo), new object[] { aInfo });
            }
            else
            {
                try
                {
                    // Shows the agent-only rows: department, duty, skill, comment and the two
                    // phone rows.
                    VisbleControls(true);
                    if (aInfo != null)
                    {
                        if (aInfo.AgentPhoto!=null)
                        {
                            // If the bytes decode to null, the current picture is left as it is.
                            // Only missing bytes reset it to the default portrait.
                            System.Drawing.Image im = Util.ConvertBytesToImage(aInfo.AgentPhoto);
                            if (im != null)
                                this.picFImg.Image =im;
                            
                        }
                        else
                            this.picFImg.Image = this.picFImg.Tag as System.Drawing.Image;
                        if (aInfo.NickName != null)
                            this.lblFNickName.Text = aInfo.NickName;
                        else
                            this.lblFNickName.Text = "";
                        if (aInfo.RealName != null)
                            this.lblFRealName.Text = aInfo.RealName;
                        else
                            this.lblFRealName.Text = "";
                        if (aInfo.Email != null)
                            this.lblUemail.Text = aInfo.Email;
                        else
                            this.lblUemail.Text = "";
                        if (aInfo.Sex == true)
                            this.lblFsex.Text = "男";
                        else
                            this.lblFsex.Text = "女";

                        // Restores the captions and rows that the WebUser and six-string overloads
                        // rename or hide. Without this, an agent shown after a web user would keep
                        // "公司：" and a hidden duty row.
                        this.lblDepartmentCpt.Text = "部门：";
                        this.labelControl2.Text = "分机号码：";
                        this.lblDutyCpt.Visible = true;
                        this.lblDutyVal.Visible = true;
                        this.lblskillcpt.Visible = true;
                        this.lblskill.Visible = true;
                        this.lblComment.Visible = true;
                        this.panel1.Visible = true;

                        // Department and duty are nested objects. Both the object and its name are
                        // null-checked, and a blank is shown for either case.
                        if (aInfo.Department != null)
                        {
                            DeptEntity dept = aInfo.Department;
                            if (dept.DeptName != null)
                                lblDepartmentVal.Text = dept.DeptName;
                            else
                                lblDepartmentVal.Text = "";
                        }
                        else
                        {
                            lblDepartmentVal.Text = "";
                        }

                        if (aInfo.Duty != null)
                        {
                            Model.Duty duty = aInfo.Duty;
                            if (duty.DutyName != null)
                                this.lblDutyVal.Text = duty.DutyName;
                            else
                                this.lblDutyVal.Text = "";
                        }
                        else
                        {
                            this.lblDutyVal.Text = "";
                        }

                        // The short-circuit && avoids dereferencing a null Skill.
                        if (aInfo.Skill != null && aInfo.Skill.SkillName != null)
                        {
                            this.lblskill.Text = aInfo.Skill.SkillName;
                        }
                        else
                        {
                            this.lblskill.Text = "";
                        }

                        // The comment goes into lblCommentVal. That label sits inside panel1,
                        // which is sized to show about two wrapped lines.
                        if (aInfo.Comment != null)
                        {
                            this.lblCommentVal.Text = aInfo.Comment;
                        }
                        else
                            this.lblCommentVal.Text = "";

                        if (aInfo.BusinessTel != null)
                        {
                            this.lblTelVal.Text = aInfo.BusinessTel;
                        }
                        else
                            this.lblTelVal.Text = "";

                        if (aInfo.BusinessTelSub != null)
                        {
                            this.lblSubTelVal.Text = aInfo.BusinessTelSub;
                        }
                        else
                            this.lblSubTelVal.Text = "";
                    }
                    else
                    {
                        // A null agent blanks the shared values and resets the captions, but
                        // leaves the department, duty and skill values as they were.
                        this.picFImg.Image = this.picFImg.Tag as System.Drawing.Image;
                        this.lblFNickName.Text = "";
                        this.lblFRealName.Text = "";
                        this.lblUemail.Text = "";
                        this.lblFsex.Text = "";

                        this.lblDepartmentCpt.Text = "部门：";
                        this.labelControl2.Text = "分机号码：";

                        this.lblCommentVal.Text = "";
                        this.lblTelVal.Text = "";
                        this.lblSubTelVal.Text = "";
                    }
                }
                catch(Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "显示座席详细信息出错：　" + ex.Message.ToString(), "userinfo.log");
                }
            }
        }
        /// <summary>
        /// 显示网站用户详细信息
        /// </summary>
        /// <param name="webUser"></param>
        public void ShowUserInfo(DataHandler.OnlineService.WebUser webUser)
        {
            // First applies the logged-in agent's layout, which makes all rows visible and
            // restores the captions. It then overwrites the values with the web user's, so every
            // label starts from a known state. When Util.MyUser is null that step is skipped.
            ShowUserInfo();
            if (webUser == null)
                return;
            this.lblFNickName.Text = webUser.NikeName;
            this.picFImg.Image = this.picFImg.Tag as System.Drawing.Image;
            this.lblFRealName.Text = webUser.UserName;
            this.lblUemail.Text = webUser.Email;
            // Numeric sex where 1 shows "女" and every other value, such as 0, shows "男".
            this.lblFsex.Text = webUser.Sex == 1 ? "女" : "男";
            // Reuses the department row for the company and the extension row for the mobile
            // number, renaming both captions to match.
            this.lblDepartmentVal.Text = webUser.Company;
            this.lblDepartmentCpt.Text = "公司：";
            this.lblDutyVal.Text = "";
            this.lblskill.Text = "";
            this.lblCommentVal.Text = "";
            this.lblTelVal.Text = webUser.Tel;
            this.lblSubTelVal.Text = webUser.Mobile;
            this.labelControl2.Text = "手机号码：";
            // Hides duty, skill and comment, which a web user does not have. The Agent overload
            // shows them again.
            this.lblDutyCpt.Visible = false;
            this.lblDutyVal.Visible = false;
            this.lblskillcpt.Visible = false;
            this.lblskill.Visible = false;
            this.lblComment.Visible = false;
            this.panel1.Visible = false;


        }
        public void ShowUserInfo(string nick)
        {
            // Same base layout as the WebUser overload; only the nickname is filled in and every
            // other value is blanked.
            ShowUserInfo();
            this.lblFNickName.Text = nick;           
            this.picFImg.Image = this.picFImg.Tag as System.Drawing.Image;
            this.lblFRealName.Text = "";
            this.lblUemail.Text = "";
            this.lblFsex.Text = "";
            this.lblDepartmentVal.Text = "";
            this.lblDutyVal.Text = "";
            this.lblskill.Text = "";
            this.lblCommentVal.Text = "";
            this.lblTelVal.Text = "";
            this.lblSubTelVal.Text = "";
        }

        /// <summary>
        /// 显示当前用户的详细信息
        /// </summary>
        public void ShowUserInfo()
        {
            // Shows the logged-in agent. If Util.MyUser is null nothing changes, and the other
            // overloads that call this one then work on the current layout.
            Agent a = Util.MyUser;
            if (a != null)
            {
                ShowUserInfo(a);
            }
        }
        /// <summary>
        /// 显示用户详细信息
        /// </summary>
        /// <param name="qq"></param>
        /// <param name="nickName"></param>
        /// <param name="sex"></param>
        /// <param name="email"></param>
        /// <param name="city"></param>
        /// <param name="idiograph"></param>
        public void ShowUserInfo(string qq, string nickName, string sex, string email, string city, string idiograph)
        {
            // Renames the captions for an external account. It neither marshals nor calls
            // VisbleControls, so it must run on the UI thread, and row visibility stays as the
            // previous call left it.
            this.lblAccountC.Text = "QQ号：";
            this.lblNickC.Text = "昵称：";
            this.lblTelC.Text = "性别：";
            this.lblDepartmentCpt.Text = "个性签名：";
            this.lblEmailC.Text = "邮箱地址：";
            this.lblFNickName.Text = qq;
            this.lblFRealName.Text = nickName;
            this.lblFsex.Text = sex;
            // The department row carries the idiograph text. Only the duty and skill caption
            // labels are hidden; their value labels keep whatever visibility they had.
            this.lblDepartmentVal.Text = idiograph;
            this.lblUemail.Text = email;
            this.lblDutyCpt.Visible = false;
            this.lblskillcpt.Visible = false;
        }
        /// <summary>
        /// 显示用户详细信息
        /// 人像、账号、昵称、电话、邮箱
        /// </summary>
        /// <param name="img">人像</param>
        /// <param name="account">账号或QQ</param>
        /// <param name="nkName">昵称</param>
        /// <param name="telephone">电话</param>
        /// <param name="email">邮箱</param>
        public void ShowUserInfo(Image img, string account, string nkName, string telephone, string email)
        {
            if (InvokeRequired)
            {
                // Posts the same five arguments through ShowIMInfo when called off the UI thread.
                BeginInvoke(new ShowIMInfo(ShowUserInfo), new object[] { img, account, nkName, telephone, email });
            }
            else
            {
                // Order matters here. VisbleControls itself switches to the local captions, so
                // ChangeLableCaption(false) must come after it to install the account/phone set.
                VisbleControls(false);
                ChangeLableCaption(false);
                picFImg.Image = img == null ? picFImg.Tag as Image : img;
                lblFNickName.Text = account == null ? "" : account;
                lblFRealName.Text = nkName == null ? "" : nkName;
                lblUemail.Text = email == null ? "" : email;
                // The telephone goes into the sex row, which ChangeLableCaption(false) has just
                // relabelled "电话：".
                lblFsex.Text = telephone == null ? "" : telephone;                
            }
        }

        /// <summary>
        /// true restores the captions set in InitializeComponent. false relabels the same four rows
        /// as account, nickname, phone and mail.
        /// </summary>
        private void ChangeLableCaption(bool isLocal)
        {
            if (isLocal)
            {
                this.lblAccountC.Text = "昵称：";
                this.lblNickC.Text = "真实姓名：";
                this.lblTelC.Text = "性别：";
                this.lblEmailC.Text = "电子邮箱：";
            }
            else
            {
                this.lblAccountC.Text = "帐号：";
                this.lblNickC.Text = "昵称：";
                this.lblTelC.Text = "电话：";
                this.lblEmailC.Text = "邮箱：";
            }
        }

        private void VisbleControls(bool isVisble)
        {
            // Always resets to the local captions first. Callers that want the other set must call
            // ChangeLableCaption(false) afterwards.
            ChangeLableCaption(true);
            lblDepartmentCpt.Visible = isVisble;
            lblDepartmentVal.Visible = isVisble;
            lblDutyCpt.Visible = isVisble;
            lblDutyVal.Visible = isVisble;
            lblskillcpt.Visible = isVisble;
            lblskill.Visible = isVisble;
            lblComment.Visible = isVisble;
            // lblCommentVal is toggled here, but its container panel1 is shown or hidden only by
            // the Agent and WebUser overloads.
            lblCommentVal.Visible = isVisble;
            labelControl4.Visible = isVisble;
            lblTelVal.Visible = isVisble;
            lblSubTelVal.Visible = isVisble;
            labelControl2.Visible = isVisble;
        }
        /// <summary>
        /// Lets the five-argument overload re-post itself through BeginInvoke.
        /// </summary>
        private delegate void ShowIMInfo(Image img,string account,string nkName,string telephone,string email);
        /// <summary>
        /// 默认显示不切换tab
        /// </summary>
        public void ShowHistory()
        {
        }

        /// <summary>
        /// 显示聊天记录tab
        /// </summary>
        /// <param name="jid"></param>
        public void ShowHistory(agsXMPP.Jid jid,string nick,bool iifShowTab)
        {
            try
            {
                // Adds the contact to cmbPerson if needed and selects it before any history is
                // shown.
                GetNickName(jid,nick);
                // When the tab is not to be shown, the history browser gets back its prompt and
                // nothing is searched.
                if (!iifShowTab)
                {
                    wbbHistory.DocumentText = "<font color=blue face=宋体 size=2>请选择查询条件后，点击搜索按钮查询</font>";
                    return;//当前界面还有WebTalk为true时不显示聊天历史记录
                }

                // Index 1 is tpHistory, because tcUserInfo.TabPages holds tpUserInfo first and
                // tpHistory second.
                if (iifShowTab && this.tcUserInfo.SelectedTabPageIndex != 1)
                    this.tcUserInfo.SelectedTabPageIndex = 1;
                wbbHistory.DocumentText = "";
                // SearchRecords uses m_currSearchJid, m_currSearchKey and m_currPage as
                // bntSearch_Click last set them. Selecting the contact above does not change those
                // fields.
                SearchRecords();
            }
            catch(Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "显示聊天历史记录出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 要求视频聊天
        /// </summary>
        /// <param name="jid"></param>
        /// <param name="nick"></param>
        /// <param name="avURL"></param>
        /// <param name="isRequested"></param>
        public void StartVideo_Audio(agsXMPP.Jid jid, string nick, string avURL, bool isRequested)
        {
            try
            {
                // Stores the peer so that the accept, refuse and stop handlers can report who the
                // session is with.
                m_AVJid = jid;
                m_AVUrl = avURL;
                m_AVNick = nick;
                if (!this.nbgOtherInfo.Expanded) this.nbgOtherInfo.Expanded = true;
                // Without a nick, the prompt uses the part of jid.User before the first '_'; for
                // example "alice_42" becomes "alice". A null nick throws here, and the exception
                // is only logged.
                if(nick.Equals(""))
                {
                    if (jid.User.Contains("_"))
                        lblRequest.Text = jid.User.Substring(0, jid.User.IndexOf('_')) + "请求和您语音视频，您是否接受？";
                    else
                        lblRequest.Text = jid.User + "请求和您语音视频，您是否接受？";
                }
                else lblRequest.Text = nick + "请求和您语音视频，您是否接受？";
                // An incoming request shows the accept/refuse panel and waits. A locally started
                // session hides it and starts at once below.
                this.pnlVAbutton.Visible = isRequested;
                // ShowAV sets up the panels before m_IsInVA is set. It depends only on
                // m_IsInTrsFile, so the order is safe.
                ShowAV();
                m_IsInVA = true;
                if (!isRequested)//直接点打开视频按钮的方法自动打开视频
                    StartVA();
            }
            catch(Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "请求方打开语音视频出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 停止语音视频
        /// </summary>
        public void StopVideo_Audio()
        {
            try
            {
                // Stops the elapsed-time display first, then blanks the page so the audio/video
                // content stops loading.
                this.tmrVA.Enabled = false;
                if (this.exWBVideo != null)
                {
                    this.exWBVideo.DocumentText = "";
                    this.exWBVideo.Visible = false;
                }
                this.pnlVAtime.Visible = false;
                this.pnlVAbutton.Visible = false;
                // With file rows still open, only the video half is hidden and the transfer list
                // stays. Otherwise the lower area collapses back to the details panel alone.
                if (m_IsInTrsFile)
                    this.spCCAV_F.PanelVisibility = SplitPanelVisibility.Panel2;
                else
                    this.spCCMain.PanelVisibility = SplitPanelVisibility.Panel1;
                // Clears the session. No event is raised here; btnStopVA_Click and btnRefuse_Click
                // notify their subscribers before calling this method.
                m_AVJid = null;
                m_IsInVA = false;
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "停止语音视频出错：　" + ex.Message.ToString(), "userinfo.log");
            }

        }
        /// <summary>
        /// 断线处理
        /// </summary>
        public void SystemTimeOut()
        {
            try
            {
                // Each stage has its own try, so a failure in stopping the video does not skip the
                // file cleanup, and vice versa.
                try
                {
                    StopVideo_Audio();
                }
                catch (Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "断线处理：停止语音视频出错：　" + ex.Message.ToString(), "userinfo.log");
                }
                
                try
                {
                    if (m_HtFileInfo != null)
                    {
                        // The tables are only read during enumeration and cleared afterwards, so
                        // disposing rows inside the loop does not break the enumerator. No cancel
                        // events are raised for these transfers.
                        foreach (DictionaryEntry ds in m_HtFileInfo)
                        {
                            TransmitFileInfoUI fInfo = ds.Value as TransmitFileInfoUI;
                            if (fInfo != null)
                            {
                                fInfo.Visible = false;
                                fInfo.Dispose();
                            }
                        }
                        m_HtFileInfo.Clear();
                    }
                    if (m_HtFile != null)
                    {
                        foreach (DictionaryEntry ds in m_HtFile)
                        {
                            TransferFile tfile = ds.Value as TransferFile;
                            if (tfile != null)
                                tfile.Dispose();
                        }
                        m_HtFile.Clear();
                    }
                }
                catch (Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "断线处理：关文件传输出错：　" + ex.Message.ToString(), "userinfo.log");
                }
                try
                {
                    // Collapses the transfer area and resets the flag even if the loops above
                    // failed partway through.
                    CloseTransferFile();
                    m_IsInTrsFile = false;
                }
                catch (Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "断线处理：关文件、视频窗口出错：　" + ex.Message.ToString(), "userinfo.log");
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "还原语音、视频、传文件窗口出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 个人断线处理
        /// </summary>
        public void SystemTimeOut(agsXMPP.Jid jid)
        {
            try
            {
                try
                {
                    // Stops the session only when the dropped contact is the audio/video peer. A
                    // null jid skips this check.
                    if (this.m_AVJid != null && jid != null)
                        if (this.m_AVJid.User.Equals(jid.User))
                            StopVideo_Audio();
                }
                catch (Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "个人断线处理：停止语音视频出错：　" + ex.Message.ToString(), "userinfo.log");
                }
               
                try
                {
                    if (m_HtFileInfo != null)
                    {
                        // Sids are collected in a separate table because removing entries from a
                        // Hashtable while enumerating it makes the enumerator throw.
                        System.Collections.Hashtable htKeys = new Hashtable();
                        foreach (DictionaryEntry ds in m_HtFileInfo)
                        {
                            TransmitFileInfoUI fInfo = ds.Value as TransmitFileInfoUI;
                            if (fInfo != null && fInfo.FileJid != null)
                                if (fInfo.FileJid.User.Equals(jid.User))
                                
                                {
                                    fInfo.Visible = false;
                                    htKeys.Add(fInfo.Sid, fInfo.Sid);
                                    fInfo.Dispose();
                                }
                        }
                        foreach (DictionaryEntry dStr in htKeys)
                        {
                            // Empty sids are skipped. Entries whose User differs from the dropped
                            // contact stay in place.
                            if (!dStr.Value.ToString().Equals(""))
                                m_HtFileInfo.Remove(dStr.Value.ToString());
                        }
                    }
                    if (m_HtFile != null)
                    {                        
                        System.Collections.Hashtable htKeys = new Hashtable();
                        foreach (DictionaryEntry ds in m_HtFile)
                        {
                            TransferFile tfile = ds.Value as TransferFile;
                            if (tfile != null && tfile.FileJid != null)
                                
                                if (tfile.FileJid.User.Equals(jid.User))
                                {
                                    htKeys.Add(tfile.Sid, tfile.Sid);
                                    tfile.Dispose();
                                }
                        }
                        foreach (DictionaryEntry dStr in htKeys)
                        {
                            if (!dStr.Value.ToString().Equals(""))
                                m_HtFile.Remove(dStr.Value.ToString());
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "个人断线处理：关文件传输出错：　" + ex.Message.ToString(), "userinfo.log");
                }
                try
                {
                    // Collapses the transfer area only if no rows are left, so other contacts'
                    // transfers keep it open.
                    if (m_HtFileInfo != null)
                        if (m_HtFileInfo.Count <= 0)
                        {
                            CloseTransferFile();
                            m_IsInTrsFile = false;
                        }
                }
                catch (Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "个人断线处理：关文件、视频窗口出错：　" + ex.Message.ToString(), "userinfo.log");
                }
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "还原语音、视频、传文件窗口出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 群发消息
        /// </summary>
        /// <param name="mType"></param>
        /// <param name="tn"></param>
        public void MultiSendMsg(SydeTix.Frm_multiInfo.MultipleType mType,TreeNode tn)
        {
            // When the flag is already set, the user gets a message instead of a second window.
            if (!m_IsOpGroupWindow)
            {
                SydeTix.Frm_multiInfo frm_group = new SydeTix.Frm_multiInfo(mType, tn);
                frm_group.onCloseWindow += new EventHandler(frm_onCloseWindow);
                frm_group.Show();
                m_IsOpGroupWindow = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("您已经打开了一个群发窗口!");
            }
        }
        private void frm_onCloseWindow(object sender, EventArgs e)
        {
            m_IsOpGroupWindow = false;
        }
        #region 文件传输

        private delegate void DSendFile(agsXMPP.Jid jid, string nickname);
        /// <summary>
        /// 发送方，点击发送文件按钮事件 
        /// </summary>
        /// <param name="jid">发送文件的jid</param>
        /// <param name="nickname">接收者的昵称</param>
        public void StartFileTransfer(agsXMPP.Jid jid, string nickname,string filePath)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-posts the call with its captured arguments and returns, so everything
                    // below runs on the UI thread.
                    this.BeginInvoke(new MethodInvoker(delegate { StartFileTransfer(jid, nickname, filePath); }));
                    return;
                }
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，初始化，NorvoVik.UserInfo.UserInfo_HistoryRecord.StartFileTransfer(" + jid.ToString() + "," + nickname+","+filePath+ ")", "文件传输调试.log");
                // Both tables are created lazily. The receiving overload does the same, so either
                // direction can be the first to run.
                if (m_HtFile == null)
                {
                    m_HtFile = new System.Collections.Hashtable();
                }
                if (m_HtFileInfo == null)
                {
                    m_HtFileInfo = new System.Collections.Hashtable();
                }
                if (m_HtFile != null)
                {
                    m_TFile = new TransferFile(jid, nickname);
                    if (m_TFile != null)
                    {
                        // A new Guid is the sid. It keys m_HtFile here and, through
                        // ShowFileRecord, the matching row in m_HtFileInfo.
                        string sid = System.Guid.NewGuid().ToString();
                        m_TFile.Sid = sid;
                        m_TFile.FileJid = jid;
                        // The handlers are attached before ChooseFileToSend, so the peer's answer,
                        // completion and errors are caught from the first step of the offer.
                        m_TFile.On_InFileTransferRequestClick += new TransferFile.InFileTransferRequestClick(TFile_On_InFileTransferRequestClick);
                        m_TFile.On_TransferOver += new TransferFile.TransferOver(TFile_On_TransferOver);
                        m_TFile.OnTransferException += new TransferFile.TransferException(m_TFile_OnTransferException);
                        m_TFile.OnShowTransferFileInfo += new TransferFile.ShowTransferFileInfo(m_TFile_OnShowTransferFileInfo);
                        m_HtFile.Add(sid, m_TFile);

                        Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，给TransferFile赋值，文件ID：m_TFile.Sid=" + m_TFile.Sid + ",jid=" + m_TFile.FileJid, "文件传输调试.log");

                        // Either uses the given path or asks for one. On cancel or rejection,
                        // CloseTransfer removes the sid from m_HtFile again.
                        ChooseFileToSend(jid, nickname, m_TFile, filePath);
                        
                        m_IsInTrsFile = true;
                    }
                }
            }
            catch(Exception ex)
            {
                IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "初始化发送文件对象出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        void m_TFile_OnShowTransferFileInfo(string msg, string jid)
        {
            // Forwards TransferFile status text unchanged, and on the thread TransferFile raised
            // it on.
            if (showTransferInfoHandler != null)
            {
                showTransferInfoHandler.Invoke(msg,jid);
            }
        }
        /// <summary>
        /// 发送端选择文件
        /// </summary>
        /// <param name="id"></param>
        /// <param name="nName"></param>
        /// <param name="TFile"></param>
        /// <param name="fPath"></param>
        private void ChooseFileToSend(agsXMPP.Jid id, string nName, TransferFile TFile,string fPath)
        {
            try
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，选择要发送的文件，NorvoVik.UserInfo.UserInfo_HistoryRecord.ChooseFileToSend，jid=" + id.ToString() + "，fPath=" + fPath, "文件传输调试.log");
                // A non-empty fPath skips the dialog. Otherwise the dialog chooses the file.
                if (fPath!=null&&!fPath.Equals(""))
                {
                    PrepairSend(fPath,id,nName,TFile);
                }
                else
                {
                    if (openfdlg.ShowDialog() == DialogResult.OK)
                    {
                        if (!openfdlg.FileName.Equals(""))
                        {
                            PrepairSend(openfdlg.FileName,id,nName,TFile);
                        }
                    }
                    else
                    {
                        // Cancelling the dialog removes and disposes the TransferFile. No row
                        // exists yet at this point, so there is nothing else to close.
                        CloseTransfer(TFile.Sid, false);                    
                    }
                }
                
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，选择要发送的文件出错！！！错误信息：" + ex.Message.ToString(), "文件传输调试.log");
            }
        }
        /// <summary>
        /// 发送前的准备工作
        /// </summary>
        /// <param name="filePath"></param>
        private void PrepairSend(string filePath, agsXMPP.Jid id, string nName, TransferFile TFile)
        {
            Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，做准备发送的事前工作", "文件传输调试.log");
            // File attributes are read before the in-use check. A missing file throws here and is
            // logged by ChooseFileToSend.
            TFile.FilePath = filePath;
            TFile.FattrbFileAttributes = File.GetAttributes(TFile.FilePath);
            // A file that another handle holds exclusively is rejected, and its TransferFile is
            // closed without deleting anything.
            if (IsFileInUse(TFile))
            {
                MessageBox.Show("文件正在使用中，请选择另一个文件！", "系统提示");
                string fileid = TFile.Sid;
                CloseTransfer(fileid, false);
            }
            else
            {
                //判断是否临时文件、只读文件
                if (TFile.FattrbFileAttributes.ToString().Contains("ReadOnly"))
                {
                    File.SetAttributes(TFile.FilePath, FileAttributes.Normal);
                    TFile.FileIsReadOnly = true;
                    Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，判断文件为只读，修改属性为非只读", "文件传输调试.log");
                }

                // Name and size come from FileInfo. A zero-length file is rejected and its
                // transfer closed, the same way as an in-use file.
                FileInfo fInfo = new FileInfo(TFile.FilePath);
                TFile.FileName = fInfo.Name;
                TFile.FileSzie = fInfo.Length;

                //判断是否空文件

                if (TFile.FileSzie == 0.000000f)
                {
                    MessageBox.Show("文件大小为0，请重新选择！", "系统提示");
                    string fileid = TFile.Sid;
                    CloseTransfer(fileid, false);
                }
                else
                {
                    if (sendFileHandler != null)
                    {
                        // Subscribers hear about the offer before TFile.SendSiIq sends it.
                        sendFileHandler.Invoke(TFile.FileJid, TFile.FileNickName, TFile.FileName, TFile.FileSzie);
                    }
                    TFile.SendSiIq();
                    // The sender's row carries the full local path and isSender true, so
                    // FileInfo_On_FileOperation closes it fully on cancel.
                    ShowFileRecord(id, nName, TFile.FilePath, TFile.FileName, TFile.FileSzie, TFile.Sid, true, TFile);

                    ShowTransferFile();
                }
                
            }
        }

        private void TFile_On_InFileTransferRequestClick(agsXMPP.Jid jId, string nickName, string fileName, TransferFile.InOprationType oIndex, long fileSize, string fileid)
        {
            if (this.InvokeRequired)
            {
                // The peer's answer may arrive off the UI thread, so the handler re-posts itself
                // with all six arguments.
                this.BeginInvoke(new TransferFile.InFileTransferRequestClick(TFile_On_InFileTransferRequestClick), new object[] { jId, nickName, fileName, oIndex, fileSize, fileid });
            }
            else
            {
                if (oIndex == TransferFile.InOprationType.AcceptFile)
                {
                    if (fileTransferRequestHandler != null)
                    {
                        fileTransferRequestHandler.Invoke(jId, nickName, fileName,OprationType.AcceptFile,TransferType.SendFile);
                    }
                }
                else
                {
                    // On refusal the row is closed before subscribers are told. The TransferFile
                    // stays in m_HtFile.
                    CloseOneFile(fileid);
                    if (fileTransferRequestHandler != null)
                    {
                        fileTransferRequestHandler.Invoke(jId, nickName, fileName, OprationType.RefuseFile, TransferType.SendFile);
                    }
                }
            }
        }

        public void RequestHasReceiveTransferFileIQ(string sid)
        {
            // Looks up the sending-side transfer by sid, such as the Sid attribute of the receipt
            // built in StartFileTransfer(IQ). An unknown or already closed sid is ignored.
            if (m_HtFile != null && m_HtFile[sid] != null)
            {
                TransferFile tfile =  m_HtFile[sid] as TransferFile;
                if (tfile != null)
                {
                    tfile.ResponseTransferFileIQ();
                }
            }
        }
        /// <summary>
        /// 收到文件传输的请求后   初始化相关信息，并把数据显示出来
        /// </summary>
        /// <param name="receiveIQ"></param>
        private delegate void DReceiveFile(agsXMPP.protocol.client.IQ receiveIQ);
        public void StartFileTransfer(agsXMPP.protocol.client.IQ receiveIQ)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DReceiveFile(StartFileTransfer), new object[] { receiveIQ });
            }
            else
            {
                try
                {
                    Util.WriterLog("[" + System.DateTime.Now.ToString() + "]接收端，初始化", "文件传输调试.log");
                    if (m_HtFile == null)
                    {
                        m_HtFile = new System.Collections.Hashtable();
                    }
                    if (m_HtFileInfo == null)
                    {
                        m_HtFileInfo = new System.Collections.Hashtable();
                    }
                    agsXMPP.Jid jid = receiveIQ.From;
                    string nick = String.Empty;
                    // For users with '_', the nickname comes from Util.AgentAll under the
                    // CheckIsWebJid key. Otherwise it falls back to the part before '_'; for
                    // example "bob_7" with no entry becomes "bob". Other users show jid.User.
                    if (jid.User.Contains("_"))
                    {
                        if (Util.AgentAll[Util.CheckIsWebJid(jid.ToString())] != null)
                        {
                            AgentStatus ast = (AgentStatus)Util.AgentAll[Util.CheckIsWebJid(jid.ToString())];
                            nick = ast.NickName;
                        }
                        nick = !nick.Equals("") ? nick : jid.User.Substring(0, jid.User.IndexOf("_"));//替换为对方的昵称
                    }
                    else
                    {
                        nick = jid.User;
                    }
                    if (m_HtFile != null)
                    {
                        // The SI element's Id is the sid. A request without SI throws here and the
                        // exception is only logged.
                        SI si = receiveIQ.SelectSingleElement(typeof(SI)) as SI;
                        string sid = si.Id;
                        //发送回执到发送端，以便发送端开启线程开始发送数据
                        IQ iq = new IQ();
                        iq.GenerateId();
                        iq.To = jid;
                        iq.Type = IqType.set;
                        iq.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.CancelReceiveFileIQ.ToString());
                        iq.Attributes.Add("CancelType", "HasReceiveTransferFileIQ");
                        iq.Attributes.Add("Sid", sid);
                        IxdaVia.AgsConnection.CurrentAgsConnection.Send(iq);  

                        m_TFile = new TransferFile(jid, nick, receiveIQ);
                        if (m_TFile != null)
                        {
                            //判断是否有默认接收文件的路径配置文件
                            string fileName = System.IO.Path.GetFileName(m_TFile.FileName);
                            // Reads the default save folder. When none is configured, a
                            // ReceiveFile folder under the user's directory is created and written
                            // back as the new default.
                            string filePath = XmlUpdate.GetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "SaveFileDir", null, false);
                            if (filePath == null || filePath.Equals(""))
                            {
                                if (!Directory.Exists(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\ReceiveFile"))
                                    Directory.CreateDirectory(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\ReceiveFile");

                                XmlUpdate.SetXmlString(Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\PersonalConfig.Data", "SaveFileDir", null, Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\ReceiveFile", false);

                                filePath = Util.AppPath + AgsConnection.CurrentAgsConnection.UserName + "\\ReceiveFile\\" + fileName;
                            }
                            else
                            {
                                // Joins the configured folder and the bare file name; for example
                                // "D:\in" and "a.txt" give "D:\in\a.txt".
                                filePath = filePath + "\\" + fileName;
                            }
                            m_TFile.FileJid = jid;
                            m_TFile.FilePath = filePath;
                            // m_HtFile is keyed by si.Id, while ShowFileRecord keys the row by
                            // m_TFile.Sid. Lookups by fileid reach both only while these two
                            // values are the same.
                            m_HtFile.Add(sid, m_TFile);
                            m_TFile.On_TransferOver += new TransferFile.TransferOver(TFile_On_TransferOver);
                            m_TFile.OnTransferException += new TransferFile.TransferException(m_TFile_OnTransferException);
                            m_TFile.OnShowTransferFileInfo += new TransferFile.ShowTransferFileInfo(m_TFile_OnShowTransferFileInfo);
                            // The row is created with isSender false. Nothing is accepted yet: the
                            // user's Save, Accept or Refuse on the row drives
                            // FileInfo_On_FileOperation.
                            ShowFileRecord(jid, nick, filePath, m_TFile.FileName, m_TFile.FileSzie, m_TFile.Sid,false, m_TFile);
                            ShowTransferFile();
                            m_IsInTrsFile = true;
                            if (receiveFileHandler != null)
                            {
                                receiveFileHandler.Invoke(m_TFile.FileJid, m_TFile.FileNickName, m_TFile.FileName, m_TFile.FileSzie);
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    IxdaVia.Util.WriterLog(System.DateTime.Now.ToString() + "初始化接收文件对象出错：　" + ex.Message.ToString(), "userinfo.log");
                }
            }

        }

        #region 文件传输事件


        /// <summary>
        /// 接收方回复保存文件 使用默认文件夹存储
        /// </summary>
        /// <param name="fid"></param>
        private void SaveFile(string fid)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-posts itself and returns, so the dialogs and the accept call run on the
                    // UI thread.
                    this.BeginInvoke(new SetFileOver(SaveFile), new object[] { fid });
                    return;
                }
                //接收端接收文件
                string nick = "您";

                // Both the transfer and its row must still exist. If either was already closed,
                // the click is only logged.
                TransferFile tFile = m_HtFile[fid] as TransferFile;

                TransmitFileInfoUI fInfo = m_HtFileInfo[fid] as TransmitFileInfoUI;
                if (tFile != null && fInfo!=null)
                {
                    #region
                    // Takes the folder part of the saved path; for example "C:\x\y\a.txt" gives
                    // "C:\x\y". A path without a backslash throws here and is only logged.
                    string fPath = tFile.FilePath.Substring(0, tFile.FilePath.LastIndexOf("\\"));

                    if (!System.IO.Directory.Exists(fPath))
                    {
                        MessageBox.Show("默认保存的路径不存在,请选择要保存的路径,您可以通过\n“选项”—>“系统设置”->“其它设置”来修改文件保存的默认路径！");
                        // A missing default folder falls back to the save dialog in AcceptFile.
                        AcceptFile(fid);
                        return;
                    }

                    if (System.IO.File.Exists(tFile.FilePath))
                    {
                        if (MessageBox.Show("您默认保存的目录下已存在该文件，确认替换该文件吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            try
                            {
                                // The empty using block only probes the file. FileShare.None with
                                // ReadWrite fails if the file is read-only or open elsewhere, and
                                // in that case the transfer is left waiting.
                                using (System.IO.File.Open(tFile.FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                                {
                                }
                            }
                            catch
                            {
                                MessageBox.Show("该文件为只读或已被打开，无法替换！", "提示");
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    
                    // The row is updated before the transfer starts accepting. Since the method
                    // already runs on the UI thread, the else branch below is the one taken.
                    fInfo.SetAcceptFileOK();
                   
                    if (this.InvokeRequired)
                    {
                        BeginInvoke(new DAcceptFile(tFile.AcceptFile),null);
                    }
                    else
                    {
                        tFile.AcceptFile();
                    }
                    if (fileTransferRequestHandler != null)
                    {
                        // Reports the acceptance with the fixed nickname "您" and RevertFile.
                        fileTransferRequestHandler.Invoke(tFile.FileJid, nick, tFile.FileName, OprationType.AcceptFile, TransferType.RevertFile);
                    }
                    #endregion
                }
                else
                {
                    Util.WriterLog(System.DateTime.Now.ToString() + "接收方回复同意保存文件，但找不到传输或文件信息显示窗口", "userinfo.log");
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "接收方回复同意保存文件，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 接收方回复接收文件  自定义路径存储
        /// </summary>
        /// <param name="fid"></param>
        private void AcceptFile(string fid)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SetFileOver(AcceptFile), new object[] { fid });
                    return;
                }
                //接收端接收文件
                string nick = "您";

                TransferFile tFile = m_HtFile[fid] as TransferFile;

                TransmitFileInfoUI fInfo = m_HtFileInfo[fid] as TransmitFileInfoUI;
                if (tFile != null && fInfo != null)
                {
                    #region
                    // The dialog is prefilled with the offered name. The chosen path must pass the
                    // same replaceability probe as in SaveFile.
                    savefdlg.Filter = "所有文件|*.*";
                    savefdlg.AddExtension = true;
                    savefdlg.FileName = tFile.FileName;

                    if (savefdlg.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = savefdlg.FileName;
                        if (System.IO.File.Exists(filePath))
                        {
                            try
                            {
                                using (System.IO.File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                                {
                                }
                            }
                            catch
                            {
                                MessageBox.Show("该文件为只读或已被打开，无法替换！文件名：" + filePath, "提示");
                                return;
                            }
                        }

                        // Both the TransferFile and the row get the new path and name, so a later
                        // CloseTransfer deletes or finalises the right file.
                        tFile.FilePath = filePath;
                        tFile.FileName = System.IO.Path.GetFileName(filePath);
                        fInfo.FilePath = filePath;
                        fInfo.FileName = tFile.FileName;
                        fInfo.ResetFileName();
                        fInfo.SetAcceptFileOK();
                    }
                    else
                    {
                        // Cancelling the dialog leaves the transfer pending, so the user can still
                        // pick Save or Accept again.
                        return;
                    }

                    if (this.InvokeRequired)
                    {
                        BeginInvoke(new DAcceptFile(tFile.AcceptFile), null);
                    }
                    else
                    {
                        tFile.AcceptFile();
                    }
                    if (fileTransferRequestHandler != null)
                    {
                        fileTransferRequestHandler.Invoke(tFile.FileJid, nick, tFile.FileName, OprationType.AcceptFile, TransferType.RevertFile);
                    }
                    #endregion
                }
                else
                {
                    Util.WriterLog(System.DateTime.Now.ToString() + "接收方回复同意接收文件，但找不到传输或文件信息显示窗口", "userinfo.log");
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "接收方回复同意接收文件，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 接收方拒绝接收文件
        /// </summary>
        /// <param name="fid"></param>
        private void RefuseFile(string fid)
        {
            try
            {
                // There is no marshalling at the top; the RefuseFile call is posted only when off
                // the UI thread. An unknown fid does nothing. The caller closes the row
                // afterwards.
                TransferFile tFile = m_HtFile[fid] as TransferFile;
                string nick = "您";
                if (tFile != null)
                {
                    if (this.InvokeRequired)
                    {
                        BeginInvoke(new DAcceptFile(tFile.RefuseFile), null);
                    }
                    else
                    {
                        tFile.RefuseFile();
                    }
                    if (fileTransferRequestHandler != null)
                    {
                        fileTransferRequestHandler.Invoke(tFile.FileJid, nick, tFile.FileName, OprationType.RefuseFile, TransferType.RevertFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "接收方回复拒绝接收文件，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        #endregion

        private void ShowFileRecord(agsXMPP.Jid id, string nickName, string fpath, string fName, long fSize, string fID, bool isSender, TransferFile tf)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DShowFileRecord(ShowFileRecord), new object[] { id, nickName, fpath, fName, fSize, fID, isSender, tf });
                    return;
                }

                // Expands the other-info group so the new row is visible.
                if (!this.nbgOtherInfo.Expanded) this.nbgOtherInfo.Expanded = true;
                // Does nothing while m_HtFileInfo is null. Both StartFileTransfer overloads create
                // the table before calling this method.
                if (m_HtFileInfo != null)
                {
                    m_FileInfo = new TransmitFileInfoUI(tf);
                    if (m_FileInfo != null)
                    {
                        m_FileInfo.On_FileOperation += new TransmitFileInfoUI.FileOperation(FileInfo_On_FileOperation);
                       
                        m_FileInfo.IsSender = isSender;
                        m_FileInfo.FileName = fName;
                        m_FileInfo.FileSzie = fSize;
                        m_FileInfo.Sid = fID;
                        m_FileInfo.FileJid = id;
                        m_FileInfo.FileNickName = nickName;
                        if (fpath!=null && !fpath.Equals(""))
                        {
                            m_FileInfo.FilePath = fpath;
                        }
                        m_FileInfo.ShowFileUI();
                        // Registers the row under fID. A duplicate sid makes Add throw; the
                        // exception is logged and the row is not docked.
                        m_HtFileInfo.Add(fID, m_FileInfo);
                        // Every row is docked to the top of ScrolCtl, so rows stack and ScrolCtl
                        // scrolls when they overflow.
                        m_FileInfo.Parent = this.ScrolCtl;
                        m_FileInfo.Dock = DockStyle.Top;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString()+ "初始化文件的信息时出错：　" + ex.Message.ToString(), "userinfo.log");
            }

        }
        /// <summary>
        /// 文件传输过程中出现异常情况
        /// </summary>
        /// <param name="fileID">文件ID</param>
        /// <param name="tranType">发送／接收方</param>
        /// <param name="exceptType">异常情况类型</param>
        private void m_TFile_OnTransferException(string fileID, TransferFile.TransferType tranType, TransferFile.ExceptionType exceptType)
        {
            // An empty fileID is ignored.
            if (!fileID.Equals(""))
            {
                // Subscribers are told first. InformExceptionCancel looks the transfer up in
                // m_HtFile, and CloseTransfer below removes it. Any re-posted calls keep this same
                // order.
                InformExceptionCancel(fileID,true);
                //发送端
                if (tranType == TransferFile.TransferType.SendFile)
                {
                    // The sender keeps its file. The receiver deletes its partial copy. In both
                    // cases the row stays, showing the failure text.
                    CloseTransfer(fileID, false);
                    if (exceptType == TransferFile.ExceptionType.TransferHost)
                        CancelOneFile(fileID, "与接收方试图建立连接失败");
                    else
                        CancelOneFile(fileID, "在发送数据过程中遇到异常情况，文件发送失败");
                }
                //接收端
                else
                {
                    CloseTransfer(fileID, true);
                    if (exceptType == TransferFile.ExceptionType.TransferHost)
                        CancelOneFile(fileID, "与发送方试图建立连接失败");
                    else
                        CancelOneFile(fileID, "文件传输遇到异常情况或被取消，文件接收失败");
                }
            }
        }
        private void FileInfo_On_FileOperation(string fileID, TransmitFileInfoUI.InOprationType opType, bool isSender)
        {
            try
            {
                switch (opType)
                {
                    //接收方同意保存通知发送方
                    case TransmitFileInfoUI.InOprationType.SaveFile:
                        // SaveFile uses the default folder. AcceptFile asks where to save.
                        SaveFile(fileID); break;
                    //接收方同意接收通知发送方
                    case TransmitFileInfoUI.InOprationType.AcceptFile:
                        AcceptFile(fileID); break;
                    //接收方拒绝接收通知发送方
                    case TransmitFileInfoUI.InOprationType.RefuseFile:
                        // Refusal tells the peer and subscribers first, then removes the row.
                        RefuseFile(fileID); 
                        CloseOneFile(fileID); break;
                    //取消文件传输
                    case TransmitFileInfoUI.InOprationType.CancelFile:
                        // true here marks a cancel made by the local user. CancelTransferFile
                        // passes false for a cancel reported from outside. It must run while the
                        // transfer is still in m_HtFile.
                        InformCancel(fileID,true); //发放的通知信号
                        // The sender's row is removed entirely. The receiver's partial file is
                        // deleted and its row stays, showing the cancelled state.
                        if (isSender)
                        {
                            CloseTransfer(fileID, false);
                            CloseOneFile(fileID);
                        }
                        else
                        {
                            CloseTransfer(fileID, true);
                            CancelOneFile(fileID);
                        }
                        break;
                    //关闭文件显示窗口
                    case TransmitFileInfoUI.InOprationType.CloseFile:
                        CloseOneFile(fileID);
                        break;
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "处理文件信息窗口的操作事件出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 通知文件发送成功，关闭该文件传输进程
        /// </summary>
        /// <param name="fid">文件ID</param>
        /// <param name="tindex">发送／接收方</param>
        private delegate void DelegateOnTransferOver(agsXMPP.Jid jId, string nickName, string fileid, long fileSize, string filePath, string fileName, TransferFile.TransferType tindex);
        private void TFile_On_TransferOver(agsXMPP.Jid jId, string nickName, string fileid, long fileSize, string filePath, string fileName, TransferFile.TransferType tindex)
        {
            if (this.InvokeRequired)
            {
                // Completion can arrive off the UI thread, so the handler re-posts itself with all
                // seven arguments.
                this.BeginInvoke(new DelegateOnTransferOver(TFile_On_TransferOver), new object[] { jId, nickName, fileid, fileSize, filePath, fileName, tindex });
            }
            else
            {
                // false keeps the finished file on both sides. Only the sender's row closes here;
                // the receiver's row stays until the user closes it.
                CloseTransfer(fileid, false);
                if (tindex == TransferFile.TransferType.SendFile)
                {
                    CloseOneFile(fileid);
                }
                // Subscribers get the same completion data, with isCancel false and the direction
                // mapped onto this control's TransferType.
                if (fileTransferOverHandler != null)
                {
                    if (tindex == TransferFile.TransferType.SendFile)
                    {
                        fileTransferOverHandler.Invoke(jId, nickName, fileid, fileSize, filePath, fileName, false, OprationType.FileTransferOver, TransferType.SendFile);
                    }
                    else
                    {
                        fileTransferOverHandler.Invoke(jId, nickName, fileid, fileSize, filePath, fileName, false, OprationType.FileTransferOver, TransferType.RevertFile);
                    }

                     
                }
            }
        }
        /// <summary>
        /// 取消文件传输，窗口显示提示信息，不关闭该文件传输
        /// </summary>
        /// <param name="fileid"></param>
        public void CancelTransferFile(string fileid)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SetFileOver(CancelTransferFile), new object[] { fileid });
                    return;
                }
                // false marks a cancel reported from outside, as opposed to the true that local
                // cancels pass. Subscribers are told before CloseTransfer removes the transfer.
                InformCancel(fileid,false);//通知主程序取消文件传输的信号
                TransmitFileInfoUI fInfo = (TransmitFileInfoUI)m_HtFileInfo[fileid];
                // Cleanup follows the row's direction: the sender's row closes, the receiver's
                // partial file is deleted and its row shows the cancelled state.
                if (fInfo != null)
                {
                    if (fInfo.IsSender)
                    {
                        CloseTransfer(fileid, false);
                        CloseOneFile(fileid);
                    }
                    else
                    {
                        CloseTransfer(fileid, true);
                        CancelOneFile(fileid);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "收到取消文件传输的通知，从显示列表里删除此文件时，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 异常情况，取消文件传输，窗口显示提示信息，不关闭该文件传输
        /// </summary>
        /// <param name="fileid"></param>
        public void ExceptionCancelTransferFile(string fileid)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SetFileOver(ExceptionCancelTransferFile), new object[] { fileid });
                    return;
                }
                // Same as CancelTransferFile, but with ExceptionCancel. Both sides keep their row,
                // showing the failure text.
                InformExceptionCancel(fileid,false);//通知主程序取消文件传输的信号
                TransmitFileInfoUI fInfo = (TransmitFileInfoUI)m_HtFileInfo[fileid];
                if (fInfo != null)
                {
                    if (fInfo.IsSender)
                    {
                        CloseTransfer(fileid, false);
                    }
                    else
                    {
                        CloseTransfer(fileid, true);
                    }
                    CancelOneFile(fileid, "因异常情况，对方取消了文件的传输");
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "收到取消文件传输的通知，从显示列表里删除此文件时，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 关闭一个文件的窗口
        /// </summary>
        /// <param name="fid"></param>
        private void CloseOneFile(string fid)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SetFileOver(CloseOneFile), new object[] { fid });
                    return;
                }
                // Removes and disposes only the row; m_HtFile is not touched. Closing the last row
                // collapses the transfer area.
                TransmitFileInfoUI fInfo = (TransmitFileInfoUI)m_HtFileInfo[fid];
                if (fInfo != null)
                {
                    fInfo.Visible = false;
                    m_HtFileInfo.Remove(fid);
                    fInfo.Dispose();
                    if (m_HtFileInfo.Count <= 0)
                    {
                        CloseTransferFile();
                        m_IsInTrsFile = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "关闭一个文件对应的窗口，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 关闭一个文件的窗口
        /// </summary>
        /// <param name="fid"></param>
        private void CancelOneFile(string fid)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SetFileOver(CancelOneFile), new object[] { fid });
                    return;
                }
                // The row switches to its cancelled state and stays until the user closes it.
                TransmitFileInfoUI fInfo = (TransmitFileInfoUI)m_HtFileInfo[fid];
                if (fInfo != null)
                {
                    fInfo.CancelFile();
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "关闭一个文件对应的窗口，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 关闭一个文件的窗口
        /// </summary>
        /// <param name="fid"></param>
        private void CancelOneFile(string fid,string info)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SetFileException(CancelOneFile), new object[] { fid,info });
                    return;
                }
                // Like the one-argument overload, but shows the given failure text on the row.
                TransmitFileInfoUI fInfo = (TransmitFileInfoUI)m_HtFileInfo[fid];
                if (fInfo != null)
                {
                    fInfo.CancelFile(info);
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "关闭一个文件对应的窗口，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 通知外部，取消文件传输(发送取消信号，如果带文件发送IQ一起发送，会导致一些接受问题--001)
        /// </summary>
        /// <param name="fid"></param>
        private void InformCancel(string fid, bool isCancel)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DInformCancel(InformCancel), new object[] { fid,isCancel });
                    return;
                }
                // Must run while the transfer is still in m_HtFile. After CloseTransfer the lookup
                // returns null and no event is raised.
                TransferFile tFile = (TransferFile)m_HtFile[fid];
                if (tFile != null)
                {
                    //发送取消文件传输的信号
                    if (fileTransferOverHandler != null)
                    {
                        // Direction comes from tFile.IsSender. filePath is always empty in this
                        // notification.
                        if (tFile.IsSender)
                        {
                            fileTransferOverHandler.Invoke(tFile.FileJid, tFile.FileNickName, tFile.Sid, tFile.FileSzie, "", tFile.FileName, isCancel, OprationType.CancelFileTransfer, TransferType.SendFile);
                        }
                        else
                        {
                            fileTransferOverHandler.Invoke(tFile.FileJid, tFile.FileNickName, tFile.Sid, tFile.FileSzie, "", tFile.FileName, isCancel, OprationType.CancelFileTransfer, TransferType.RevertFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "收到取消文件传输的通知，通知主程序时，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 异常情况通知外部，取消文件传输(发送取消信号，如果带文件发送IQ一起发送，会导致一些接受问题--001)
        /// </summary>
        /// <param name="fid"></param>
        private void InformExceptionCancel(string fid, bool isCancel)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DInformCancel(InformExceptionCancel), new object[] { fid, isCancel });
                    return;
                }
                // Same lookup rule as InformCancel; the only difference is that ExceptionCancel is
                // reported.
                TransferFile tFile = (TransferFile)m_HtFile[fid];
                if (tFile != null)
                {
                    //发送取消文件传输的信号
                    if (fileTransferOverHandler != null)
                    {
                        if (tFile.IsSender)
                        {
                            fileTransferOverHandler.Invoke(tFile.FileJid, tFile.FileNickName, tFile.Sid, tFile.FileSzie, "", tFile.FileName, isCancel, OprationType.ExceptionCancel, TransferType.SendFile);
                        }
                        else
                        {
                            fileTransferOverHandler.Invoke(tFile.FileJid, tFile.FileNickName, tFile.Sid, tFile.FileSzie, "", tFile.FileName, isCancel, OprationType.ExceptionCancel, TransferType.RevertFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "收到取消文件传输的通知，通知主程序时，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        private void CloseTransfer(string fileid, bool iifDeleteFile)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SetFileStransferOver(CloseTransfer), new object[] { fileid, iifDeleteFile });
                    return;
                }
                // An unknown fileid does nothing, so repeated closes are harmless.
                TransferFile tFile = (TransferFile)m_HtFile[fileid];
                if (tFile != null)
                {
                    // The path is captured before Dispose so that the partial file can still be
                    // deleted afterwards.
                    string filePath = tFile.FilePath;
                    m_HtFile.Remove(fileid);
                    if (!iifDeleteFile)
                    {
                        // SetAttributes runs only when the file is kept. On the sending side it
                        // pairs with the FileIsReadOnly flag set in PrepairSend.
                        tFile.SetAttributes();
                    }
                    tFile.Dispose();

                    //如果是发送取消信号，并且还没开始发送，则接收删除从发送方传来的空文件，另外如果发送由于连接异常而失败了,那么接收的文件也要删除
                    if (iifDeleteFile)
                    {
                        if (File.Exists(filePath))
                            File.Delete(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "收到取消文件传输的通知，取消对应的传输对象，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        private delegate void DRefusetFile(int hd);
        /// <summary>
        /// Posts tFile.AcceptFile and tFile.RefuseFile onto the UI thread when SaveFile, AcceptFile
        /// or RefuseFile run elsewhere.
        /// </summary>
        private delegate void DAcceptFile();
        private delegate void DCancelFile(agsXMPP.Jid toid, string fileStyle, string fileName, long fileLength, string sid);
        private delegate void DShowColumn(bool issender);
        private delegate void DSliptPage(bool isSplitPage, int recordCount, int pageSize);



        private bool IsFileInUse(TransferFile TFile)
        {
            bool isInUse = false;
            FileStream fs = null;
            try
            {
                // Read access with FileShare.None fails with an IOException whenever any other
                // handle is open. Other exceptions, such as access denied, are not caught here and
                // reach ChooseFileToSend's catch.
                fs = new FileStream(TFile.FilePath,FileMode.Open,FileAccess.Read,FileShare.None);
                fs.Close();
                fs.Dispose();//如果这里不释放，导致文件继续被锁定，传送后把文件删除就会导致异常！
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，判断文件是否在使用，检测文件：" + TFile.FilePath + "，isInUse=" + isInUse, "文件传输调试.log");
            }
            catch (IOException ex)
            {
                isInUse = true;
                Util.WriterLog(System.DateTime.Now.ToString() + "检测出文件：" + TFile.FilePath + "　正被使用，" + ex.Message.ToString(), "userinfo.log");
                Util.WriterLog("[" + System.DateTime.Now.ToString() + "]发送端，判断文件是否在使用，检测文件：" + TFile.FilePath + "，isInUse=" + isInUse +"，出错信息："+ex.Message, "文件传输调试.log");
            }
            return isInUse;
        }
        #endregion

        #region 语音视频
        /// <summary>
        /// 显示语音视频控件
        /// </summary>
        private void ShowAV()
        {
            // Makes room for the video by collapsing the knowledge group and switching back to the
            // user tab (index 0).
            nbgKnowledge.Expanded = false;
            if (tcUserInfo.SelectedTabPageIndex == 1)
            {
                tcUserInfo.SelectedTabPageIndex = 0;
            }

            this.exWBVideo.DocumentText = "";
            this.exWBVideo.Visible = true;
            // The video lives in spCCMain.Panel2, so both panels must be visible. For example, if
            // Panel2 is 200 high while the video (140) plus the buttons (75) need 215, the
            // splitter moves up 15.
            if (spCCMain.PanelVisibility != SplitPanelVisibility.Both)
                spCCMain.PanelVisibility = SplitPanelVisibility.Both;
            // The page and the request's question and buttons fit below the user's details.
            if (spCCMain.Panel2.Height < exWBVideo.Height + pnlVAbutton.Height)
                spCCMain.SplitterPosition -= exWBVideo.Height + pnlVAbutton.Height - spCCMain.Panel2.Height;

            // With file rows open, both halves of spCCAV_F are shown and the video with its
            // buttons gets 215 pixels. Otherwise only the video half is shown.
            if (m_IsInTrsFile)
            {
                spCCAV_F.PanelVisibility = SplitPanelVisibility.Both;
                spCCAV_F.SplitterPosition = exWBVideo.Height + pnlVAbutton.Height;
            }
            else this.spCCAV_F.PanelVisibility = SplitPanelVisibility.Panel1;
            
        }
        /// <summary>
        /// 开始语音视频
        /// </summary>
        private void StartVA()
        {
            try
            {
                // An empty URL leaves the panels as they are and the timer stopped.
                if (!m_AVUrl.Equals(""))
                {

                    this.pnlVAtime.Visible = true;

                    this.exWBVideo.Visible = true;
                    this.exWBVideo.DocumentText = "";
                    // false keeps navigation inside exWBVideo.
                    this.exWBVideo.Navigate(m_AVUrl, false);//直接用参数大小打开页面
                    m_avTimeStart = DateTime.Now;
                    // tmrVA ticks every 1000 ms, so the clock refreshes about once a second.
                    this.tmrVA.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "打开语音视频ＲＵＬ出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
       
        private delegate void DShowTransfer();
        /// <summary>
        /// 显示传输文件控件
        /// </summary>
        private void ShowTransferFile()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DShowTransfer(ShowTransferFile));
            }
            else
            {
                // Mirrors ShowAV for the transfer list: it collapses the knowledge group and
                // switches to the user tab.
                if (this.nbgKnowledge.Expanded)
                    this.nbgKnowledge.Expanded = false;
                
                if (this.tcUserInfo.SelectedTabPageIndex == 1)
                    this.tcUserInfo.SelectedTabPageIndex = 0;               
                
                if (spCCMain.PanelVisibility != SplitPanelVisibility.Both)
                    spCCMain.PanelVisibility = SplitPanelVisibility.Both;
                
                // During a call the splitter leaves the video plus the time bar (140 + 31 = 171)
                // above the transfer list. Otherwise only the list is shown.
                if (m_IsInVA)
                {
                    spCCAV_F.PanelVisibility = SplitPanelVisibility.Both;
                    spCCAV_F.SplitterPosition = exWBVideo.Height + pnlVAtime.Height;
                }
                else
                    this.spCCAV_F.PanelVisibility = SplitPanelVisibility.Panel2;
            }
        }

        private void CloseTransferFile()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DShowTransfer(CloseTransferFile), null);
            }
            else
            {
                // During a call only the transfer half is hidden. Otherwise the whole lower area
                // collapses to the details panel.
                if (m_IsInVA)
                    this.spCCAV_F.PanelVisibility = SplitPanelVisibility.Panel1;
                else
                    this.spCCMain.PanelVisibility = SplitPanelVisibility.Panel1;
            }
        }
        #endregion

        /// <summary>
        /// 初始化工作
        /// </summary>
        /// <returns></returns>
        public void InitBulletin()
        {
            // Re-expands the bulletin group and restores its 170-pixel height only if bulletins
            // have already loaded.
            if (hasBulletin)
            {
                this.nbgCompanyBulletin.Expanded = true;
                this.splitContainerCtrl.SplitterPosition = 170;
            }
        }
        private void nbgcKnowledge_SizeChanged(object sender, EventArgs e)
        {
            // The bulletin container gets 120 pixels when its group is expanded and 0 when
            // collapsed. The knowledge container takes the rest minus 50 for the group headers;
            // for example 252 − 120 − 50 = 82.
            if (nbgCompanyBulletin.Expanded)
            {
                this.nbgccontainBulletin.Height = 120;
            }
            else
            {

                this.nbgccontainBulletin.Height = 0;
                this.nbgccontainKnowledge.Height = this.nbgcKnowledge.Height - 50;
            }
            this.nbgccontainKnowledge.Height = this.nbgcKnowledge.Height - this.nbgccontainBulletin.Height - 50;
        }

        private void nbgcOtherInfo_SizeChanged(object sender, EventArgs e)
        {
            // Leaves 25 pixels for the single group header; for example a 463-pixel nav bar gives
            // a 438-pixel container.
            nbgccontainOtherInfo.Height = nbgcOtherInfo.Height - 25;
        }

        private void nbgccontainBulletin_VisibleChanged(object sender, EventArgs e)
        {

            // Expanding or collapsing a group toggles its container's visibility, and this handler
            // then moves the splitter. At a height of 721 the results are: both groups expanded
            // 170 + 360 = 530, knowledge only 50 + 360 = 410, bulletin only 170, neither 50
            // (Panel1.MinSize).
            if (!nbgKnowledge.Expanded)//如果只展开公告
            {
                if (nbgCompanyBulletin.Expanded)//又展开公告又展开其它信息
                {
                    splitContainerCtrl.SplitterPosition = 170;
                }
                else//又关闭公告又关闭其它信息
                {
                    splitContainerCtrl.SplitterPosition = this.splitContainerCtrl.Panel1.MinSize;
                }
            }
            else
            {
                if (nbgCompanyBulletin.Expanded)//又展开公告又展开其它信息
                {
                    splitContainerCtrl.SplitterPosition = 170 + this.splitContainerCtrl.Height / 2;
                }
                else//又关闭公告又关闭其它信息
                {
                    splitContainerCtrl.SplitterPosition = this.splitContainerCtrl.Panel1.MinSize + this.splitContainerCtrl.Height / 2;
                }
            }
        }

        private void nbgccontainKnowledge_VisibleChanged(object sender, EventArgs e)
        {
            // Same four cases as the bulletin handler, so the layout is the same whichever group
            // was toggled.
            if (!this.nbgKnowledge.Expanded)//如果只展开公告
            {
                if (nbgCompanyBulletin.Expanded)//又展开公告又展开其它信息
                {
                    splitContainerCtrl.SplitterPosition = 170;
                }
                else//又关闭公告又关闭其它信息
                {
                    splitContainerCtrl.SplitterPosition = this.splitContainerCtrl.Panel1.MinSize;
                }
            }
            else
            {
                if (nbgCompanyBulletin.Expanded)//又展开公告又展开其它信息
                {
                    splitContainerCtrl.SplitterPosition = 170 + this.splitContainerCtrl.Height / 2;
                }
                else//又关闭公告又关闭其它信息
                {
                    splitContainerCtrl.SplitterPosition = this.splitContainerCtrl.Panel1.MinSize + this.splitContainerCtrl.Height / 2;
                }
            }
        }

        private void nbgccontainOtherInfo_VisibleChanged(object sender, EventArgs e)
        {
            // Collapsing the other-info group gives nearly all the height to the top area; for
            // example 721 − 50 = 671.
            if (!nbgOtherInfo.Expanded)
            {
                splitContainerCtrl.SplitterPosition = this.splitContainerCtrl.Height - this.splitContainerCtrl.Panel1.MinSize;
            }
            else
            {
                // When other-info is expanded, an expanded knowledge group gets half the height.
                // If only bulletins are expanded, the splitter stays where it is.
                if (!nbgKnowledge.Expanded)
                {
                    if (!nbgCompanyBulletin.Expanded)
                        splitContainerCtrl.SplitterPosition = this.splitContainerCtrl.Panel1.MinSize;
                }
                else
                {

                    splitContainerCtrl.SplitterPosition = this.splitContainerCtrl.Height / 2;
                }
            }
        }
        private void wbKnowlege_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks every key as an input key, so keys such as the arrow keys reach the browser
            // instead of moving focus.
            e.IsInputKey = true;
        }
        private void wbbHistory_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same as for the knowledge browser.
            e.IsInputKey = true;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // The requester is told first, then the buttons are hidden and the page starts.
                if (vaRequestHandler != null)
                {
                    vaRequestHandler.Invoke(RequestType.AcceptVA, this.m_AVJid, this.m_AVNick);
                }
                pnlVAbutton.Visible = false;
                StartVA();
                // When the transfer list is also shown, the splitter becomes the container height
                // minus video and time bar; for example 400 − 140 − 31 = 229.
                if (spCCAV_F.PanelVisibility == SplitPanelVisibility.Both)
                    this.spCCAV_F.SplitterPosition = this.spCCAV_F.Height - this.exWBVideo.Height - this.pnlVAtime.Height;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "回应语音视频，同意出错：　" + ex.Message.ToString(), "userinfo.log");
            }

        }

        private void btnRefuse_Click(object sender, EventArgs e)
        {
            try
            {
                // Tells the requester, then tears down the session the same way a stop does.
                if (vaRequestHandler != null)
                {
                    vaRequestHandler.Invoke(RequestType.RefuseVA, this.m_AVJid, this.m_AVNick);
                }
                pnlVAbutton.Visible = false;
                StopVideo_Audio();
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "回应语音视频，拒绝出错：　" + ex.Message.ToString(), "userinfo.log");
            }

        }

        private void btnStopVA_Click(object sender, EventArgs e)
        {
            try
            {
                // The stop is reported while m_AVJid and m_AVNick are still set, because
                // StopVideo_Audio clears them.
                if (avStopHandler != null)
                {
                    avStopHandler.Invoke(this.m_AVJid, this.m_AVNick);
                }
                StopVideo_Audio();
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "回应语音视频，停止出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }

        private void tmrVA_Tick(object sender, EventArgs e)
        {
            try
            {
                // Adds the elapsed time to DateTime's zero value and prints it as HH:mm:ss; for
                // example 3725 seconds shows 01:02:05. The day part is not printed, so past 24
                // hours the hours start again from 00.
                TimeSpan ts = DateTime.Now - m_avTimeStart;

                DateTime dtNow = new DateTime();
                DateTime d = dtNow.Add(ts);
                this.lblAVTime.Text = d.ToString("HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
            }
            catch
            {
            }

        }

        private void 在浏览器中打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the current URL with true as OpenKBS's localOpen argument, which OpenKbs
            // never uses, and the rights check still applies.
            if (this.wbKnowlege.Url != null)
            {
                string uri = this.wbKnowlege.Url.ToString();
                OpenKBS(true, uri);
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Fills the clipboard with the selection to test it and then clears it, so opening the
            // menu empties the clipboard.
            string tex = GetKBStext();
            if (!tex.Equals(""))
                复制至输入框ToolStripMenuItem.Enabled = true;
            else
                复制至输入框ToolStripMenuItem.Enabled = false;
        }

#region 获取KBS内容
        private void wbbHistory_PreviewKeyDown_1(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && (e.KeyCode.ToString().Equals("C") || e.KeyCode.ToString().Equals("c")))
            {
                System.Windows.Forms.Clipboard.Clear();
                this.wbKnowlege.Document.ExecCommand("Copy", true, "");
            }
        }

        private void wbKnowlege_PreviewKeyDown_1(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+C runs the document's Copy command. Nothing happens while no document is
            // loaded.
            if (e.Control && (e.KeyCode.ToString().Equals("C") || e.KeyCode.ToString().Equals("c")))
                if (this.wbKnowlege.Document != null)
                    this.wbKnowlege.Document.ExecCommand("Copy", true, "");
        }

        private void 复制至输入框ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty selection raises nothing. Otherwise subscribers receive the selected text.
            string selectedText = GetKBStext();
            if (!selectedText.Equals(""))
            {
                if (this.kbsCopyTextHandler != null)
                    this.kbsCopyTextHandler(selectedText);
            }
        }

        private string GetKBStext()
        {
            if (this.wbKnowlege.Document != null)
            {
                //-- 解决复制知识库信息时，复制到其他软件中需要同时按两次Ctrl + V
                this.wbKnowlege.Document.ExecCommand("Copy", true, "");
                string data = System.Windows.Forms.Clipboard.GetText();
                System.Windows.Forms.Clipboard.Clear();

                // Callers always get a string, never null: "" when there is no document or no
                // text.
                if (data != null && data.Length > 0)
                    return data;
                else return "";
            }
            else return "";
        }
#endregion

#region kbs搜索

        private void OpenKBS(bool localOpen,string url)
        {
            // Permission is checked on every navigation. Without it, a notice replaces the page.
            if (SetRights())
            {
                // An empty URL becomes about:blank instead of being passed to Navigate.
                if (string.IsNullOrEmpty(url))
                    url = "about:blank";
                wbKnowlege.Navigate(url, localOpen);
            }
            else
            {
                wbKnowlege.DocumentText = "<font color=blue face=宋体 size=2>没有使用知识库权限，请联系管理员！</font>";
            }
        }
        /// <summary>
        /// 设置访问KBS的权限，管理员权限和座席是否授权访问权限
        /// </summary>
        private bool SetRights()
        {
            Agent agent = Util.MyUser;
            // The Manager role is always allowed. Every other agent needs a knowledge-base right,
            // fetched afresh for its own jid on each call.
            if (agent != null && agent.Role == Role.Manager)
            {
                return true;
            }
            
                RightsOperation rls = new RightsOperation();
                rls.GetRight(IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.ToString());
                #region 访问 知识库 的权限判断
                if (rls.HaveKnowledgeBase())
                {
                    return true;
                }
                #endregion

                return false;
        }

        #region 分页 
        private void SetPageCount()
        {
            // Adds items "1" to m_pageCount, so combo index i − 1 stands for page i; btnGo_Click
            // relies on this. A page count of 0 leaves the list empty.
            this.cmbPages.Properties.Items.Clear();
            for (int i = 1; i <= m_pageCount; i++)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem dci = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                dci.Description = i.ToString();
                dci.Value = i.ToString();
                this.cmbPages.Properties.Items.Add(dci);
            }
        }
#endregion
        #region 聊天历史记录
        public void GetRosters()
        {
            try
            {
                cmbPerson.Properties.Items.Clear();
                // Index 0 is always the service-record scope. bntSearch_Click appends the server
                // name to it before querying.
                DevExpress.XtraEditors.Controls.ImageComboBoxItem dci = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                dci.Description = "服务记录";
                dci.Value = "服务记录";
                cmbPerson.Properties.Items.Add(dci);
                Hashtable HtUsers = new Hashtable();
                IxdaVia.Faq800RosterManager rosterManager = new IxdaVia.Faq800RosterManager();
                // Roster entries count only if they have a non-empty name and their jid user is
                // not the server's name. An agent who is also in the roster therefore appears
                // twice.
                HtUsers = rosterManager.SynchGetRosterItems();
                if (HtUsers.Count > 0)
                {
                    string server = AgsConnection.CurrentAgsConnection.Server;
                    RosterItem item;
                    foreach (System.Collections.DictionaryEntry de in HtUsers)
                    {
                        // Looks up the roster item again by the key's string form. This gives
                        // de.Value when the keys are strings.
                        item = HtUsers[de.Key.ToString()] as RosterItem;
                        if (item != null)
                            if (item.Name != null)
                                if (!item.Name.Equals("") && !server.Equals(item.Jid.User))
                                {
                                    dci = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                                    dci.Description = item.Name;
                                    dci.Value = item.Jid.ToString();
                                    cmbPerson.Properties.Items.Add(dci);
                                }
                    }
                }

                //列出所有座席昵称
                Hashtable htAllAgents = new Hashtable();
                // Appends every agent that has a nickname, using the agent's full jid as the
                // value.
                htAllAgents = Util.AgentAll;
                if (htAllAgents.Count > 0)
                {
                    foreach (System.Collections.DictionaryEntry de in htAllAgents)
                    {
                        AgentStatus item2 = htAllAgents[de.Key.ToString()] as AgentStatus;
                        if (item2 != null)
                            if (item2.NickName != null)
                            {
                                dci = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                                dci.Description = item2.NickName;
                                dci.Value = item2.AgentJid.ToString();
                                cmbPerson.Properties.Items.Add(dci);
                            }
                    }
                }

                if (cmbPerson.Properties.Items.Count > 0) cmbPerson.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "列出所有座席、好友的昵称出错：　" + ex.Message.ToString(), "userinfo.log");
                // After a failure, the second item is selected if one was added before the error.
                if (cmbPerson.Properties.Items.Count > 1) cmbPerson.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// 查找当前登陆用户的昵称
        /// </summary>
        /// <param name="jid"></param>
        private void GetNickName(agsXMPP.Jid jid,string nickName)
        {
            try
            {
                if (jid != null)
                {
                    // For web-client jids only cmbPages is touched: index 0, with the call caught
                    // and logged if the list is empty. cmbPerson stays as it was.
                    if (DataHandler.DataAssembly.GetDataType(jid) == DataType.WebClient)
                    {
                        cmbPages.SelectedIndex = 0;
                        return;
                    }
                    string name = nickName;
                    // Without a nickname, the name is the part before the first '_'; for example
                    // "carol_9" becomes "carol". A user name that starts with '_', or has none, is
                    // kept whole.
                    if (name.Equals(""))
                    {
                        int indexOf = int.Parse(jid.User.IndexOf('_').ToString());
                        if (indexOf > 0)
                        {
                            name = jid.User.Substring(0, indexOf);
                        }
                        else
                        {
                            name = jid.User;
                        }
                    }
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem dci = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                    dci.Description = name;
                    dci.Value = jid.ToString();
                    // Adds the contact only if it is not already listed, then selects it in either
                    // case.
                    if (cmbPerson.Properties.Items.Count > 0)
                    {
                        if (!IIfexistItem(jid))
                        {
                            this.cmbPerson.Properties.Items.Add(dci);
                            SelectCmbItem(jid);
                        }
                        else
                            SelectCmbItem(jid);
                    }
                    else
                    {
                        this.cmbPerson.Properties.Items.Add(dci);
                        SelectCmbItem(jid);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "找当前登陆用户的昵称出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 是否存在jid
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        private bool IIfexistItem(agsXMPP.Jid jid)
        {
            for (int i = 0; i < cmbPerson.Properties.Items.Count; i++)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem dci = cmbPerson.Properties.Items[i] as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
                // Items match on the full jid string, resource included, so the same user with
                // another resource counts as a new item.
                if (dci.Value.ToString().Equals(jid.ToString()))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 根据jid锁定cmd的hide
        /// </summary>
        /// <param name="v"></param>
        private void SelectCmbItem(agsXMPP.Jid v)
        {
            for (int i = 0; i < cmbPerson.Properties.Items.Count; i++)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem dci = cmbPerson.Properties.Items[i] as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
                // Selects the first matching item. With no match, the current selection stays.
                if (dci.Value.ToString().Equals(v.ToString()))
                {
                    this.cmbPerson.SelectedIndex = i;
                    return;
                }
            }
        }

        private void txtKey_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder when focus arrives, so the user types into an empty box.
            if (this.txtKey.Text.Contains(DEFAULT_KEY_STR))
            {
                this.txtKey.Text = "";
                this.txtKey.ForeColor = Color.Black;
            }
        }
        private void txtKey_Leave(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace gets the placeholder back on leaving.
            if (this.txtKey.Text.Trim().Equals(""))
            {
                this.txtKey.ForeColor = Color.DarkGray;
                this.txtKey.Text = DEFAULT_KEY_STR;
            }
        }
        private void txtKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same search as the button, then moves focus to it.
            if (e.KeyChar == '\r')
            {
                bntSearch_Click(null, null);
                bntSearch.Focus();
            }
        }
        /// <summary>
        /// 列出用户名称的聊天内容
        /// </summary>
        private void bntSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses to search when there is neither a scope nor a real keyword. The
                // placeholder counts as no keyword.
                if ((this.cmbPerson.Text.Trim().Equals("") && this.txtKey.Text.Trim().Equals(""))
                    || (this.cmbPerson.Text.Trim().Equals("") && this.txtKey.Text.Trim().Equals(DEFAULT_KEY_STR)))
                {
                    MessageBox.Show("请选择范围对象或输入关键字进行搜索");
                    return;
                }

                DevExpress.XtraEditors.Controls.ImageComboBoxItem dci = (DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbPerson.SelectedItem;
                if (dci != null)
                {
                    // The scope is treated as changed only if the stored jid does not contain the
                    // newly selected, normalised value. For example, "服务记录@server" contains
                    // "服务记录", so picking the service-record item again keeps the current page.
                    if (!m_currSearchJid.Contains(Util.CheckIsWebJid(dci.Value.ToString())))
                    {
                        // On a scope change, values that pass this test are kept whole. The
                        // AgenttoQQ branch of ThreadSearchRecords reads both the Resource and the
                        // User of that jid. Other values are normalised.
                        m_currSearchJid = dci.Value.ToString().Contains("qq") ? dci.Value.ToString() : Util.CheckIsWebJid(dci.Value.ToString());
                        wbbHistory.DocumentText = string.Empty;
                        // Page 0 means "not counted yet": ThreadSearchRecords then counts the
                        // pages and jumps to the last one.
                        m_currPage = 0;
                        if (m_currSearchJid.Equals("服务记录"))
                        {
                            m_currSearchJid = m_currSearchJid + "@" + IxdaVia.AgsConnection.CurrentAgsConnection.Server;
                        }
                        m_currDataType = DataHandler.DataAssembly.GetDataType(new agsXMPP.Jid(m_currSearchJid));
                    }
                    // A new keyword also resets to page 0. An unchanged keyword keeps the page,
                    // which is how the paging buttons keep their position.
                    if (!this.txtKey.Text.Trim().Equals("") && !this.txtKey.Text.Trim().Equals(DEFAULT_KEY_STR) && !m_currSearchKey.Equals(this.txtKey.Text))
                    {
                        m_currSearchKey = this.txtKey.Text;
                        wbbHistory.DocumentText = string.Empty;
                        m_currPage = 0;
                    }
                    else if (this.txtKey.Text.Trim().Equals(DEFAULT_KEY_STR))
                    {
                        if (!string.IsNullOrEmpty(m_currSearchKey)) m_currPage = 0;
                        //列出用户的聊天内容
                        m_currSearchKey = string.Empty;
                        wbbHistory.DocumentText = string.Empty;
                    }
                }
                SearchRecords();
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "点击历史记录搜按钮，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 高级条件查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSuperSearch_Click(object sender, EventArgs e)
        {
            // Uses frm_AdvancedQuery's GetInstance accessor rather than building a new form here.
            frm_AdvancedQuery a = frm_AdvancedQuery.GetInstance(false);
            a.Show();
        }
        /// <summary>
        /// 开始查询
        /// </summary>
        private void SearchRecords()
        {
            // The waiting message appears first. The query then runs on a thread-pool thread,
            // which reads the search fields as they stand at that moment.
            wbbHistory.DocumentText = "<font color=blue face=宋体 size=2>正在查找中，请等候...</font>";
            ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadSearchRecords), null);
        }
        /// <summary>
        /// 查找聊天历史记录
        /// </summary>
        /// <param name="o"></param>
        private void ThreadSearchRecords(object o)
        {
            try
            {
                string strRecord = string.Empty;
                int totalCount = 0, pageSize = 0;
                // Every branch follows the same pattern. At page 0 a first call for page 1 fills
                // totalCount, and m_currPage jumps to that last page; the second call fetches the
                // text. For example, a reported count of 5 fetches page 5. pageSize is filled but
                // never read.
                switch (m_currDataType)
                {
                    case DataType.AgentToAgent:
                        if (m_currSearchKey != null && !m_currSearchKey.Equals(""))
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToAgent.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                    m_currSearchJid, m_currSearchKey, 1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToAgent.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                m_currSearchJid, m_currSearchKey, m_currPage, ref pageSize);
                        }
                        else
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToAgent.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                    m_currSearchJid, 1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToAgent.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                m_currSearchJid, m_currPage, ref pageSize);
                        }
                        break;

                    case DataType.AgenttoIM:
                        if (m_currSearchKey != null && !m_currSearchKey.Equals(""))
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToIm.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                    m_currSearchJid, m_currSearchKey, 1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToIm.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                m_currSearchJid, m_currSearchKey, m_currPage, ref pageSize);
                        }
                        else
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToIm.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                    m_currSearchJid, 1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToIm.GetChatContent(Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                m_currSearchJid, m_currPage, ref pageSize);
                        }
                        break;

                    case DataType.AgenttoQQ:
                        // Unlike the other cases, this case splits the scope jid into Resource and
                        // User for the handler.
                        agsXMPP.Jid jid = new agsXMPP.Jid(m_currSearchJid);
                        if (m_currSearchKey != null && !m_currSearchKey.Equals(""))
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToQQ.GetChatContent(jid.Resource, jid.User, Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                    m_currSearchKey, 1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToQQ.GetChatContent(jid.Resource, jid.User, Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                m_currSearchKey, m_currPage, ref pageSize);
                        }
                        else
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToQQ.GetChatContent(jid.Resource, jid.User, Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                      1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToQQ.GetChatContent(jid.Resource, jid.User, Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.MyJid.ToString()),
                                m_currPage, ref pageSize);
                        }
                        break;

                    // The web-client case is not filtered by the scope jid; only the keyword, if
                    // any, narrows it.
                    case DataType.WebClient:
                        if (m_currSearchKey != null && !m_currSearchKey.Equals(""))
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToWebClient.GetChatContent(m_currSearchKey,
                                    1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToWebClient.GetChatContent(m_currSearchKey,
                                m_currPage, ref pageSize);
                        }
                        else
                        {
                            if (m_currPage == 0)
                            {
                                DataHandler.DataAssembly.AgentToWebClient.GetChatContent(
                                    1, ref totalCount);
                                m_currPage = totalCount;
                            }
                            strRecord = DataHandler.DataAssembly.AgentToWebClient.GetChatContent(
                                m_currPage, ref pageSize);
                        }
                        break;
                }
                // Labels and browser are touched only through BeginInvoke, on the UI thread. The
                // lambda reads strRecord and totalCount as this thread left them.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        // Equal only after a fresh count, because paging leaves totalCount at 0
                        // while m_currPage is non-zero. For example, after counting 5 the labels
                        // read 5/5 and index 4 is selected. With no results both values are 0: the
                        // labels show 0 and SelectedIndex becomes −1, which clears the selection.
                        if (m_currPage == totalCount)
                        {
                            m_pageCount = totalCount;
                            SetPageCount();
                        }
                        this.lblPageCount.Text = m_pageCount.ToString();
                        this.lblCurrentPage.Text = m_pageCount == 0 ? "0" : m_currPage.ToString();
                        this.cmbPages.SelectedIndex = m_currPage - 1; //设置分页下拉列表
                        ShowRecords(strRecord);
                    }
                    catch (Exception ex)
                    {
                        Util.WriterLog(System.DateTime.Now.ToString() + "点击历史记录搜按钮，出错：　" + ex.Message.ToString(), "userinfo.log");
                    }
                }));
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "点击历史记录搜按钮，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        private delegate void DShowRecords(string str);
        /// <summary>
        /// 显示查询出来的聊天历史记录
        /// </summary>
        /// <param name="str"></param>
        private void ShowRecords(string str)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DShowRecords(ShowRecords), new object[] { str });
            }
            else
            {
                // Blanks the browser before assigning the new HTML.
                wbbHistory.DocumentText = "";
                wbbHistory.DocumentText = str;
            }
        }
        #endregion
        #region 分页 查看聊天历史
        private void bntFirst_Click(object sender, EventArgs e)
        {
            // Pages are 1-based, so 1 or less means already first. Otherwise the search is re-run,
            // and the scope and keyword checks may still reset the page to 0.
            if (m_currPage <= 1)
            {
                MessageBox.Show("已经是第一页了");
            }
            else
            {
                m_currPage = 1;
                bntSearch_Click(sender, e);
            }
        }

        private void bntLast_Click(object sender, EventArgs e)
        {
            // Compares against m_pageCount from the last fresh count.
            if (m_currPage >= m_pageCount)
            {
                MessageBox.Show("已经是最后一页了");
            }
            else
            {
                m_currPage = m_pageCount;
                bntSearch_Click(sender, e);
            }
        }

        private void bntPreview_Click(object sender, EventArgs e)
        {
            // Goes one page back through the same bntSearch_Click path, after the same first-page
            // check.
            if (m_currPage <= 1)
            {
                MessageBox.Show("已经是第一页了");
            }
            else
            {
                m_currPage -= 1;
                bntSearch_Click(sender, e);
            }
        }

        private void bntNext_Click(object sender, EventArgs e)
        {
            // Goes one page forward through the same bntSearch_Click path, after the same
            // last-page check.
            if (m_currPage >= m_pageCount)
            {
                MessageBox.Show("已经是最后一页了");
            }
            else
            {
                m_currPage += 1;
                bntSearch_Click(sender, e);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // The combo index maps to index + 1. With no selection this gives page 0, which makes
            // the next query recount and jump to the last page.
            int nPage = this.cmbPages.SelectedIndex + 1;
            if (nPage == m_currPage)
            {
                MessageBox.Show("现在显示的已经是此页");
            }
            else
            {
                m_currPage = nPage;
                bntSearch_Click(sender, e);
            }

        }

        #endregion
        #endregion


        #region 座席报表
        public void ShowLeaderReport(System.Windows.Forms.TreeNode tn)
        {
            // An open report window is matched by Name and Text and simply shown again; the tree
            // node is used only when a new window is created.
            Form frm = FindExistsForm("frm_LeaderReport", "座席报表");
            if(frm == null)
            {
                WindowsApplication.frm_LeaderReport frmLeaderReport = new frm_LeaderReport(tn);
                frmLeaderReport.Show();
            }
            else
                frm.Show();
        }
        public void ShowLeaderReport(string rpHtml)
        {
            // Without an open report window the HTML is dropped.
            Form frm = FindExistsForm("frm_LeaderReport", "座席报表");
            if(frm != null)
            {
                WindowsApplication.frm_LeaderReport leaderForm = frm as frm_LeaderReport;
                leaderForm.ShowAgentReport(rpHtml);
            }
        }
        /// <summary>
        /// 刷新软件登录状态
        /// </summary>
        public void ReListAgents()
        {
            try
            {
                // Refreshes only an open report window, and any error is swallowed.
                Form frm = FindExistsForm("frm_LeaderReport", "座席报表");
                if (frm != null)
                {
                    WindowsApplication.frm_LeaderReport leaderForm = frm as frm_LeaderReport;
                    //如果座席报表打开则刷新
                    if (leaderForm != null)
                        leaderForm.InnerRelistAgents();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 查找是否已存在相应的窗口
        /// </summary>
        /// <param name="frmName"></param>
        /// <param name="frmText"></param>
        /// <returns></returns>
        private Form FindExistsForm(string frmName, string frmText)
        {
            try
            {
                Form foundForm = null;
                Form frm = null;
                // Checks every open form; if several match both Name and Text, the last one wins.
                // Any exception returns null.
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    frm = Application.OpenForms[i];
                    if (frm.Name.Equals(frmName))
                    {
                        if (frm.Text == frmText)
                            foundForm = frm;
                    }
                }
                return foundForm;
            }
            catch
            {
                return null;
            }
        }
        #endregion
        private void MiReplay_Click(object sender, EventArgs e)
        {
            // Reload opens the configured home URL again, not the page currently shown.
            OpenKbs(true);
        }
        #region 企业公告
        private void btnNextBulletin_Click(object sender, EventArgs e)
        {
            // Stops at the last bulletin. The caption adds 2 because the index is zero-based and
            // about to advance; for example index 0 of 3 shows (2/3).
            if (m_listBulletin != null && (m_Currbulletin + 1) < (m_listBulletin.Length))
            {
                this.nbgCompanyBulletin.Caption = "企业公告(" + (m_Currbulletin + 2) + "/" + m_listBulletin.Length + ")";
                this.zemoEdit1.Text = m_listBulletin[m_Currbulletin + 1].Topic;
                this.txtBulletin.Text = m_listBulletin[m_Currbulletin + 1].Content;
                m_Currbulletin++;
            }
        }

        private void btnLastBulletin_Click(object sender, EventArgs e)
        {
            if (m_listBulletin != null)
            {
                // Jumps to index Length − 1 and shows it as (N/N).
                this.nbgCompanyBulletin.Caption = "企业公告(" + m_listBulletin.Length + "/" + m_listBulletin.Length + ")";
                this.zemoEdit1.Text = m_listBulletin[m_listBulletin.Length - 1].Topic;
                this.txtBulletin.Text = m_listBulletin[m_listBulletin.Length - 1].Content.Replace("\n", "\r\n");
                m_Currbulletin = m_listBulletin.Length - 1;
            }

        }

        private void btnFristBulletin_Click(object sender, EventArgs e)
        {
            if (m_listBulletin != null)
            {
                // Resets to index 0, with the caption (1/N).
                this.nbgCompanyBulletin.Caption = "企业公告(1/" + m_listBulletin.Length + ")";
                this.zemoEdit1.Text = m_listBulletin[0].Topic;
                this.txtBulletin.Text = m_listBulletin[0].Content.Replace("\n", "\r\n");
                m_Currbulletin = 0;
            }

        }

        private void btnPreBulletin_Click(object sender, EventArgs e)
        {
            // Stops at index 0. The caption uses the old index, which is the new one-based
            // position; for example moving from index 2 to 1 shows (2/N).
            if (m_listBulletin != null && m_Currbulletin > 0)
            {
                this.nbgCompanyBulletin.Caption = "企业公告(" + m_Currbulletin + "/" + m_listBulletin.Length + ")";
                this.zemoEdit1.Text = m_listBulletin[m_Currbulletin - 1].Topic;
                this.txtBulletin.Text = m_listBulletin[m_Currbulletin - 1].Content.Replace("\n", "\r\n");
                m_Currbulletin--;
            }
        }

        #endregion
        #region 传输文件控件事件委托
        /// <summary>
        /// Operation codes passed to On_FileTransferRequestClick and On_FileTransferOverorCancel.
        /// The explicit values make each alias below equal to its primary name, so comparisons work
        /// with either name.
        /// </summary>
        public enum OprationType
        {
            AcceptFile = 1,
            RefuseFile = 2,
            FileTransferOver = 3,
            CancelFileTransfer = 4,
            ExceptionCancel = 5,
            // The main window's names for the same operations.
            OprationremoteuseraccessMes = AcceptFile, OprationremoteuserRefuseMes = RefuseFile, OprationFileTransferOver = FileTransferOver,
            OprationremoteuserCancelMes = CancelFileTransfer, OperationByOtherAbnormal = ExceptionCancel
        }
        /// <summary>
        /// Direction in this control's events: RevertFile is the receiving side, SendFile the
        /// sending side. Send is an alias of SendFile.
        /// </summary>
        public enum TransferType
        {
            RevertFile = 1,
            SendFile = 2,
            Send = SendFile
        }
        #endregion
        #region 请求语音视频控件事件委托
        /// <summary>
        /// Answer codes passed to On_VARequestClick. NormalAccept is equal to AcceptVA.
        /// </summary>
        public enum RequestType
        {
            AcceptVA = 1,
            RefuseVA = 2,
            // The main window's name for an accepted request.
            NormalAccept = AcceptVA
        }
        #endregion

    }
}
