using System;
using System.Windows.Forms;

namespace SydeTix
{
    partial class Frm_SystemSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSystemConfig;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHotKey;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSound;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSkin;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton btnSbmit;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit checkISSound;
        private System.Windows.Forms.RadioButton radioWindowsSelf;
        private System.Windows.Forms.RadioButton radioWindowsDf;
        private DevExpress.XtraEditors.PanelControl panelControlSendInfo;
        private DevExpress.XtraEditors.PanelControl panelControlImage;
        private System.Windows.Forms.RadioButton radioImageDf;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.RadioButton radioImageSelf;
        private DevExpress.XtraEditors.PanelControl panelControlWindows;
        private System.Windows.Forms.RadioButton radioEnter;
        private System.Windows.Forms.RadioButton radioCtrlAndEnter;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLogin;
        private DevExpress.XtraEditors.CheckEdit checkStartupLogin;
        private DevExpress.XtraEditors.CheckEdit checkLogonAutoLogin;
        private DevExpress.XtraEditors.CheckEdit checkAutoLogin;
        private DevExpress.XtraEditors.CheckEdit checkSavePwd;
        private JALLEVIO.Login.UCAgencySet ucAgencySet;
        private DevExpress.XtraEditors.PanelControl panelControlOneKey;
        private System.Windows.Forms.RadioButton radioOneKeyDf;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.RadioButton radioOneKeySelf;
        private UserControl.HotKeyTextBox txtImageHotKey;
        private UserControl.HotKeyTextBox txtOneKeyHotKey;
        private UserControl.HotKeyTextBox txtWindowsHotKey;
        private DevExpress.XtraEditors.PanelControl panelSound;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkNote;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkRequest;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkTask;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkMail;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkLogin;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkTel;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkSession;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkSystem;
        private DevExpress.XtraEditors.LabelControl labelNoteSound;
        private DevExpress.XtraEditors.LabelControl labelRequestSound;
        private DevExpress.XtraEditors.LabelControl labelNewTaskSound;
        private DevExpress.XtraEditors.LabelControl labelNewMailSound;
        private DevExpress.XtraEditors.LabelControl labelNewLoginSound;
        private DevExpress.XtraEditors.LabelControl labelTelSound;
        private DevExpress.XtraEditors.LabelControl lablelSessionSound;
        private DevExpress.XtraEditors.PictureEdit pictureNote;
        private DevExpress.XtraEditors.PictureEdit pictureRequest;
        private DevExpress.XtraEditors.LabelControl labelSystemSound;
        private DevExpress.XtraEditors.PictureEdit pictureTask;
        private DevExpress.XtraEditors.PictureEdit pictureMail;
        private DevExpress.XtraEditors.PictureEdit pictureLogin;
        private DevExpress.XtraEditors.PictureEdit pictureTel;
        private DevExpress.XtraEditors.PictureEdit pictureSession;
        private DevExpress.XtraEditors.PictureEdit pictureSystem;
        private DevExpress.XtraEditors.CheckEdit checkNote;
        private DevExpress.XtraEditors.CheckEdit checkNewRequest;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckEdit checkNewTask;
        private DevExpress.XtraEditors.CheckEdit checkNewMail;
        private DevExpress.XtraEditors.CheckEdit checkNewLogin;
        private DevExpress.XtraEditors.CheckEdit checkTel;
        private DevExpress.XtraEditors.CheckEdit checkSession;
        private DevExpress.XtraEditors.CheckEdit checkSystem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.LabelControl labelDF;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxSkinName;
        private DevExpress.XtraEditors.LabelControl labelSkinList;
        private DevExpress.XtraEditors.PanelControl panelSkinA;
        private DevExpress.XtraTab.XtraTabControl skinA;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton skinB;
        private DevExpress.XtraEditors.LabelControl skinD;
        private DevExpress.XtraGrid.GridControl skinC;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRepository;
        private DevExpress.XtraEditors.LabelControl lblRepository;
        private DevExpress.XtraEditors.LabelControl lblUser;
        private DevExpress.XtraEditors.LabelControl lblIsAutoLogin;
        private DevExpress.XtraEditors.LabelControl lblClassR;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl lblPWd;
        private DevExpress.XtraEditors.TextEdit txtRepositoryClassURL;
        private DevExpress.XtraEditors.TextEdit txtRepositoryURL;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxUser;
        private System.Windows.Forms.RadioButton radioButtonClose;
        private System.Windows.Forms.RadioButton radioButtonOpen;
        private DevExpress.XtraEditors.TextEdit txtPWD;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageOther;
        private DevExpress.XtraEditors.PanelControl panelCue;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit checkIsNewLoginCue;
        private DevExpress.XtraEditors.CheckEdit checkIsNewMailCue;
        private DevExpress.XtraEditors.CheckEdit checkIsRequestCue;
        private DevExpress.XtraEditors.CheckEdit checkIsOfflineCue;
        private DevExpress.XtraEditors.CheckEdit checkIsFormCue;
        private DevExpress.XtraEditors.CheckEdit checkIsSatisfactoryCue;
        private DevExpress.XtraEditors.PanelControl panelOther;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit checkIsSystemInfoCue;
        private DevExpress.XtraEditors.CheckEdit checkIsNewInfoCue;
        private DevExpress.XtraEditors.SimpleButton btnChangSavePath;
        private DevExpress.XtraEditors.LabelControl lblSavePath;
        private DevExpress.XtraEditors.CheckEdit checkIsToNotify;
        private DevExpress.XtraEditors.TextEdit txtSendContent;
        private DevExpress.XtraEditors.CheckEdit checkIsAutoSend;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtOfflineTime;
        private DevExpress.XtraEditors.CheckEdit checkOfflineTime;
        private DevExpress.XtraEditors.CheckEdit chkShowInviteTip;
        #region Windows 窗体设计器生成的代码
        private string m_SystemPath;

        public event DepartureTimeHandler OnChangeDepartureTime;
        /// <summary>
        /// 改变离开时间页面通知
        /// </summary>
        /// <param name="txtAllowDepartureTime"></param>
        /// <param name="intDepartureTime"></param>
        public delegate void DepartureTimeHandler(string txtAllowDepartureTime, int intDepartureTime);


        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SystemSetting));
            this.xtraTabControlSystemConfig = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageLogin = new DevExpress.XtraTab.XtraTabPage();
            this.ucAgencySet = new JALLEVIO.Login.UCAgencySet();
            this.checkStartupLogin = new DevExpress.XtraEditors.CheckEdit();
            this.checkLogonAutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.checkSavePwd = new DevExpress.XtraEditors.CheckEdit();
            this.checkAutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageHotKey = new DevExpress.XtraTab.XtraTabPage();
            this.panelControlSendInfo = new DevExpress.XtraEditors.PanelControl();
            this.radioEnter = new System.Windows.Forms.RadioButton();
            this.radioCtrlAndEnter = new System.Windows.Forms.RadioButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlImage = new DevExpress.XtraEditors.PanelControl();
            this.txtImageHotKey = new SydeTix.UserControl.HotKeyTextBox();
            this.radioImageDf = new System.Windows.Forms.RadioButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.radioImageSelf = new System.Windows.Forms.RadioButton();
            this.panelControlOneKey = new DevExpress.XtraEditors.PanelControl();
            this.txtOneKeyHotKey = new SydeTix.UserControl.HotKeyTextBox();
            this.radioOneKeyDf = new System.Windows.Forms.RadioButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioOneKeySelf = new System.Windows.Forms.RadioButton();
            this.panelControlWindows = new DevExpress.XtraEditors.PanelControl();
            this.txtWindowsHotKey = new SydeTix.UserControl.HotKeyTextBox();
            this.radioWindowsDf = new System.Windows.Forms.RadioButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.radioWindowsSelf = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xtraTabPageSound = new DevExpress.XtraTab.XtraTabPage();
            this.labelDF = new DevExpress.XtraEditors.LabelControl();
            this.panelSound = new DevExpress.XtraEditors.PanelControl();
            this.hyperLinkNote = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkRequest = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkTask = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkMail = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkLogin = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkTel = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkSession = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkSystem = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelNoteSound = new DevExpress.XtraEditors.LabelControl();
            this.labelRequestSound = new DevExpress.XtraEditors.LabelControl();
            this.labelNewTaskSound = new DevExpress.XtraEditors.LabelControl();
            this.labelNewMailSound = new DevExpress.XtraEditors.LabelControl();
            this.labelNewLoginSound = new DevExpress.XtraEditors.LabelControl();
            this.labelTelSound = new DevExpress.XtraEditors.LabelControl();
            this.lablelSessionSound = new DevExpress.XtraEditors.LabelControl();
            this.pictureNote = new DevExpress.XtraEditors.PictureEdit();
            this.pictureRequest = new DevExpress.XtraEditors.PictureEdit();
            this.labelSystemSound = new DevExpress.XtraEditors.LabelControl();
            this.pictureTask = new DevExpress.XtraEditors.PictureEdit();
            this.pictureMail = new DevExpress.XtraEditors.PictureEdit();
            this.pictureLogin = new DevExpress.XtraEditors.PictureEdit();
            this.pictureTel = new DevExpress.XtraEditors.PictureEdit();
            this.pictureSession = new DevExpress.XtraEditors.PictureEdit();
            this.pictureSystem = new DevExpress.XtraEditors.PictureEdit();
            this.checkNote = new DevExpress.XtraEditors.CheckEdit();
            this.checkNewRequest = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.checkNewTask = new DevExpress.XtraEditors.CheckEdit();
            this.checkNewMail = new DevExpress.XtraEditors.CheckEdit();
            this.checkNewLogin = new DevExpress.XtraEditors.CheckEdit();
            this.checkTel = new DevExpress.XtraEditors.CheckEdit();
            this.checkSession = new DevExpress.XtraEditors.CheckEdit();
            this.checkSystem = new DevExpress.XtraEditors.CheckEdit();
            this.checkISSound = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageSkin = new DevExpress.XtraTab.XtraTabPage();
            this.panelSkinA = new DevExpress.XtraEditors.PanelControl();
            this.skinB = new DevExpress.XtraEditors.SimpleButton();
            this.skinC = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.skinA = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.skinD = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelSkinList = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxSkinName = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.xtraTabPageRepository = new DevExpress.XtraTab.XtraTabPage();
            this.radioButtonClose = new System.Windows.Forms.RadioButton();
            this.radioButtonOpen = new System.Windows.Forms.RadioButton();
            this.comboBoxUser = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPWD = new DevExpress.XtraEditors.TextEdit();
            this.txtRepositoryClassURL = new DevExpress.XtraEditors.TextEdit();
            this.txtRepositoryURL = new DevExpress.XtraEditors.TextEdit();
            this.lblPWd = new DevExpress.XtraEditors.LabelControl();
            this.lblUser = new DevExpress.XtraEditors.LabelControl();
            this.lblIsAutoLogin = new DevExpress.XtraEditors.LabelControl();
            this.lblClassR = new DevExpress.XtraEditors.LabelControl();
            this.lblRepository = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageOther = new DevExpress.XtraTab.XtraTabPage();
            this.panelOther = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtOfflineTime = new DevExpress.XtraEditors.TextEdit();
            this.checkOfflineTime = new DevExpress.XtraEditors.CheckEdit();
            this.txtSendContent = new DevExpress.XtraEditors.TextEdit();
            this.checkIsAutoSend = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsToNotify = new DevExpress.XtraEditors.CheckEdit();
            this.lblSavePath = new DevExpress.XtraEditors.LabelControl();
            this.btnChangSavePath = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelCue = new DevExpress.XtraEditors.PanelControl();
            this.checkIsSystemInfoCue = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsNewInfoCue = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsRequestCue = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsOfflineCue = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsFormCue = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsSatisfactoryCue = new DevExpress.XtraEditors.CheckEdit();
            this.checkIsNewMailCue = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.checkIsNewLoginCue = new DevExpress.XtraEditors.CheckEdit();
            this.btnSbmit = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.chkShowInviteTip = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSystemConfig)).BeginInit();
            this.xtraTabControlSystemConfig.SuspendLayout();
            this.xtraTabPageLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkStartupLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLogonAutoLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSavePwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoLogin.Properties)).BeginInit();
            this.xtraTabPageHotKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSendInfo)).BeginInit();
            this.panelControlSendInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlImage)).BeginInit();
            this.panelControlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImageHotKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOneKey)).BeginInit();
            this.panelControlOneKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOneKeyHotKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlWindows)).BeginInit();
            this.panelControlWindows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWindowsHotKey.Properties)).BeginInit();
            this.xtraTabPageSound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSound)).BeginInit();
            this.panelSound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkRequest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkSession.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureRequest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSession.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewRequest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSession.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkISSound.Properties)).BeginInit();
            this.xtraTabPageSkin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSkinA)).BeginInit();
            this.panelSkinA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinA)).BeginInit();
            this.skinA.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxSkinName.Properties)).BeginInit();
            this.xtraTabPageRepository.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPWD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepositoryClassURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepositoryURL.Properties)).BeginInit();
            this.xtraTabPageOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOther)).BeginInit();
            this.panelOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfflineTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOfflineTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsAutoSend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsToNotify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCue)).BeginInit();
            this.panelCue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsSystemInfoCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsNewInfoCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsRequestCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsOfflineCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsFormCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsSatisfactoryCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsNewMailCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsNewLoginCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInviteTip.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControlSystemConfig
            // 
            this.xtraTabControlSystemConfig.Location = new System.Drawing.Point(4, 3);
            this.xtraTabControlSystemConfig.Name = "xtraTabControlSystemConfig";
            this.xtraTabControlSystemConfig.SelectedTabPage = this.xtraTabPageLogin;
            this.xtraTabControlSystemConfig.Size = new System.Drawing.Size(416, 340);
            this.xtraTabControlSystemConfig.TabIndex = 0;
            this.xtraTabControlSystemConfig.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageLogin,
            this.xtraTabPageHotKey,
            this.xtraTabPageSound,
            this.xtraTabPageSkin,
            this.xtraTabPageRepository,
            this.xtraTabPageOther});
            // 
            // xtraTabPageLogin
            // 
            this.xtraTabPageLogin.Controls.Add(this.ucAgencySet);
            this.xtraTabPageLogin.Controls.Add(this.checkStartupLogin);
            this.xtraTabPageLogin.Controls.Add(this.checkLogonAutoLogin);
            this.xtraTabPageLogin.Controls.Add(this.checkSavePwd);
            this.xtraTabPageLogin.Controls.Add(this.checkAutoLogin);
            this.xtraTabPageLogin.Name = "xtraTabPageLogin";
            this.xtraTabPageLogin.Size = new System.Drawing.Size(407, 308);
            this.xtraTabPageLogin.Text = "登录设置";
            // 
            // ucAgencySet
            // 
            this.ucAgencySet.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ucAgencySet.Appearance.Options.UseBackColor = true;
            this.ucAgencySet.Location = new System.Drawing.Point(36, 49);
            this.ucAgencySet.Name = "ucAgencySet";
            this.ucAgencySet.Size = new System.Drawing.Size(340, 240);
            this.ucAgencySet.TabIndex = 24;
            // 
            // checkStartupLogin
            // 
            this.checkStartupLogin.Location = new System.Drawing.Point(34, 26);
            this.checkStartupLogin.Name = "checkStartupLogin";
            this.checkStartupLogin.Properties.Caption = "开机自动运行";
            this.checkStartupLogin.Size = new System.Drawing.Size(156, 19);
            this.checkStartupLogin.TabIndex = 3;
            // 
            // checkLogonAutoLogin
            // 
            this.checkLogonAutoLogin.EditValue = true;
            this.checkLogonAutoLogin.Enabled = false;
            this.checkLogonAutoLogin.Location = new System.Drawing.Point(196, 26);
            this.checkLogonAutoLogin.Name = "checkLogonAutoLogin";
            this.checkLogonAutoLogin.Properties.Caption = "网络断开时自动重新登录";
            this.checkLogonAutoLogin.Size = new System.Drawing.Size(178, 19);
            this.checkLogonAutoLogin.TabIndex = 4;
            // 
            // checkSavePwd
            // 
            this.checkSavePwd.Location = new System.Drawing.Point(196, 3);
            this.checkSavePwd.Name = "checkSavePwd";
            this.checkSavePwd.Properties.Caption = "记住密码";
            this.checkSavePwd.Size = new System.Drawing.Size(178, 19);
            this.checkSavePwd.TabIndex = 2;
            this.checkSavePwd.CheckedChanged += new System.EventHandler(this.checkSavePwd_CheckedChanged);
            // 
            // checkAutoLogin
            // 
            this.checkAutoLogin.Location = new System.Drawing.Point(34, 3);
            this.checkAutoLogin.Name = "checkAutoLogin";
            this.checkAutoLogin.Properties.Caption = "自动登录";
            this.checkAutoLogin.Size = new System.Drawing.Size(156, 19);
            this.checkAutoLogin.TabIndex = 1;
            this.checkAutoLogin.CheckedChanged += new System.EventHandler(this.checkAutoLogin_CheckedChanged);
            // 
            // xtraTabPageHotKey
            // 
            this.xtraTabPageHotKey.Controls.Add(this.panelControlSendInfo);
            this.xtraTabPageHotKey.Controls.Add(this.panelControlImage);
            this.xtraTabPageHotKey.Controls.Add(this.panelControlOneKey);
            this.xtraTabPageHotKey.Controls.Add(this.panelControlWindows);
            this.xtraTabPageHotKey.Controls.Add(this.panel3);
            this.xtraTabPageHotKey.Name = "xtraTabPageHotKey";
            this.xtraTabPageHotKey.Size = new System.Drawing.Size(407, 308);
            this.xtraTabPageHotKey.Text = "热键设置";
            // 
            // panelControlSendInfo
            // 
            this.panelControlSendInfo.Controls.Add(this.radioEnter);
            this.panelControlSendInfo.Controls.Add(this.radioCtrlAndEnter);
            this.panelControlSendInfo.Controls.Add(this.labelControl4);
            this.panelControlSendInfo.Location = new System.Drawing.Point(204, 127);
            this.panelControlSendInfo.Name = "panelControlSendInfo";
            this.panelControlSendInfo.Size = new System.Drawing.Size(197, 95);
            this.panelControlSendInfo.TabIndex = 26;
            // 
            // radioEnter
            // 
            this.radioEnter.AutoSize = true;
            this.radioEnter.Location = new System.Drawing.Point(39, 44);
            this.radioEnter.Name = "radioEnter";
            this.radioEnter.Size = new System.Drawing.Size(91, 18);
            this.radioEnter.TabIndex = 15;
            this.radioEnter.TabStop = true;
            this.radioEnter.Text = "按Enter发送";
            this.radioEnter.UseVisualStyleBackColor = true;
            // 
            // radioCtrlAndEnter
            // 
            this.radioCtrlAndEnter.AutoSize = true;
            this.radioCtrlAndEnter.Checked = true;
            this.radioCtrlAndEnter.Location = new System.Drawing.Point(39, 24);
            this.radioCtrlAndEnter.Name = "radioCtrlAndEnter";
            this.radioCtrlAndEnter.Size = new System.Drawing.Size(117, 18);
            this.radioCtrlAndEnter.TabIndex = 14;
            this.radioCtrlAndEnter.TabStop = true;
            this.radioCtrlAndEnter.Text = "按Ctrl+Enter发送";
            this.radioCtrlAndEnter.UseVisualStyleBackColor = true;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 19;
            this.labelControl4.Text = "消息发送：";
            // 
            // panelControlImage
            // 
            this.panelControlImage.Controls.Add(this.txtImageHotKey);
            this.panelControlImage.Controls.Add(this.radioImageDf);
            this.panelControlImage.Controls.Add(this.labelControl3);
            this.panelControlImage.Controls.Add(this.radioImageSelf);
            this.panelControlImage.Location = new System.Drawing.Point(204, 15);
            this.panelControlImage.Name = "panelControlImage";
            this.panelControlImage.Size = new System.Drawing.Size(197, 95);
            this.panelControlImage.TabIndex = 26;
            // 
            // txtImageHotKey
            // 
            this.txtImageHotKey.Location = new System.Drawing.Point(39, 64);
            this.txtImageHotKey.Name = "txtImageHotKey";
            this.txtImageHotKey.Size = new System.Drawing.Size(138, 21);
            this.txtImageHotKey.TabIndex = 10;
            // 
            // radioImageDf
            // 
            this.radioImageDf.AutoSize = true;
            this.radioImageDf.Location = new System.Drawing.Point(39, 19);
            this.radioImageDf.Name = "radioImageDf";
            this.radioImageDf.Size = new System.Drawing.Size(144, 18);
            this.radioImageDf.TabIndex = 8;
            this.radioImageDf.TabStop = true;
            this.radioImageDf.Text = "默认热键:Ctrl+Shift+A";
            this.radioImageDf.UseVisualStyleBackColor = true;
            this.radioImageDf.CheckedChanged += new System.EventHandler(this.radioImageDf_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "屏幕截图：";
            // 
            // radioImageSelf
            // 
            this.radioImageSelf.AutoSize = true;
            this.radioImageSelf.Location = new System.Drawing.Point(39, 39);
            this.radioImageSelf.Name = "radioImageSelf";
            this.radioImageSelf.Size = new System.Drawing.Size(77, 18);
            this.radioImageSelf.TabIndex = 9;
            this.radioImageSelf.TabStop = true;
            this.radioImageSelf.Text = "使用热键:";
            this.radioImageSelf.UseVisualStyleBackColor = true;
            // 
            // panelControlOneKey
            // 
            this.panelControlOneKey.Controls.Add(this.txtOneKeyHotKey);
            this.panelControlOneKey.Controls.Add(this.radioOneKeyDf);
            this.panelControlOneKey.Controls.Add(this.labelControl1);
            this.panelControlOneKey.Controls.Add(this.radioOneKeySelf);
            this.panelControlOneKey.Location = new System.Drawing.Point(3, 127);
            this.panelControlOneKey.Name = "panelControlOneKey";
            this.panelControlOneKey.Size = new System.Drawing.Size(197, 95);
            this.panelControlOneKey.TabIndex = 26;
            // 
            // txtOneKeyHotKey
            // 
            this.txtOneKeyHotKey.Location = new System.Drawing.Point(38, 67);
            this.txtOneKeyHotKey.Name = "txtOneKeyHotKey";
            this.txtOneKeyHotKey.Size = new System.Drawing.Size(138, 21);
            this.txtOneKeyHotKey.TabIndex = 13;
            // 
            // radioOneKeyDf
            // 
            this.radioOneKeyDf.AutoSize = true;
            this.radioOneKeyDf.Location = new System.Drawing.Point(39, 20);
            this.radioOneKeyDf.Name = "radioOneKeyDf";
            this.radioOneKeyDf.Size = new System.Drawing.Size(108, 18);
            this.radioOneKeyDf.TabIndex = 11;
            this.radioOneKeyDf.TabStop = true;
            this.radioOneKeyDf.Text = "默认热键:Alt+N";
            this.radioOneKeyDf.UseVisualStyleBackColor = true;
            this.radioOneKeyDf.CheckedChanged += new System.EventHandler(this.radioOneKeyDf_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "一键客服：";
            // 
            // radioOneKeySelf
            // 
            this.radioOneKeySelf.AutoSize = true;
            this.radioOneKeySelf.Location = new System.Drawing.Point(39, 40);
            this.radioOneKeySelf.Name = "radioOneKeySelf";
            this.radioOneKeySelf.Size = new System.Drawing.Size(77, 18);
            this.radioOneKeySelf.TabIndex = 12;
            this.radioOneKeySelf.TabStop = true;
            this.radioOneKeySelf.Text = "使用热键:";
            this.radioOneKeySelf.UseVisualStyleBackColor = true;
            // 
            // panelControlWindows
            // 
            this.panelControlWindows.Controls.Add(this.txtWindowsHotKey);
            this.panelControlWindows.Controls.Add(this.radioWindowsDf);
            this.panelControlWindows.Controls.Add(this.labelControl2);
            this.panelControlWindows.Controls.Add(this.radioWindowsSelf);
            this.panelControlWindows.Location = new System.Drawing.Point(2, 15);
            this.panelControlWindows.Name = "panelControlWindows";
            this.panelControlWindows.Size = new System.Drawing.Size(197, 95);
            this.panelControlWindows.TabIndex = 26;
            // 
            // txtWindowsHotKey
            // 
            this.txtWindowsHotKey.Location = new System.Drawing.Point(39, 64);
            this.txtWindowsHotKey.Name = "txtWindowsHotKey";
            this.txtWindowsHotKey.Size = new System.Drawing.Size(138, 21);
            this.txtWindowsHotKey.TabIndex = 7;
            // 
            // radioWindowsDf
            // 
            this.radioWindowsDf.AutoSize = true;
            this.radioWindowsDf.Location = new System.Drawing.Point(39, 20);
            this.radioWindowsDf.Name = "radioWindowsDf";
            this.radioWindowsDf.Size = new System.Drawing.Size(113, 18);
            this.radioWindowsDf.TabIndex = 5;
            this.radioWindowsDf.TabStop = true;
            this.radioWindowsDf.Text = "默认热键:Alt+F1";
            this.radioWindowsDf.UseVisualStyleBackColor = true;
            this.radioWindowsDf.CheckedChanged += new System.EventHandler(this.radioWindowsDf_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "窗体控制：";
            // 
            // radioWindowsSelf
            // 
            this.radioWindowsSelf.AutoSize = true;
            this.radioWindowsSelf.Location = new System.Drawing.Point(39, 40);
            this.radioWindowsSelf.Name = "radioWindowsSelf";
            this.radioWindowsSelf.Size = new System.Drawing.Size(77, 18);
            this.radioWindowsSelf.TabIndex = 6;
            this.radioWindowsSelf.TabStop = true;
            this.radioWindowsSelf.Text = "使用热键:";
            this.radioWindowsSelf.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Location = new System.Drawing.Point(3, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 1);
            this.panel3.TabIndex = 1;
            // 
            // xtraTabPageSound
            // 
            this.xtraTabPageSound.Controls.Add(this.labelDF);
            this.xtraTabPageSound.Controls.Add(this.panelSound);
            this.xtraTabPageSound.Controls.Add(this.checkISSound);
            this.xtraTabPageSound.Name = "xtraTabPageSound";
            this.xtraTabPageSound.Size = new System.Drawing.Size(407, 308);
            this.xtraTabPageSound.Text = "声音设置";
            // 
            // labelDF
            // 
            this.labelDF.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelDF.Appearance.Options.UseForeColor = true;
            this.labelDF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDF.Location = new System.Drawing.Point(327, 1);
            this.labelDF.Name = "labelDF";
            this.labelDF.Size = new System.Drawing.Size(72, 14);
            this.labelDF.TabIndex = 20;
            this.labelDF.Text = "设为系统默认";
            this.labelDF.Click += new System.EventHandler(this.labelDF_Click);
            // 
            // panelSound
            // 
            this.panelSound.Controls.Add(this.hyperLinkNote);
            this.panelSound.Controls.Add(this.hyperLinkRequest);
            this.panelSound.Controls.Add(this.hyperLinkTask);
            this.panelSound.Controls.Add(this.hyperLinkMail);
            this.panelSound.Controls.Add(this.hyperLinkLogin);
            this.panelSound.Controls.Add(this.hyperLinkTel);
            this.panelSound.Controls.Add(this.hyperLinkSession);
            this.panelSound.Controls.Add(this.hyperLinkSystem);
            this.panelSound.Controls.Add(this.labelNoteSound);
            this.panelSound.Controls.Add(this.labelRequestSound);
            this.panelSound.Controls.Add(this.labelNewTaskSound);
            this.panelSound.Controls.Add(this.labelNewMailSound);
            this.panelSound.Controls.Add(this.labelNewLoginSound);
            this.panelSound.Controls.Add(this.labelTelSound);
            this.panelSound.Controls.Add(this.lablelSessionSound);
            this.panelSound.Controls.Add(this.pictureNote);
            this.panelSound.Controls.Add(this.pictureRequest);
            this.panelSound.Controls.Add(this.labelSystemSound);
            this.panelSound.Controls.Add(this.pictureTask);
            this.panelSound.Controls.Add(this.pictureMail);
            this.panelSound.Controls.Add(this.pictureLogin);
            this.panelSound.Controls.Add(this.pictureTel);
            this.panelSound.Controls.Add(this.pictureSession);
            this.panelSound.Controls.Add(this.pictureSystem);
            this.panelSound.Controls.Add(this.checkNote);
            this.panelSound.Controls.Add(this.checkNewRequest);
            this.panelSound.Controls.Add(this.labelControl16);
            this.panelSound.Controls.Add(this.checkNewTask);
            this.panelSound.Controls.Add(this.checkNewMail);
            this.panelSound.Controls.Add(this.checkNewLogin);
            this.panelSound.Controls.Add(this.checkTel);
            this.panelSound.Controls.Add(this.checkSession);
            this.panelSound.Controls.Add(this.checkSystem);
            this.panelSound.Location = new System.Drawing.Point(23, 18);
            this.panelSound.Name = "panelSound";
            this.panelSound.Size = new System.Drawing.Size(378, 287);
            this.panelSound.TabIndex = 19;
            // 
            // hyperLinkNote
            // 
            this.hyperLinkNote.EditValue = "浏览";
            this.hyperLinkNote.Location = new System.Drawing.Point(326, 190);
            this.hyperLinkNote.Name = "hyperLinkNote";
            this.hyperLinkNote.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkNote.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkNote.TabIndex = 32;
            this.hyperLinkNote.Click += new System.EventHandler(this.hyperLinkNote_Click);
            // 
            // hyperLinkRequest
            // 
            this.hyperLinkRequest.EditValue = "浏览";
            this.hyperLinkRequest.Location = new System.Drawing.Point(326, 167);
            this.hyperLinkRequest.Name = "hyperLinkRequest";
            this.hyperLinkRequest.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkRequest.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkRequest.TabIndex = 30;
            this.hyperLinkRequest.Click += new System.EventHandler(this.hyperLinkRequest_Click);
            // 
            // hyperLinkTask
            // 
            this.hyperLinkTask.EditValue = "浏览";
            this.hyperLinkTask.Location = new System.Drawing.Point(326, 143);
            this.hyperLinkTask.Name = "hyperLinkTask";
            this.hyperLinkTask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkTask.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkTask.TabIndex = 28;
            this.hyperLinkTask.Click += new System.EventHandler(this.hyperLinkTask_Click);
            // 
            // hyperLinkMail
            // 
            this.hyperLinkMail.EditValue = "浏览";
            this.hyperLinkMail.Location = new System.Drawing.Point(326, 119);
            this.hyperLinkMail.Name = "hyperLinkMail";
            this.hyperLinkMail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkMail.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkMail.TabIndex = 26;
            this.hyperLinkMail.Click += new System.EventHandler(this.hyperLinkMail_Click);
            // 
            // hyperLinkLogin
            // 
            this.hyperLinkLogin.EditValue = "浏览";
            this.hyperLinkLogin.Location = new System.Drawing.Point(326, 95);
            this.hyperLinkLogin.Name = "hyperLinkLogin";
            this.hyperLinkLogin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkLogin.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkLogin.TabIndex = 24;
            this.hyperLinkLogin.Click += new System.EventHandler(this.hyperLinkLogin_Click);
            // 
            // hyperLinkTel
            // 
            this.hyperLinkTel.EditValue = "浏览";
            this.hyperLinkTel.Location = new System.Drawing.Point(326, 71);
            this.hyperLinkTel.Name = "hyperLinkTel";
            this.hyperLinkTel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkTel.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkTel.TabIndex = 22;
            this.hyperLinkTel.Click += new System.EventHandler(this.hyperLinkTel_Click);
            // 
            // hyperLinkSession
            // 
            this.hyperLinkSession.EditValue = "浏览";
            this.hyperLinkSession.Location = new System.Drawing.Point(326, 47);
            this.hyperLinkSession.Name = "hyperLinkSession";
            this.hyperLinkSession.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkSession.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkSession.TabIndex = 20;
            this.hyperLinkSession.Click += new System.EventHandler(this.hyperLinkSession_Click);
            // 
            // hyperLinkSystem
            // 
            this.hyperLinkSystem.EditValue = "浏览";
            this.hyperLinkSystem.Location = new System.Drawing.Point(326, 23);
            this.hyperLinkSystem.Name = "hyperLinkSystem";
            this.hyperLinkSystem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkSystem.Size = new System.Drawing.Size(33, 19);
            this.hyperLinkSystem.TabIndex = 18;
            this.hyperLinkSystem.Click += new System.EventHandler(this.hyperLinkSystem_Click);
            // 
            // labelNoteSound
            // 
            this.labelNoteSound.Location = new System.Drawing.Point(150, 192);
            this.labelNoteSound.Name = "labelNoteSound";
            this.labelNoteSound.Size = new System.Drawing.Size(11, 14);
            this.labelNoteSound.TabIndex = 64;
            this.labelNoteSound.Text = "d:";
            this.labelNoteSound.ToolTipTitle = "新留言请求";
            // 
            // labelRequestSound
            // 
            this.labelRequestSound.Location = new System.Drawing.Point(150, 169);
            this.labelRequestSound.Name = "labelRequestSound";
            this.labelRequestSound.Size = new System.Drawing.Size(11, 14);
            this.labelRequestSound.TabIndex = 63;
            this.labelRequestSound.Text = "d:";
            this.labelRequestSound.ToolTipTitle = "新请求提示";
            // 
            // labelNewTaskSound
            // 
            this.labelNewTaskSound.Location = new System.Drawing.Point(150, 145);
            this.labelNewTaskSound.Name = "labelNewTaskSound";
            this.labelNewTaskSound.Size = new System.Drawing.Size(11, 14);
            this.labelNewTaskSound.TabIndex = 62;
            this.labelNewTaskSound.Text = "d:";
            this.labelNewTaskSound.ToolTipTitle = "新任务提示";
            // 
            // labelNewMailSound
            // 
            this.labelNewMailSound.Location = new System.Drawing.Point(150, 121);
            this.labelNewMailSound.Name = "labelNewMailSound";
            this.labelNewMailSound.Size = new System.Drawing.Size(11, 14);
            this.labelNewMailSound.TabIndex = 61;
            this.labelNewMailSound.Text = "d:";
            this.labelNewMailSound.ToolTipTitle = "新邮件提示";
            // 
            // labelNewLoginSound
            // 
            this.labelNewLoginSound.Location = new System.Drawing.Point(150, 97);
            this.labelNewLoginSound.Name = "labelNewLoginSound";
            this.labelNewLoginSound.Size = new System.Drawing.Size(11, 14);
            this.labelNewLoginSound.TabIndex = 60;
            this.labelNewLoginSound.Text = "d:";
            this.labelNewLoginSound.ToolTipTitle = "新上线提示";
            // 
            // labelTelSound
            // 
            this.labelTelSound.Location = new System.Drawing.Point(150, 73);
            this.labelTelSound.Name = "labelTelSound";
            this.labelTelSound.Size = new System.Drawing.Size(11, 14);
            this.labelTelSound.TabIndex = 67;
            this.labelTelSound.Text = "d:";
            this.labelTelSound.ToolTipTitle = "电话铃声";
            // 
            // lablelSessionSound
            // 
            this.lablelSessionSound.Location = new System.Drawing.Point(150, 49);
            this.lablelSessionSound.Name = "lablelSessionSound";
            this.lablelSessionSound.Size = new System.Drawing.Size(11, 14);
            this.lablelSessionSound.TabIndex = 66;
            this.lablelSessionSound.Text = "d:";
            this.lablelSessionSound.ToolTipTitle = "会话消息";
            // 
            // pictureNote
            // 
            this.pictureNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureNote.EditValue = ((object)(resources.GetObject("pictureNote.EditValue")));
            this.pictureNote.Location = new System.Drawing.Point(112, 189);
            this.pictureNote.Name = "pictureNote";
            this.pictureNote.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureNote.Size = new System.Drawing.Size(24, 20);
            this.pictureNote.TabIndex = 58;
            this.pictureNote.Click += new System.EventHandler(this.pictureNote_Click);
            // 
            // pictureRequest
            // 
            this.pictureRequest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureRequest.EditValue = ((object)(resources.GetObject("pictureRequest.EditValue")));
            this.pictureRequest.Location = new System.Drawing.Point(112, 166);
            this.pictureRequest.Name = "pictureRequest";
            this.pictureRequest.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureRequest.Size = new System.Drawing.Size(24, 20);
            this.pictureRequest.TabIndex = 56;
            this.pictureRequest.Click += new System.EventHandler(this.pictureRequest_Click);
            // 
            // labelSystemSound
            // 
            this.labelSystemSound.Location = new System.Drawing.Point(150, 25);
            this.labelSystemSound.Name = "labelSystemSound";
            this.labelSystemSound.Size = new System.Drawing.Size(11, 14);
            this.labelSystemSound.TabIndex = 65;
            this.labelSystemSound.Text = "d:";
            this.labelSystemSound.ToolTipTitle = "系统消息";
            // 
            // pictureTask
            // 
            this.pictureTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureTask.EditValue = ((object)(resources.GetObject("pictureTask.EditValue")));
            this.pictureTask.Location = new System.Drawing.Point(112, 142);
            this.pictureTask.Name = "pictureTask";
            this.pictureTask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureTask.Size = new System.Drawing.Size(24, 20);
            this.pictureTask.TabIndex = 57;
            this.pictureTask.Click += new System.EventHandler(this.pictureTask_Click);
            // 
            // pictureMail
            // 
            this.pictureMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureMail.EditValue = ((object)(resources.GetObject("pictureMail.EditValue")));
            this.pictureMail.Location = new System.Drawing.Point(112, 118);
            this.pictureMail.Name = "pictureMail";
            this.pictureMail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureMail.Size = new System.Drawing.Size(24, 20);
            this.pictureMail.TabIndex = 59;
            this.pictureMail.Click += new System.EventHandler(this.pictureMail_Click);
            // 
            // pictureLogin
            // 
            this.pictureLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureLogin.EditValue = ((object)(resources.GetObject("pictureLogin.EditValue")));
            this.pictureLogin.Location = new System.Drawing.Point(112, 94);
            this.pictureLogin.Name = "pictureLogin";
            this.pictureLogin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureLogin.Size = new System.Drawing.Size(24, 20);
            this.pictureLogin.TabIndex = 55;
            this.pictureLogin.Click += new System.EventHandler(this.pictureLogin_Click);
            // 
            // pictureTel
            // 
            this.pictureTel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureTel.EditValue = ((object)(resources.GetObject("pictureTel.EditValue")));
            this.pictureTel.Location = new System.Drawing.Point(112, 70);
            this.pictureTel.Name = "pictureTel";
            this.pictureTel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureTel.Size = new System.Drawing.Size(24, 20);
            this.pictureTel.TabIndex = 52;
            this.pictureTel.Click += new System.EventHandler(this.pictureTel_Click);
            // 
            // pictureSession
            // 
            this.pictureSession.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureSession.EditValue = ((object)(resources.GetObject("pictureSession.EditValue")));
            this.pictureSession.Location = new System.Drawing.Point(112, 46);
            this.pictureSession.Name = "pictureSession";
            this.pictureSession.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureSession.Size = new System.Drawing.Size(24, 20);
            this.pictureSession.TabIndex = 53;
            this.pictureSession.Click += new System.EventHandler(this.pictureSession_Click);
            // 
            // pictureSystem
            // 
            this.pictureSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureSystem.EditValue = ((object)(resources.GetObject("pictureSystem.EditValue")));
            this.pictureSystem.Location = new System.Drawing.Point(112, 22);
            this.pictureSystem.Name = "pictureSystem";
            this.pictureSystem.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureSystem.Size = new System.Drawing.Size(24, 20);
            this.pictureSystem.TabIndex = 54;
            this.pictureSystem.Click += new System.EventHandler(this.pictureSystem_Click);
            // 
            // checkNote
            // 
            this.checkNote.Location = new System.Drawing.Point(19, 190);
            this.checkNote.Name = "checkNote";
            this.checkNote.Properties.Caption = "新留言提示";
            this.checkNote.Size = new System.Drawing.Size(87, 19);
            this.checkNote.TabIndex = 31;
            this.checkNote.CheckedChanged += new System.EventHandler(this.checkNote_CheckedChanged);
            // 
            // checkNewRequest
            // 
            this.checkNewRequest.Location = new System.Drawing.Point(19, 167);
            this.checkNewRequest.Name = "checkNewRequest";
            this.checkNewRequest.Properties.Caption = "新请求提示";
            this.checkNewRequest.Size = new System.Drawing.Size(87, 19);
            this.checkNewRequest.TabIndex = 29;
            this.checkNewRequest.CheckedChanged += new System.EventHandler(this.checkNewRequest_CheckedChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelControl16.Appearance.Options.UseBackColor = true;
            this.labelControl16.Location = new System.Drawing.Point(21, 3);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(328, 14);
            this.labelControl16.TabIndex = 51;
            this.labelControl16.Text = "声音类型          试听    声音文件路径                          更改";
            // 
            // checkNewTask
            // 
            this.checkNewTask.Location = new System.Drawing.Point(19, 143);
            this.checkNewTask.Name = "checkNewTask";
            this.checkNewTask.Properties.Caption = "新任务提示";
            this.checkNewTask.Size = new System.Drawing.Size(87, 19);
            this.checkNewTask.TabIndex = 27;
            this.checkNewTask.CheckedChanged += new System.EventHandler(this.checkNewTask_CheckedChanged);
            // 
            // checkNewMail
            // 
            this.checkNewMail.Location = new System.Drawing.Point(19, 119);
            this.checkNewMail.Name = "checkNewMail";
            this.checkNewMail.Properties.Caption = "新邮件提示";
            this.checkNewMail.Size = new System.Drawing.Size(87, 19);
            this.checkNewMail.TabIndex = 25;
            this.checkNewMail.CheckedChanged += new System.EventHandler(this.checkNewMail_CheckedChanged);
            // 
            // checkNewLogin
            // 
            this.checkNewLogin.Location = new System.Drawing.Point(19, 95);
            this.checkNewLogin.Name = "checkNewLogin";
            this.checkNewLogin.Properties.Caption = "新上线提示";
            this.checkNewLogin.Size = new System.Drawing.Size(87, 19);
            this.checkNewLogin.TabIndex = 23;
            this.checkNewLogin.CheckedChanged += new System.EventHandler(this.checkNewLogin_CheckedChanged);
            // 
            // checkTel
            // 
            this.checkTel.Location = new System.Drawing.Point(19, 71);
            this.checkTel.Name = "checkTel";
            this.checkTel.Properties.Caption = "电话铃声";
            this.checkTel.Size = new System.Drawing.Size(87, 19);
            this.checkTel.TabIndex = 21;
            this.checkTel.CheckedChanged += new System.EventHandler(this.checkTel_CheckedChanged);
            // 
            // checkSession
            // 
            this.checkSession.Location = new System.Drawing.Point(19, 47);
            this.checkSession.Name = "checkSession";
            this.checkSession.Properties.Caption = "会话消息";
            this.checkSession.Size = new System.Drawing.Size(87, 19);
            this.checkSession.TabIndex = 19;
            this.checkSession.CheckedChanged += new System.EventHandler(this.checkSession_CheckedChanged);
            // 
            // checkSystem
            // 
            this.checkSystem.Location = new System.Drawing.Point(19, 23);
            this.checkSystem.Name = "checkSystem";
            this.checkSystem.Properties.Caption = "系统消息";
            this.checkSystem.Size = new System.Drawing.Size(87, 19);
            this.checkSystem.TabIndex = 17;
            this.checkSystem.CheckedChanged += new System.EventHandler(this.checkSystem_CheckedChanged);
            // 
            // checkISSound
            // 
            this.checkISSound.Location = new System.Drawing.Point(21, -1);
            this.checkISSound.Name = "checkISSound";
            this.checkISSound.Properties.Caption = "启用声音";
            this.checkISSound.Size = new System.Drawing.Size(75, 19);
            this.checkISSound.TabIndex = 16;
            this.checkISSound.CheckedChanged += new System.EventHandler(this.checkISSound_CheckedChanged);
            // 
            // xtraTabPageSkin
            // 
            this.xtraTabPageSkin.Controls.Add(this.panelSkinA);
            this.xtraTabPageSkin.Controls.Add(this.labelControl6);
            this.xtraTabPageSkin.Controls.Add(this.labelSkinList);
            this.xtraTabPageSkin.Controls.Add(this.imageComboBoxSkinName);
            this.xtraTabPageSkin.Name = "xtraTabPageSkin";
            this.xtraTabPageSkin.Size = new System.Drawing.Size(407, 308);
            this.xtraTabPageSkin.Text = "皮肤设置";
            // 
            // panelSkinA
            // 
            this.panelSkinA.Controls.Add(this.skinB);
            this.panelSkinA.Controls.Add(this.skinC);
            this.panelSkinA.Controls.Add(this.skinA);
            this.panelSkinA.Location = new System.Drawing.Point(19, 33);
            this.panelSkinA.Name = "panelSkinA";
            this.panelSkinA.Size = new System.Drawing.Size(370, 189);
            this.panelSkinA.TabIndex = 5;
            // 
            // skinB
            // 
            this.skinB.Location = new System.Drawing.Point(58, 94);
            this.skinB.LookAndFeel.UseDefaultLookAndFeel = false;
            this.skinB.Name = "skinB";
            this.skinB.Size = new System.Drawing.Size(75, 23);
            this.skinB.TabIndex = 1;
            this.skinB.Text = "预览 C";
            // 
            // skinC
            // 
            this.skinC.EmbeddedNavigator.Name = "";
            this.skinC.Location = new System.Drawing.Point(18, 19);
            this.skinC.LookAndFeel.UseDefaultLookAndFeel = false;
            this.skinC.MainView = this.gridView1;
            this.skinC.Name = "skinC";
            this.skinC.Size = new System.Drawing.Size(163, 156);
            this.skinC.TabIndex = 1;
            this.skinC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.skinC;
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.skinC;
            this.gridView2.Name = "gridView2";
            // 
            // skinA
            // 
            this.skinA.Location = new System.Drawing.Point(190, 19);
            this.skinA.LookAndFeel.UseDefaultLookAndFeel = false;
            this.skinA.Name = "skinA";
            this.skinA.SelectedTabPage = this.xtraTabPage1;
            this.skinA.Size = new System.Drawing.Size(167, 156);
            this.skinA.TabIndex = 0;
            this.skinA.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.skinD);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(158, 124);
            this.xtraTabPage1.Text = "预览A";
            // 
            // skinD
            // 
            this.skinD.Location = new System.Drawing.Point(30, 49);
            this.skinD.LookAndFeel.UseDefaultLookAndFeel = false;
            this.skinD.Name = "skinD";
            this.skinD.Size = new System.Drawing.Size(84, 14);
            this.skinD.TabIndex = 0;
            this.skinD.Text = "这是一个预览页";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(158, 124);
            this.xtraTabPage2.Text = "预览B";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl6.Location = new System.Drawing.Point(317, 9);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 14);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "返回默认风格";
            this.labelControl6.Click += new System.EventHandler(this.labelControl6_Click);
            // 
            // labelSkinList
            // 
            this.labelSkinList.Location = new System.Drawing.Point(19, 9);
            this.labelSkinList.Name = "labelSkinList";
            this.labelSkinList.Size = new System.Drawing.Size(52, 14);
            this.labelSkinList.TabIndex = 3;
            this.labelSkinList.Text = "皮肤风格:";
            // 
            // imageComboBoxSkinName
            // 
            this.imageComboBoxSkinName.EditValue = "Default";
            this.imageComboBoxSkinName.Location = new System.Drawing.Point(77, 6);
            this.imageComboBoxSkinName.Name = "imageComboBoxSkinName";
            this.imageComboBoxSkinName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxSkinName.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("默认风格", "Default", -1)});
            this.imageComboBoxSkinName.Size = new System.Drawing.Size(218, 21);
            this.imageComboBoxSkinName.TabIndex = 33;
            this.imageComboBoxSkinName.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxSkinName_SelectedIndexChanged);
            // 
            // xtraTabPageRepository
            // 
            this.xtraTabPageRepository.Controls.Add(this.radioButtonClose);
            this.xtraTabPageRepository.Controls.Add(this.radioButtonOpen);
            this.xtraTabPageRepository.Controls.Add(this.comboBoxUser);
            this.xtraTabPageRepository.Controls.Add(this.panel1);
            this.xtraTabPageRepository.Controls.Add(this.txtPWD);
            this.xtraTabPageRepository.Controls.Add(this.txtRepositoryClassURL);
            this.xtraTabPageRepository.Controls.Add(this.txtRepositoryURL);
            this.xtraTabPageRepository.Controls.Add(this.lblPWd);
            this.xtraTabPageRepository.Controls.Add(this.lblUser);
            this.xtraTabPageRepository.Controls.Add(this.lblIsAutoLogin);
            this.xtraTabPageRepository.Controls.Add(this.lblClassR);
            this.xtraTabPageRepository.Controls.Add(this.lblRepository);
            this.xtraTabPageRepository.Name = "xtraTabPageRepository";
            this.xtraTabPageRepository.Size = new System.Drawing.Size(407, 308);
            this.xtraTabPageRepository.Text = "知识库设置";
            // 
            // radioButtonClose
            // 
            this.radioButtonClose.AutoSize = true;
            this.radioButtonClose.Location = new System.Drawing.Point(280, 102);
            this.radioButtonClose.Name = "radioButtonClose";
            this.radioButtonClose.Size = new System.Drawing.Size(97, 18);
            this.radioButtonClose.TabIndex = 37;
            this.radioButtonClose.Text = "关闭自动登录";
            this.radioButtonClose.UseVisualStyleBackColor = true;
            // 
            // radioButtonOpen
            // 
            this.radioButtonOpen.AutoSize = true;
            this.radioButtonOpen.Checked = true;
            this.radioButtonOpen.Location = new System.Drawing.Point(142, 102);
            this.radioButtonOpen.Name = "radioButtonOpen";
            this.radioButtonOpen.Size = new System.Drawing.Size(97, 18);
            this.radioButtonOpen.TabIndex = 36;
            this.radioButtonOpen.TabStop = true;
            this.radioButtonOpen.Text = "开启自动登录";
            this.radioButtonOpen.UseVisualStyleBackColor = true;
            this.radioButtonOpen.CheckedChanged += new System.EventHandler(this.radioButtonOpen_CheckedChanged);
            // 
            // comboBoxUser
            // 
            this.comboBoxUser.Location = new System.Drawing.Point(142, 136);
            this.comboBoxUser.Name = "comboBoxUser";
            this.comboBoxUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxUser.Properties.Items.AddRange(new object[] {
            "与BPFAQ{坐席端}用户名相同"});
            this.comboBoxUser.Size = new System.Drawing.Size(234, 21);
            this.comboBoxUser.TabIndex = 38;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(4, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 1);
            this.panel1.TabIndex = 4;
            // 
            // txtPWD
            // 
            this.txtPWD.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPWD.Location = new System.Drawing.Point(142, 171);
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.Properties.PasswordChar = '*';
            this.txtPWD.Size = new System.Drawing.Size(234, 21);
            this.txtPWD.TabIndex = 39;
            // 
            // txtRepositoryClassURL
            // 
            this.txtRepositoryClassURL.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtRepositoryClassURL.Location = new System.Drawing.Point(142, 66);
            this.txtRepositoryClassURL.Name = "txtRepositoryClassURL";
            this.txtRepositoryClassURL.Size = new System.Drawing.Size(234, 21);
            this.txtRepositoryClassURL.TabIndex = 35;
            // 
            // txtRepositoryURL
            // 
            this.txtRepositoryURL.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtRepositoryURL.Location = new System.Drawing.Point(142, 31);
            this.txtRepositoryURL.Name = "txtRepositoryURL";
            this.txtRepositoryURL.Size = new System.Drawing.Size(234, 21);
            this.txtRepositoryURL.TabIndex = 34;
            // 
            // lblPWd
            // 
            this.lblPWd.Location = new System.Drawing.Point(28, 174);
            this.lblPWd.Name = "lblPWd";
            this.lblPWd.Size = new System.Drawing.Size(96, 14);
            this.lblPWd.TabIndex = 2;
            this.lblPWd.Text = "知识库登录密码：";
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(28, 139);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(108, 14);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "知识库登录用户名：";
            // 
            // lblIsAutoLogin
            // 
            this.lblIsAutoLogin.Location = new System.Drawing.Point(28, 104);
            this.lblIsAutoLogin.Name = "lblIsAutoLogin";
            this.lblIsAutoLogin.Size = new System.Drawing.Size(84, 14);
            this.lblIsAutoLogin.TabIndex = 1;
            this.lblIsAutoLogin.Text = "是否自动登录：";
            // 
            // lblClassR
            // 
            this.lblClassR.Location = new System.Drawing.Point(28, 69);
            this.lblClassR.Name = "lblClassR";
            this.lblClassR.Size = new System.Drawing.Size(72, 14);
            this.lblClassR.TabIndex = 0;
            this.lblClassR.Text = "知识库地址：";
            // 
            // lblRepository
            // 
            this.lblRepository.Location = new System.Drawing.Point(28, 34);
            this.lblRepository.Name = "lblRepository";
            this.lblRepository.Size = new System.Drawing.Size(96, 14);
            this.lblRepository.TabIndex = 0;
            this.lblRepository.Text = "知识库管理地址：";
            // 
            // xtraTabPageOther
            // 
            this.xtraTabPageOther.Controls.Add(this.panelOther);
            this.xtraTabPageOther.Controls.Add(this.panelCue);
            this.xtraTabPageOther.Name = "xtraTabPageOther";
            this.xtraTabPageOther.Size = new System.Drawing.Size(407, 308);
            this.xtraTabPageOther.Text = "其它设置";
            // 
            // panelOther
            // 
            this.panelOther.Controls.Add(this.labelControl9);
            this.panelOther.Controls.Add(this.txtOfflineTime);
            this.panelOther.Controls.Add(this.checkOfflineTime);
            this.panelOther.Controls.Add(this.txtSendContent);
            this.panelOther.Controls.Add(this.checkIsAutoSend);
            this.panelOther.Controls.Add(this.checkIsToNotify);
            this.panelOther.Controls.Add(this.lblSavePath);
            this.panelOther.Controls.Add(this.btnChangSavePath);
            this.panelOther.Controls.Add(this.labelControl8);
            this.panelOther.Controls.Add(this.labelControl7);
            this.panelOther.Location = new System.Drawing.Point(6, 146);
            this.panelOther.Name = "panelOther";
            this.panelOther.Size = new System.Drawing.Size(397, 159);
            this.panelOther.TabIndex = 2;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(133, 129);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(182, 14);
            this.labelControl9.TabIndex = 55;
            this.labelControl9.Text = "分钟内为非活动状态,则显示\"离开\"";
            // 
            // txtOfflineTime
            // 
            this.txtOfflineTime.EditValue = "543";
            this.txtOfflineTime.Enabled = false;
            this.txtOfflineTime.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOfflineTime.Location = new System.Drawing.Point(95, 125);
            this.txtOfflineTime.Name = "txtOfflineTime";
            this.txtOfflineTime.Size = new System.Drawing.Size(33, 21);
            this.txtOfflineTime.TabIndex = 54;
            this.txtOfflineTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOfflineTime_KeyPress);
            // 
            // checkOfflineTime
            // 
            this.checkOfflineTime.Location = new System.Drawing.Point(18, 126);
            this.checkOfflineTime.Name = "checkOfflineTime";
            this.checkOfflineTime.Properties.Caption = "如果我在";
            this.checkOfflineTime.Size = new System.Drawing.Size(71, 19);
            this.checkOfflineTime.TabIndex = 53;
            this.checkOfflineTime.CheckedChanged += new System.EventHandler(this.checkOfflineTime_CheckedChanged);
            // 
            // txtSendContent
            // 
            this.txtSendContent.Enabled = false;
            this.txtSendContent.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSendContent.Location = new System.Drawing.Point(38, 77);
            this.txtSendContent.Name = "txtSendContent";
            this.txtSendContent.Size = new System.Drawing.Size(337, 21);
            this.txtSendContent.TabIndex = 51;
            // 
            // checkIsAutoSend
            // 
            this.checkIsAutoSend.Location = new System.Drawing.Point(18, 57);
            this.checkIsAutoSend.Name = "checkIsAutoSend";
            this.checkIsAutoSend.Properties.Caption = "应答时自动发送：";
            this.checkIsAutoSend.Size = new System.Drawing.Size(143, 19);
            this.checkIsAutoSend.TabIndex = 50;
            this.checkIsAutoSend.CheckedChanged += new System.EventHandler(this.checkIsAutoSend_CheckedChanged);
            // 
            // checkIsToNotify
            // 
            this.checkIsToNotify.Location = new System.Drawing.Point(18, 101);
            this.checkIsToNotify.Name = "checkIsToNotify";
            this.checkIsToNotify.Properties.Caption = "最小化时是否到托盘";
            this.checkIsToNotify.Size = new System.Drawing.Size(143, 19);
            this.checkIsToNotify.TabIndex = 52;
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSavePath.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.lblSavePath.Location = new System.Drawing.Point(126, 34);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(206, 20);
            this.lblSavePath.TabIndex = 48;
            this.lblSavePath.ToolTipTitle = "文件保存路径";
            // 
            // btnChangSavePath
            // 
            this.btnChangSavePath.Location = new System.Drawing.Point(336, 32);
            this.btnChangSavePath.Name = "btnChangSavePath";
            this.btnChangSavePath.Size = new System.Drawing.Size(39, 23);
            this.btnChangSavePath.TabIndex = 49;
            this.btnChangSavePath.Text = "更改";
            this.btnChangSavePath.Click += new System.EventHandler(this.btnChangSavePath_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 36);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(108, 14);
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "接收文件保存路径：";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(4, 5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "其它设置";
            // 
            // panelCue
            // 
            this.panelCue.Controls.Add(this.chkShowInviteTip);
            this.panelCue.Controls.Add(this.checkIsSystemInfoCue);
            this.panelCue.Controls.Add(this.checkIsNewInfoCue);
            this.panelCue.Controls.Add(this.checkIsRequestCue);
            this.panelCue.Controls.Add(this.checkIsOfflineCue);
            this.panelCue.Controls.Add(this.checkIsFormCue);
            this.panelCue.Controls.Add(this.checkIsSatisfactoryCue);
            this.panelCue.Controls.Add(this.checkIsNewMailCue);
            this.panelCue.Controls.Add(this.labelControl5);
            this.panelCue.Controls.Add(this.checkIsNewLoginCue);
            this.panelCue.Location = new System.Drawing.Point(5, 3);
            this.panelCue.Name = "panelCue";
            this.panelCue.Size = new System.Drawing.Size(398, 137);
            this.panelCue.TabIndex = 1;
            // 
            // checkIsSystemInfoCue
            // 
            this.checkIsSystemInfoCue.Enabled = false;
            this.checkIsSystemInfoCue.Location = new System.Drawing.Point(229, 85);
            this.checkIsSystemInfoCue.Name = "checkIsSystemInfoCue";
            this.checkIsSystemInfoCue.Properties.Caption = "接收系统通知";
            this.checkIsSystemInfoCue.Size = new System.Drawing.Size(131, 19);
            this.checkIsSystemInfoCue.TabIndex = 47;
            // 
            // checkIsNewInfoCue
            // 
            this.checkIsNewInfoCue.Location = new System.Drawing.Point(28, 85);
            this.checkIsNewInfoCue.Name = "checkIsNewInfoCue";
            this.checkIsNewInfoCue.Properties.Caption = "收到消息提示";
            this.checkIsNewInfoCue.Size = new System.Drawing.Size(122, 19);
            this.checkIsNewInfoCue.TabIndex = 46;
            // 
            // checkIsRequestCue
            // 
            this.checkIsRequestCue.Location = new System.Drawing.Point(229, 25);
            this.checkIsRequestCue.Name = "checkIsRequestCue";
            this.checkIsRequestCue.Properties.Caption = "请求服务提示";
            this.checkIsRequestCue.Size = new System.Drawing.Size(131, 19);
            this.checkIsRequestCue.TabIndex = 41;
            // 
            // checkIsOfflineCue
            // 
            this.checkIsOfflineCue.Location = new System.Drawing.Point(229, 65);
            this.checkIsOfflineCue.Name = "checkIsOfflineCue";
            this.checkIsOfflineCue.Properties.Caption = "收到离线留言提示";
            this.checkIsOfflineCue.Size = new System.Drawing.Size(147, 19);
            this.checkIsOfflineCue.TabIndex = 45;
            // 
            // checkIsFormCue
            // 
            this.checkIsFormCue.Location = new System.Drawing.Point(229, 44);
            this.checkIsFormCue.Name = "checkIsFormCue";
            this.checkIsFormCue.Properties.Caption = "收到表单提示";
            this.checkIsFormCue.Size = new System.Drawing.Size(131, 19);
            this.checkIsFormCue.TabIndex = 43;
            // 
            // checkIsSatisfactoryCue
            // 
            this.checkIsSatisfactoryCue.Location = new System.Drawing.Point(28, 65);
            this.checkIsSatisfactoryCue.Name = "checkIsSatisfactoryCue";
            this.checkIsSatisfactoryCue.Properties.Caption = "收到满意度提示";
            this.checkIsSatisfactoryCue.Size = new System.Drawing.Size(134, 19);
            this.checkIsSatisfactoryCue.TabIndex = 44;
            // 
            // checkIsNewMailCue
            // 
            this.checkIsNewMailCue.Location = new System.Drawing.Point(28, 45);
            this.checkIsNewMailCue.Name = "checkIsNewMailCue";
            this.checkIsNewMailCue.Properties.Caption = "收到新邮件提示";
            this.checkIsNewMailCue.Size = new System.Drawing.Size(134, 19);
            this.checkIsNewMailCue.TabIndex = 42;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(5, 5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "提示设置";
            // 
            // checkIsNewLoginCue
            // 
            this.checkIsNewLoginCue.Location = new System.Drawing.Point(28, 25);
            this.checkIsNewLoginCue.Name = "checkIsNewLoginCue";
            this.checkIsNewLoginCue.Properties.Caption = "新上线提示";
            this.checkIsNewLoginCue.Size = new System.Drawing.Size(111, 19);
            this.checkIsNewLoginCue.TabIndex = 40;
            // 
            // btnSbmit
            // 
            this.btnSbmit.Location = new System.Drawing.Point(229, 349);
            this.btnSbmit.Name = "btnSbmit";
            this.btnSbmit.Size = new System.Drawing.Size(59, 23);
            this.btnSbmit.TabIndex = 53;
            this.btnSbmit.Text = "确定";
            this.btnSbmit.Click += new System.EventHandler(this.btnSbmit_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(355, 349);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(59, 23);
            this.btnExit.TabIndex = 54;
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(292, 349);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(59, 23);
            this.btnApply.TabIndex = 55;
            this.btnApply.Text = "应用";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "打开文件";
            this.openFileDialog.Filter = "wav 文件|*.wav";
            this.openFileDialog.Title = "打开声音文件";
            // 
            // chkShowInviteTip
            // 
            this.chkShowInviteTip.Location = new System.Drawing.Point(28, 105);
            this.chkShowInviteTip.Name = "chkShowInviteTip";
            this.chkShowInviteTip.Properties.Caption = "网站有新访客时提示";
            this.chkShowInviteTip.Size = new System.Drawing.Size(134, 19);
            this.chkShowInviteTip.TabIndex = 48;
            // 
            // Frm_SystemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 384);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSbmit);
            this.Controls.Add(this.xtraTabControlSystemConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SystemSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.Frm_SystemSetting_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_SystemSetting_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSystemConfig)).EndInit();
            this.xtraTabControlSystemConfig.ResumeLayout(false);
            this.xtraTabPageLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkStartupLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLogonAutoLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSavePwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoLogin.Properties)).EndInit();
            this.xtraTabPageHotKey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSendInfo)).EndInit();
            this.panelControlSendInfo.ResumeLayout(false);
            this.panelControlSendInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlImage)).EndInit();
            this.panelControlImage.ResumeLayout(false);
            this.panelControlImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImageHotKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOneKey)).EndInit();
            this.panelControlOneKey.ResumeLayout(false);
            this.panelControlOneKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOneKeyHotKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlWindows)).EndInit();
            this.panelControlWindows.ResumeLayout(false);
            this.panelControlWindows.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWindowsHotKey.Properties)).EndInit();
            this.xtraTabPageSound.ResumeLayout(false);
            this.xtraTabPageSound.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSound)).EndInit();
            this.panelSound.ResumeLayout(false);
            this.panelSound.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkRequest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkSession.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureRequest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSession.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewRequest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNewLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSession.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkISSound.Properties)).EndInit();
            this.xtraTabPageSkin.ResumeLayout(false);
            this.xtraTabPageSkin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSkinA)).EndInit();
            this.panelSkinA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinA)).EndInit();
            this.skinA.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxSkinName.Properties)).EndInit();
            this.xtraTabPageRepository.ResumeLayout(false);
            this.xtraTabPageRepository.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPWD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepositoryClassURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepositoryURL.Properties)).EndInit();
            this.xtraTabPageOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelOther)).EndInit();
            this.panelOther.ResumeLayout(false);
            this.panelOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfflineTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkOfflineTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsAutoSend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsToNotify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCue)).EndInit();
            this.panelCue.ResumeLayout(false);
            this.panelCue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsSystemInfoCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsNewInfoCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsRequestCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsOfflineCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsFormCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsSatisfactoryCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsNewMailCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsNewLoginCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInviteTip.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 快捷键HotKey设置
        /// </summary>
        private string m_WindowsDfKey = "Alt+F1";//快捷键窗体控制
        private string m_ImageDfKey = "Ctrl+Shift+A";//快捷键屏幕截图
        private string m_OneKeyDfKey = "Alt+N";//快捷键一键客服

        private string cruuWindowsKey = "";//保存当前窗体控制快捷键
        private string cruuImageKey = "";//保存当前屏幕截图快捷键
        private string cruuOneKey = "";//保存一键客服快捷键

        private string m_SystemConfig = "\\SystemConfig.Data";
        private string m_PersonalConfig = "\\PersonalConfig.Data";
        private string m_ProxyConfig = "\\ProxyConfig.Data";
        /// <summary>
        /// 当前用户配置文件夹名称
        /// </summary>
        private string m_MyFolder = "\\" + IxdaVia.AgsConnection.CurrentAgsConnection.UserName;

        #endregion

        #region 页面构造函数

        /// <summary>
        /// 系统设置界面构造函数
        /// </summary>
        public Frm_SystemSetting(bool isUserFaq)
        {
            InitializeComponent();
            m_SystemPath = IxdaVia.Util.AppPath;
            if (!isUserFaq)
            {
                this.xtraTabControlSystemConfig.TabPages.Remove(xtraTabPageRepository);
            }
        }
        #endregion

        #region 页面加载方法
        /// <summary>
        /// 页面加载方法
        /// </summary>
        private void Frm_SystemSetting_Load(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(Frm_SystemSetting_Load), new object[] { sender, e });
            }
            else
            {
                ucAgencySet.ReadInfo();
                #region 读取Xml配置

                //读取子页面配置
                InitDataLogin();
                InitDataHotKey();
                InitDataSound();
                string skinStyle = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "Skin", null, false);
                if (!string.IsNullOrEmpty(skinStyle))
                {
                    ToolBox.CruuSkin = skinStyle;
                }
                else
                {
                    ToolBox.CruuSkin = "Default";
                }
                SetImageComBox();
                InitKBS();
                InitOther();
                #endregion

                {//权限设置 限制部分按钮权限
                    Model.Agent tempAgent = IxdaVia.Util.MyUser;
                    if (tempAgent != null && tempAgent.Role != Model.Role.TECH)
                    {
                        this.SetRights();
                    }
                }
            }
        }
        #endregion

        #region 定位到指定页面
        /// <summary>
        /// 定位到指定页面
        /// </summary>
        /// <param name="pageType"></param>
        public void SetDisplayPaeg(ItemType pageType)
        {
            switch (pageType)
            {
                case ItemType.LoginSet:
                    this.xtraTabControlSystemConfig.SelectedTabPage = xtraTabPageLogin;
                    break;
                case ItemType.HotKeySet:
                    this.xtraTabControlSystemConfig.SelectedTabPage = xtraTabPageHotKey;
                    break;
                case ItemType.SoundSet:
                    this.xtraTabControlSystemConfig.SelectedTabPage = xtraTabPageSound;
                    break;
                case ItemType.SkinSet:
                    this.xtraTabControlSystemConfig.SelectedTabPage = xtraTabPageSkin;
                    break;
                case ItemType.KbsSet:
                    this.xtraTabControlSystemConfig.SelectedTabPage = xtraTabPageRepository;
                    break;
                case ItemType.OtherSet:
                    this.xtraTabControlSystemConfig.SelectedTabPage = xtraTabPageOther;
                    break;
            }
        }
        /// <summary>
        /// 指定设置tabpage的索引消息类型
        /// </summary>
        public enum ItemType
        {
            LoginSet = 0,
            HotKeySet = 1,
            SoundSet = 2,
            SkinSet = 3,
            KbsSet = 4,
            OtherSet = 5,
            // The main window's menu names the same pages in the same order.
            Generality = LoginSet,
            RealTimeWeb = HotKeySet,
            RealTimeChat = SoundSet,
            ShanCommunication = SkinSet,
            KBS = KbsSet,
            OLServer = OtherSet
        }
        #endregion

        #region 登录设置
        /// <summary>
        /// 初始化登录设置到页面
        /// </summary>
        private void InitDataLogin()
        {
            this.checkAutoLogin.Checked = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsAutoLogin", null, false).Equals("1");
            this.checkLogonAutoLogin.Checked = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsNetBreakAutoLink", null, false).Equals("1");
            this.checkSavePwd.Checked = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsSavePassWord", null, false).Equals("1");
            this.checkStartupLogin.Checked = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + m_ProxyConfig, "IsAutoRun", null, false).Equals("1");
        }
        #endregion

        #region 热键设置
        /// <summary>
        /// 初始化热键设置到页面
        /// </summary>
        private void InitDataHotKey()
        {
            if (JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "Enter", null, false).Equals("1"))
            {
                radioCtrlAndEnter.Checked = true;
            }
            else
            {
                radioEnter.Checked = true;
            }

            string windowsKey = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "WindowControl", "HotKey", false);
            this.cruuWindowsKey = windowsKey;
            if (windowsKey.Equals(m_WindowsDfKey))
            {
                radioWindowsDf.Checked = true;
            }
            else
            {
                radioWindowsSelf.Checked = true;
                this.txtWindowsHotKey.Text = windowsKey;
            }

            string imageKey = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "CutScreen", "HotKey", false);
            this.cruuImageKey = imageKey;
            if (imageKey.Equals(m_ImageDfKey))
            {
                radioImageDf.Checked = true;
            }
            else
            {
                radioImageSelf.Checked = true;
                this.txtImageHotKey.Text = imageKey;
            }

            string oneKey = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "ServiceKey", "HotKey", false);
            this.cruuOneKey = oneKey;
            if (oneKey.Equals(m_OneKeyDfKey))
            {
                radioOneKeyDf.Checked = true;
            }
            else
            {
                radioOneKeySelf.Checked = true;
                this.txtOneKeyHotKey.Text = oneKey;
            }
        }
        #endregion

        #region 声音设置

        #region 声音设置页面
        /// <summary>
        /// 设置替换声音
        /// </summary>
        /// <param name="type">声音类型</param>
        private void SetNewPath(Model.SoundType type)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string newFilePath = openFileDialog.FileName;
                string filePathShort = newFilePath.Length < 20 ? newFilePath : newFilePath.Substring(0, 16) + "......";
                switch (type)
                {
                    case Model.SoundType.SystemInfo:
                        this.labelSystemSound.Text = filePathShort;
                        this.labelSystemSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[0].FilePath = newFilePath;
                        break;
                    case Model.SoundType.NewSessionInfo:
                        this.lablelSessionSound.Text = filePathShort;
                        this.lablelSessionSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[5].FilePath = newFilePath;
                        break;
                    case Model.SoundType.UserLogin:
                        this.labelNewLoginSound.Text = filePathShort;
                        this.labelNewLoginSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[1].FilePath = newFilePath;
                        break;
                    case Model.SoundType.NewMailInfo:
                        this.labelNewMailSound.Text = filePathShort;
                        this.labelNewMailSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[2].FilePath = newFilePath;
                        break;
                    case Model.SoundType.FormContent:
                        this.labelNoteSound.Text = filePathShort;
                        this.labelNoteSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[3].FilePath = newFilePath;
                        break;
                    case Model.SoundType.SatisfactoryScore:
                        this.labelRequestSound.Text = filePathShort;
                        this.labelRequestSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[4].FilePath = newFilePath;
                        break;
                    case Model.SoundType.PromptMessage:
                        this.labelNewTaskSound.Text = filePathShort;
                        this.labelNewTaskSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[6].FilePath = newFilePath;
                        break;
                    case Model.SoundType.Telephone:
                        this.labelTelSound.Text = filePathShort;
                        this.labelTelSound.ToolTip = newFilePath;
                        if (ToolBox.cruuSoundList != null) ToolBox.cruuSoundList.SoundListAll[7].FilePath = newFilePath;
                        break;
                }
            }
        }
        #endregion

        #region 初始化声音到页面
        /// <summary>
        /// 初始化声音到页面
        /// </summary>
        private void InitDataSound()
        {
            if (ToolBox.cruuSoundList != null)
            {
                this.labelDF.Enabled = ToolBox.cruuSoundList.IsUse;
                this.panelSound.Enabled = ToolBox.cruuSoundList.IsUse;
                RestSound();
            }
            else
            {
                ToolBox.InitSound();
                RestSound();
            }
        }
        /// <summary>
        /// 设置声音
        /// </summary>
        private void RestSound()
        {
            if (ToolBox.cruuSoundList != null)
            {
                this.checkISSound.Checked = ToolBox.cruuSoundList.IsUse;
                string FilePathShort = "";
                bool IsUser = false;
                foreach (Model.Sound sound in ToolBox.cruuSoundList.SoundListAll)
                {
                    FilePathShort = sound.FilePath.Length < 20 ? sound.FilePath : sound.FilePath.Substring(0, 16) + "......";
                    IsUser = sound.IsUser;
                    switch (sound.SoundType)
                    {
                        case Model.SoundType.SystemInfo:
                            this.checkSystem.Checked = IsUser;
                            this.labelSystemSound.Text = FilePathShort;
                            this.labelSystemSound.ToolTip = sound.FilePath;
                            break;
                        case Model.SoundType.NewSessionInfo:
                            this.checkSession.Checked = IsUser;
                            this.lablelSessionSound.Text = FilePathShort;
                            this.lablelSessionSound.ToolTip = sound.FilePath;
                            break;
                        case Model.SoundType.UserLogin:
                            this.checkNewLogin.Checked = IsUser;
                            this.labelNewLoginSound.Text = FilePathShort;
                            this.labelNewLoginSound.ToolTip = sound.FilePath;
                            break;
                        case Model.SoundType.NewMailInfo:
                            this.checkNewMail.Checked = IsUser;
                            this.labelNewMailSound.Text = FilePathShort;
                            this.labelNewMailSound.ToolTip = sound.FilePath;
                            break;
                        case Model.SoundType.FormContent:
                            this.checkNote.Checked = IsUser;
                            this.labelNoteSound.Text = FilePathShort;
                            this.labelNoteSound.ToolTip = sound.FilePath;
                            break;
                        case Model.SoundType.SatisfactoryScore:
                            this.checkNewRequest.Checked = IsUser;
                            this.labelRequestSound.Text = FilePathShort;
                            this.labelRequestSound.ToolTip = sound.FilePath;
                            break;
                        case Model.SoundType.PromptMessage:
                            this.checkNewTask.Checked = IsUser;
                            this.labelNewTaskSound.Text = FilePathShort;
                            this.labelNewTaskSound.ToolTip = sound.FilePath;
                            break;
                        case Model.SoundType.Telephone:
                            this.checkTel.Checked = IsUser;
                            this.labelTelSound.Text = FilePathShort;
                            this.labelTelSound.ToolTip = sound.FilePath;
                            break;
                    }
                }
            }
        }
        #endregion

        #endregion

        #region 皮肤设置

        #region 初始化皮肤设置
        /// <summary>
        /// 初始化皮肤设置
        /// </summary>
        public void InitSkin()
        {
            string skinStyle = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "Skin", null, false);
            if (!string.IsNullOrEmpty(skinStyle))
            {
                ToolBox.CruuSkin = skinStyle;
            }
            else
            {
                ToolBox.CruuSkin = "Default";
            }
            ChangSkin(ToolBox.CruuSkin);
            SubmitChangSkin(ToolBox.CruuSkin);
        }
        /// <summary>
        /// 初始化下拉框中选中的皮肤
        /// </summary>
        private void SetImageComBox()
        {
            int intSelectNum = 0;
            foreach (DevExpress.Skins.SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
            {
                string SkinName = "";
                string SkinNameKey = "";
                switch (skin.SkinName)
                {
                    case "Office 2007 Blue":
                        SkinName = "Office 2007 蓝色";
                        break;
                    case "Office 2007 Black":
                        SkinName = "Office 2007 黑色";
                        break;
                    case "Office 2007 Silver":
                        SkinName = "Office 2007 银色";
                        break;
                    case "Office 2007 Green":
                        SkinName = "Office 2007 绿色";
                        break;
                    case "Office 2007 Pink":
                        SkinName = "Office 2007 粉红色";
                        break;
                    case "Coffee":
                        SkinName = "咖啡时光";
                        break;
                    case "Liquid Sky":
                        SkinName = "清澈天空";
                        break;
                    case "London Liquid Sky":
                        SkinName = "伦敦的天空";
                        break;
                    case "Glass Oceans":
                        SkinName = "玻璃海洋";
                        break;
                    case "Stardust":
                        SkinName = "星尘";
                        break;
                    case "Xmas 2008 Blue":
                        SkinName = "蓝色圣诞节";
                        break;
                    case "Valentine":
                        SkinName = "浪漫情人节";
                        break;
                    case "McSkin":
                        SkinName = "摩纳哥风格";
                        break;
                    case "Caramel":
                        SkinName = "焦糖";
                        break;
                    case "Money Twins":
                        SkinName = "浩瀚海洋";
                        break;
                    case "Lilian":
                        SkinName = "历练";
                        break;
                    case "The Asphalt World":
                        SkinName = "沥青世界";
                        break;
                    case "iMaginary":
                        SkinName = "假想";
                        break;
                    case "Black":
                        SkinName = "黑色风格";
                        break;
                    case "Blue":
                        SkinName = "蓝色风格";
                        break;
                    default:
                        {
                            SkinName = skin.SkinName;
                            break;
                        }
                }
                SkinNameKey = skin.SkinName;
                if (!string.IsNullOrEmpty(SkinName) && !string.IsNullOrEmpty(SkinNameKey))
                {
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(SkinName, SkinNameKey);
                    imageComboBoxSkinName.Properties.Items.Add(item);
                    if (SkinNameKey.Equals(ToolBox.CruuSkin))
                    {
                        intSelectNum = imageComboBoxSkinName.Properties.Items.Count - 1;
                    }
                }
            }
            this.imageComboBoxSkinName.SelectedIndex = intSelectNum;
        }
        #endregion

        #endregion

        #region 知识库设置
        /// <summary>
        /// 初始化知识库页面
        /// </summary>
        private void InitKBS()
        {
            if ("1".Equals(JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsAutoLoginKBS", null, false)))
            {
                radioButtonOpen.Checked = true;
            }
            else
            {
                radioButtonClose.Checked = true;
            }
            string strUser = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "KBSUserName", null, true);
            string strPWD = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "KBSPassWord", null, true);
            string strKBSURL = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "CommonConfigURL", null, false);
            string strClassKBSURL = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "AltitudeClassURL", null, false);
            this.txtRepositoryURL.Text = strKBSURL;
            this.txtRepositoryClassURL.Text = strClassKBSURL;
            this.comboBoxUser.Text = strUser;
            this.txtPWD.Text = strPWD;
        }
        #endregion

        #region 其它设置
        /// <summary>
        /// 初始化其它设置
        /// </summary>
        private void InitOther()
        {
            if (ToolBox.CruuOther != null)
            {
                this.checkIsNewLoginCue.Checked = ToolBox.CruuOther.IsNewLoginCue;
                this.checkIsNewMailCue.Checked = ToolBox.CruuOther.IsNewMailCue;
                this.checkIsRequestCue.Checked = ToolBox.CruuOther.IsRequestCue;
                this.checkIsOfflineCue.Checked = ToolBox.CruuOther.IsOfflineCue;
                this.checkIsSatisfactoryCue.Checked = ToolBox.CruuOther.IsSatisfactoryCue;
                this.checkIsFormCue.Checked = ToolBox.CruuOther.IsFormCue;
                this.checkIsNewInfoCue.Checked = ToolBox.CruuOther.IsNewInfoCue;
                this.checkIsSystemInfoCue.Checked = ToolBox.CruuOther.IsSystemInfoCue;
                this.checkIsToNotify.Checked = ToolBox.CruuOther.IsToNotify;
                this.checkIsAutoSend.Checked = ToolBox.CruuOther.IsUseAutoSend;
                this.txtSendContent.Text = ToolBox.CruuOther.AutoSendContent;
                this.txtSendContent.ToolTip = this.txtSendContent.Text;
            }
            string cruuSavePath = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "SaveFileDir", null, false);
            lblSavePath.Text = cruuSavePath;
            lblSavePath.ToolTip = cruuSavePath;

            //离开时间
            this.txtOfflineTime.Focus();
            this.txtOfflineTime.Text = JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "DepartureTime", null, false);
            if (JALLEVIO.Login.XmlUpdate.GetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "AllowDepartureTime", null, false).Equals("TRUE"))
                this.checkOfflineTime.Checked = true;
            else
            {
                this.checkOfflineTime.Checked = false;
                this.txtOfflineTime.Enabled = false;
            }
            Model.Agent myUser = IxdaVia.Util.MyUser;
            if (myUser == null || !myUser.IsAgent)
            {
                this.chkShowInviteTip.Enabled = false;
                return;
            }
            this.chkShowInviteTip.Enabled = true;
            //弹出邀请客户对话窗口
            string inviteSetConfig = JALLEVIO.Login.XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + "InviteConfig.Data", "IsShowTip", null, false);
            if (!string.IsNullOrEmpty(inviteSetConfig) && inviteSetConfig.ToLower() == "true")
            {
                this.chkShowInviteTip.Checked = true;
            }
            else
            {
                this.chkShowInviteTip.Checked = false;
            }
        }
        public event Kc OnKc;
        /// <summary>
        /// 通知客户端
        /// </summary>
        public delegate void Kc();
        #endregion

        #region 系统基本设置保存


        /// <summary>
        /// 改变皮肤界面的皮肤颜色
        /// </summary>
        /// <param name="SkinName"></param>
        private void ChangSkin(string SkinName)
        {
            this.panelSkinA.LookAndFeel.SkinName = SkinName;
            this.skinA.LookAndFeel.SkinName = SkinName;
            this.skinB.LookAndFeel.SkinName = SkinName;
            this.skinC.LookAndFeel.SkinName = SkinName;
            this.skinD.LookAndFeel.SkinName = SkinName;
        }
        /// <summary>
        /// 提交改变的设置
        /// </summary>
        /// <param name="SkinName"></param>
        private void SubmitChangSkin(string SkinName)
        {
            DevExpress.Utils.WaitDialogForm _waitForm = null;
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(SkinName);
            }
            finally
            {
                if (_waitForm != null) _waitForm.Close();
            }
        }
        /// <summary>
        /// 保存登录配置
        /// </summary>
        private void SaveLogin()
        {
            //保存登录设置
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsAutoLogin", null, this.checkAutoLogin.Checked ? "1" : "0", false);
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsNetBreakAutoLink", null, this.checkLogonAutoLogin.Checked ? "1" : "0", false);
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsSavePassWord", null, this.checkSavePwd.Checked ? "1" : "0", false);
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + m_ProxyConfig, "IsAutoRun", null, this.checkStartupLogin.Checked ? "1" : "0", false);
            if (this.checkStartupLogin.Checked)
            {
                JALLEVIO.Login.Frm_Login.AuToExeRedEdit(JALLEVIO.Login.Frm_Login.RegType.set);
            }
            else
            {
                JALLEVIO.Login.Frm_Login.AuToExeRedEdit(JALLEVIO.Login.Frm_Login.RegType.remove);
            }
            ucAgencySet.SaveInfo();

        }
        /// <summary>
        /// 保存热键配置
        /// </summary>
        private void SaveHotKey()
        {
            //保存快捷键
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "Enter", null, radioCtrlAndEnter.Checked ? "1" : "0", false);
            IxdaVia.Util.CtrlEnter = radioCtrlAndEnter.Checked;

            if (radioWindowsDf.Checked)
            {
                if (!cruuWindowsKey.Equals(m_WindowsDfKey))
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "WindowControl", "HotKey", m_WindowsDfKey, false);
                    this.cruuWindowsKey = m_WindowsDfKey;
                    ToolBox.RegKey(this.Owner.Handle, m_WindowsDfKey, 10000);
                }
            }
            else
            {
                string CutstomWindos = !(this.txtWindowsHotKey.Text.Equals("") || this.txtWindowsHotKey.Text.Equals("无")) ? this.txtWindowsHotKey.Text : m_WindowsDfKey;
                if (!cruuWindowsKey.Equals(CutstomWindos))
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "WindowControl", "HotKey", CutstomWindos, false);
                    this.cruuWindowsKey = CutstomWindos;
                    ToolBox.RegKey(this.Owner.Handle, CutstomWindos, 10000);
                }
            }
            if (radioImageDf.Checked)
            {
                if (!cruuImageKey.Equals(m_ImageDfKey))
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "CutScreen", "HotKey", m_ImageDfKey, false);
                    this.cruuImageKey = m_ImageDfKey;
                    ToolBox.RegKey(this.Owner.Handle, m_ImageDfKey, 20000);
                }
            }
            else
            {
                string CutstomCapture = !(this.txtImageHotKey.Text.Equals("") || this.txtImageHotKey.Text.Equals("无")) ? this.txtImageHotKey.Text : m_ImageDfKey;
                if (!cruuImageKey.Equals(CutstomCapture))
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "CutScreen", "HotKey", CutstomCapture, false);
                    this.cruuImageKey = CutstomCapture;
                    ToolBox.RegKey(this.Owner.Handle, CutstomCapture, 20000);
                }
            }
            if (radioOneKeyDf.Checked)
            {
                if (!cruuOneKey.Equals(m_OneKeyDfKey))
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "ServiceKey", "HotKey", m_OneKeyDfKey, false);
                    this.cruuOneKey = m_OneKeyDfKey;
                    ToolBox.RegKey(this.Owner.Handle, m_OneKeyDfKey, 30000);
                }
            }
            else
            {
                string OneKeyServices = !(this.txtOneKeyHotKey.Text.Equals("") || this.txtOneKeyHotKey.Text.Equals("无")) ? this.txtOneKeyHotKey.Text : m_OneKeyDfKey;
                if (!cruuOneKey.Equals(OneKeyServices))
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "ServiceKey", "HotKey", OneKeyServices, false);
                    this.cruuOneKey = OneKeyServices;
                    ToolBox.RegKey(this.Owner.Handle, OneKeyServices, 30000);
                }
            }
        }
        /// <summary>
        /// 保存声音配置
        /// </summary>
        private void SaveSound()
        {
            IxdaVia.FaqLocalDBHelper.Current.DeleteObjects<Model.SoundList>(delegate(Model.SoundList soundList) { return soundList.GetName().Equals("声音设置"); });
            IxdaVia.FaqLocalDBHelper.Current.StoreObject<Model.SoundList>(ToolBox.cruuSoundList);
        }
        /// <summary>
        /// 保存皮肤配置
        /// </summary>
        private void SaveSkin()
        {
            string SkinName = ((DevExpress.XtraEditors.Controls.ComboBoxItem)(this.imageComboBoxSkinName.Properties.Items[imageComboBoxSkinName.SelectedIndex])).Value.ToString();
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "Skin", null, SkinName, false);
            InitSkin();
        }
        /// <summary>
        /// 保存知识库
        /// </summary>
        private void SaveKBS()
        {
            if (this.comboBoxUser.Text.Trim().Equals("") && radioButtonOpen.Checked)
            {
                MessageBox.Show("当选择自动登录时，帐号不能为空");
                return;
            }
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "IsAutoLoginKBS", null, this.radioButtonOpen.Checked ? "1" : "0", false);
            string strCommonUser = "";
            if (this.comboBoxUser.Text.Equals("与BPFAQ{坐席端}用户名相同"))
            {
                strCommonUser = IxdaVia.AgsConnection.CurrentAgsConnection.UserName;
                strCommonUser = strCommonUser.Substring(0, strCommonUser.IndexOf('_'));
            }
            else
            {
                strCommonUser = this.comboBoxUser.Text;
            }
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "KBSUserName", null, strCommonUser, true);
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "KBSPassWord", null, this.txtPWD.Text, true);
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "CommonConfigURL", null, this.txtRepositoryURL.Text, false);
            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "AltitudeClassURL", null, this.txtRepositoryClassURL.Text, false);
            if (OnKc != null) OnKc();
        }
        /// <summary>
        ///  保存其他设置
        /// </summary>
        private void SaveOtherSet()
        {
            bool IsSave = false;
            if (!ToolBox.CruuOther.IsFormCue.Equals(this.checkIsFormCue.Checked))
            {
                ToolBox.CruuOther.IsFormCue = this.checkIsFormCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsNewInfoCue.Equals(this.checkIsNewInfoCue.Checked))
            {
                ToolBox.CruuOther.IsNewInfoCue = this.checkIsNewInfoCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsNewLoginCue.Equals(this.checkIsNewLoginCue.Checked))
            {
                ToolBox.CruuOther.IsNewLoginCue = this.checkIsNewLoginCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsNewMailCue.Equals(this.checkIsNewMailCue.Checked))
            {
                ToolBox.CruuOther.IsNewMailCue = this.checkIsNewMailCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsOfflineCue.Equals(this.checkIsOfflineCue.Checked))
            {
                ToolBox.CruuOther.IsOfflineCue = this.checkIsOfflineCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsRequestCue.Equals(this.checkIsRequestCue.Checked))
            {
                ToolBox.CruuOther.IsRequestCue = this.checkIsRequestCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsSatisfactoryCue.Equals(this.checkIsSatisfactoryCue.Checked))
            {
                ToolBox.CruuOther.IsSatisfactoryCue = this.checkIsSatisfactoryCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsSystemInfoCue.Equals(this.checkIsSystemInfoCue.Checked))
            {
                ToolBox.CruuOther.IsSystemInfoCue = this.checkIsSystemInfoCue.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsToNotify.Equals(this.checkIsToNotify.Checked))
            {
                ToolBox.CruuOther.IsToNotify = this.checkIsToNotify.Checked;
                IsSave = true;
            }
            if (!ToolBox.CruuOther.IsUseAutoSend.Equals(this.checkIsAutoSend.Checked))
            {
                ToolBox.CruuOther.IsUseAutoSend = this.checkIsAutoSend.Checked;
                IsSave = true;
            }
            if ((ToolBox.CruuOther.AutoSendContent == null) || (!ToolBox.CruuOther.AutoSendContent.Equals(this.txtSendContent.Text)))
            {
                ToolBox.CruuOther.AutoSendContent = this.txtSendContent.Text;
                IsSave = true;
            }
            if (IsSave)
            {
                IxdaVia.FaqLocalDBHelper.Current.DeleteObjects<OtherSetItem>(delegate(OtherSetItem otsTemp) { return otsTemp.GetName().Equals("其它设置"); });
                IxdaVia.FaqLocalDBHelper.Current.StoreObject<OtherSetItem>(ToolBox.CruuOther);
            }

            JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "SaveFileDir", null, lblSavePath.Text, false);

            //离开时间
            string IsAllowDepartureTime = "TRUE";
            int DepartureTime = 0;
            // Read once: an empty or unreadable field is stored and handed on as 0.
            int.TryParse(this.txtOfflineTime.Text, out DepartureTime);
            if (this.checkOfflineTime.Checked)
            {
                JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "DepartureTime", null, DepartureTime.ToString(), false);
                JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "AllowDepartureTime", null, "TRUE", false);
            }
            else
            {
                JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "AllowDepartureTime", null, "FALSE", false);
                IsAllowDepartureTime = "FALSE";
            }
            if (OnChangeDepartureTime != null)
            {
                OnChangeDepartureTime(IsAllowDepartureTime, DepartureTime);
            }
            //保存邀请对话框设置
            if (this.chkShowInviteTip.Enabled)
            {
                if (this.chkShowInviteTip.Checked)
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(IxdaVia.Util.AppPath + "InviteConfig.Data", "IsShowTip", null, "true", false);
                }
                else
                {
                    JALLEVIO.Login.XmlUpdate.SetXmlString(IxdaVia.Util.AppPath + "InviteConfig.Data", "IsShowTip", null, "false", false);
                }
            }
        }
        #endregion

        #region 保存、执行设置
        /// <summary>
        /// 不关闭或者释放【应用】按钮
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            SaveLogin();
            SaveHotKey();
            SaveSound();
            SaveSkin();
            SaveKBS();
            SaveOtherSet();
        }

        /// <summary>
        /// 保存、关闭、释放【确定】按钮
        /// </summary>
        private void btnSbmit_Click(object sender, System.EventArgs e)
        {
            btnApply_Click(sender, e);
            this.Close();
        }

        /// <summary>
        ///  关闭【退出】按钮，直接退出不执行设置
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region  快捷键设置
        /// <summary>
        /// 快捷键【窗口控制】设定默认后设置
        /// </summary>
        private void radioWindowsDf_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtWindowsHotKey.Enabled = !radioWindowsDf.Checked;
            if (!radioWindowsDf.Checked) this.txtWindowsHotKey.Focus();
        }

        /// <summary>
        /// 快捷键【图片截屏】设定默认后设置
        /// </summary>
        private void radioImageDf_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtImageHotKey.Enabled = !radioImageDf.Checked;
            if (!radioImageDf.Checked) this.txtImageHotKey.Focus();
        }

        /// <summary>
        /// 快捷键【一键客服】设定默认后设置
        /// </summary>
        private void radioOneKeyDf_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtOneKeyHotKey.Enabled = !radioOneKeyDf.Checked;
            if (!radioOneKeyDf.Checked) this.txtOneKeyHotKey.Focus();
        }
        #endregion

        #region 声音设置

        /// <summary>
        /// 整体启用或不启用声音。
        /// </summary>
        private void checkISSound_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.IsUse = this.checkISSound.Checked;
            }
            this.panelSound.Enabled = this.checkISSound.Checked;
            this.labelDF.Enabled = this.checkISSound.Checked;
        }
        #region 设置声音类型
        /// <summary>
        /// 更改声音类型【系统消息】提示
        /// </summary>
        private void checkSystem_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[0].IsUser = this.checkSystem.Checked;
            }
        }

        /// <summary>
        /// 更改声音类型【会话信息】提示
        /// </summary>
        private void checkSession_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[5].IsUser = this.checkSession.Checked;
            }
        }
        /// <summary>
        /// 更改声音类型【电话铃声】提示
        /// </summary>
        private void checkTel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[7].IsUser = this.checkTel.Checked;
            }
        }
        /// <summary>
        /// 更改声音类型【新上线】提示
        /// </summary>
        private void checkNewLogin_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[1].IsUser = this.checkNewLogin.Checked;
            }
        }
        /// <summary>
        /// 更改声音类型【新邮件】提示
        /// </summary>
        private void checkNewMail_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[2].IsUser = this.checkNewMail.Checked;
            }
        }
        /// <summary>
        /// 更改声音类型【新任务】提示
        /// </summary>
        private void checkNewTask_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[6].IsUser = this.checkNewTask.Checked;
            }
        }
        /// <summary>
        /// 更改声音类型【新请求】提示
        /// </summary>
        private void checkNewRequest_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[4].IsUser = this.checkNewRequest.Checked;
            }
        }
        /// <summary>
        /// 更改声音类型【新留言】提示
        /// </summary>
        private void checkNote_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ToolBox.cruuSoundList != null)
            {
                ToolBox.cruuSoundList.SoundListAll[3].IsUser = this.checkNote.Checked;
            }
        }
        #endregion
        /// <summary>
        /// 更改替换声音【系统消息】设置
        /// </summary>
        private void hyperLinkSystem_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.SystemInfo);
        }
        /// <summary>
        /// 更改替换声音【会话信息】设置
        /// </summary>
        private void hyperLinkSession_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.NewSessionInfo);
        }
        /// <summary>
        /// 更改替换声音【电话铃声】设置
        /// </summary>
        private void hyperLinkTel_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.Telephone);
        }
        /// <summary>
        /// 更改替换声音【新上线】设置
        /// </summary>
        private void hyperLinkLogin_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.UserLogin);
        }
        /// <summary>
        /// 更改替换声音【新邮件】设置
        /// </summary>
        private void hyperLinkMail_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.NewMailInfo);
        }
        /// <summary>
        /// 更改替换声音【新任务】设置
        /// </summary>
        private void hyperLinkTask_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.PromptMessage);
        }
        /// <summary>
        /// 更改替换声音【新请求】设置
        /// </summary>
        private void hyperLinkRequest_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.SatisfactoryScore);
        }
        /// <summary>
        /// 更改替换声音【新留言】设置
        /// </summary>
        private void hyperLinkNote_Click(object sender, System.EventArgs e)
        {
            SetNewPath(Model.SoundType.FormContent);
        }
        /// <summary>
        /// 还原为系统初始化提示声音设定
        /// </summary>
        private void labelDF_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("此操作将还原所有提示声音到系统默认设置，您确定要执行吗？", "还原默认置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                IxdaVia.FaqLocalDBHelper.Current.DeleteObjects<Model.SoundList>(ToolBox.cruuSoundList);
                ToolBox.cruuSoundList = null;
                InitDataSound();
            }
        }



        /// <summary>
        /// 试听【系统消息】提示
        /// </summary>
        private void pictureSystem_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.labelSystemSound.ToolTip);
        }
        /// <summary>
        /// 试听【会话信息】提示
        /// </summary>
        private void pictureSession_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.lablelSessionSound.ToolTip);
        }
        /// <summary>
        /// 试听【电话铃声】提示
        /// </summary>
        private void pictureTel_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.labelTelSound.ToolTip);
        }
        /// <summary>
        /// 试听【新上线】提示
        /// </summary>
        private void pictureLogin_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.labelNewLoginSound.ToolTip);
        }
        /// <summary>
        /// 试听【新邮件】提示
        /// </summary>
        private void pictureMail_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.labelNewMailSound.ToolTip);
        }
        /// <summary>
        /// 试听【新任务】提示
        /// </summary>
        private void pictureTask_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.labelNewTaskSound.ToolTip);
        }
        /// <summary>
        /// 试听【新请求】提示
        /// </summary>
        private void pictureRequest_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.labelRequestSound.ToolTip);
        }
        /// <summary>
        /// 试听【新留言】提示
        /// </summary>
        private void pictureNote_Click(object sender, System.EventArgs e)
        {
            IxdaVia.Util.Play(this.labelNoteSound.ToolTip);
        }
        #endregion

        #region 皮肤设置
        /// <summary>
        /// 返回系统默认的皮肤
        /// </summary>
        private void labelControl6_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("您确定要返回到系统默认的风格吗?", "返回系统默认风格", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.imageComboBoxSkinName.SelectedIndex = 0;
                JALLEVIO.Login.XmlUpdate.SetXmlString(m_SystemPath + this.m_MyFolder + this.m_PersonalConfig, "Skin", null, "Default", false);
                InitSkin();
            }
        }
        /// <summary>
        /// 改变皮肤进行设置
        /// </summary>
        private void imageComboBoxSkinName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //判断选择了那种皮肤进行设置
            int intSelectIndex = this.imageComboBoxSkinName.SelectedIndex == -1 ? 0 : this.imageComboBoxSkinName.SelectedIndex;
            string newSkin = ((DevExpress.XtraEditors.Controls.ComboBoxItem)(this.imageComboBoxSkinName.Properties.Items[intSelectIndex])).Value.ToString();
            ChangSkin(newSkin);
        }
        #endregion
        private void btnChangSavePath_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                this.lblSavePath.Text = folderDialog.SelectedPath;
                this.lblSavePath.ToolTip = folderDialog.SelectedPath;
            }
        }

        #region 知识库设置
        /// <summary>
        /// 改变radioButtonOpen的选择状态
        /// </summary>
        private void radioButtonOpen_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboBoxUser.Enabled = radioButtonOpen.Checked;
            this.txtPWD.Enabled = radioButtonOpen.Checked;
        }
        #endregion

        private void checkIsAutoSend_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtSendContent.Enabled = this.checkIsAutoSend.Checked;
        }

        private void Frm_SystemSetting_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }


        /// <summary>
        /// 勾选自动登录记住密码也要勾选
        /// </summary>
        private void checkAutoLogin_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkAutoLogin.Checked)
                checkSavePwd.Checked = true;
        }

        /// <summary>
        /// 没有勾选记住密码，同时禁选择自动登录
        /// </summary>
        private void checkSavePwd_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!checkSavePwd.Checked)
                checkAutoLogin.Checked = false;
        }

        /// <summary>
        /// 如我在-分钟内没有操做
        /// </summary>
        private void checkOfflineTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkOfflineTime.Checked)
                this.txtOfflineTime.Enabled = true;
            else
                this.txtOfflineTime.Enabled = false;
        }
        /// <summary>
        /// 判断输入的数是否是数字
        /// </summary>
        private void txtOfflineTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
                MessageBox.Show("请输入半角数字", "输入错误");
            }
            if (this.txtOfflineTime.Text.Length > 3)
                e.Handled = true;
        }

        /// <summary>
        /// 权限设置 限制部分按钮权限
        /// </summary>
        private void SetRights()
        {
            DataHandler.Handler.RightsOperation tempRightsObj = new DataHandler.Handler.RightsOperation();
            tempRightsObj.GetRight(IxdaVia.AgsConnection.CurrentAgsConnection.MyJid.ToString());
            if (!tempRightsObj.HaveCustomCutis()) this.imageComboBoxSkinName.Enabled = false;//判断是否有自定义皮肤权限
            if (!tempRightsObj.HaveKnowledgeBase()) this.xtraTabPageRepository.PageVisible = false;//判断是否有使用知识库权限
        }
    }
}
