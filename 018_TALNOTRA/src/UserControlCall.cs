/*
 * A DevExpress user control that serves as a softphone dialer panel. It hosts a SIP ActiveX
 * control and hands it to a CallOperation object, which handles login, dialing, answering, hang-up
 * and DTMF; CallOperation also gets this control so it can report back through the public setters.
 * Button handlers read the static ToolBox flags IsInitialized, IsLogin and IsCallIng, plus the
 * current CreeCallNote, to choose between answering, dialing, hanging up or only clearing the
 * display. A one-second timer drives the duration label, and the mute toggles and volume sliders
 * write straight to the ActiveX control. InitUserControlCall must run before any handler that uses
 * m_callOperation, because that field stays null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TALNOTRA.DB;
using AxSIPActiveXLib;
using TALNOTRA.Model;

namespace TALNOTRA
{
    /// <summary>
    /// The designer starts the keypad, start and end buttons disabled, so they stay unusable until
    /// ChangControlStatus(true) is called.
    /// </summary>
    public class UserControlCall : DevExpress.XtraEditors.XtraUserControl
    {   
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn3;
        private DevExpress.XtraEditors.SimpleButton btn2;
        private DevExpress.XtraEditors.SimpleButton btn1;
        private DevExpress.XtraEditors.SimpleButton btn8;
        private DevExpress.XtraEditors.SimpleButton btn4;
        private DevExpress.XtraEditors.SimpleButton btnJ;
        private DevExpress.XtraEditors.SimpleButton btn7;
        private DevExpress.XtraEditors.SimpleButton btnX;
        private DevExpress.XtraEditors.SimpleButton btn6;
        private DevExpress.XtraEditors.SimpleButton btn0;
        private DevExpress.XtraEditors.SimpleButton btn9;
        private DevExpress.XtraEditors.SimpleButton btn5;
        private DevExpress.XtraEditors.SimpleButton btnHistory;
        private DevExpress.XtraEditors.SimpleButton btnConfig;
        private DevExpress.XtraEditors.SimpleButton btnCreal;
        internal System.Windows.Forms.Label lblLoginInfo;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        internal DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarVolume;
        internal DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarMic;
        internal DevExpress.XtraEditors.SimpleButton btnEndCall;
        internal DevExpress.XtraEditors.SimpleButton btnStartCall;
        internal System.Windows.Forms.Timer timerLong;
        private DevExpress.XtraEditors.LabelControl lblNum;
        private DevExpress.XtraEditors.SimpleButton btnMune;
        internal DevExpress.XtraEditors.LabelControl lblLong;
        internal DevExpress.XtraEditors.ComboBoxEdit comboBoxNum;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonHideWindow;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonLogOut;
        private DevExpress.XtraBars.BarButtonItem barButtonLogin;
        private DevExpress.XtraBars.BarButtonItem barButtonLinkMan;
        private DevExpress.XtraBars.BarButtonItem barButtonConfig;
        private DevExpress.XtraBars.BarButtonItem barButtonCallNote;
        private DevExpress.XtraBars.BarButtonItem barButtonExit;
        private DevExpress.XtraBars.BarButtonItem barButtonInit;
        internal DevExpress.XtraEditors.PictureEdit picCallMe;
        internal DevExpress.XtraEditors.PanelControl panelKey;
        public System.Windows.Forms.PictureBox picSPK;
        public System.Windows.Forms.PictureBox picMic;
        /// <summary>
        /// The SIP ActiveX control. It goes to CallOperation and to each Frm_Config dialog, and
        /// this class also reads and writes its volume and mute properties directly.
        /// </summary>
        private AxSIPActiveXLib.AxSIPClientCtl axSIPClientCtl1;

        /// <summary>
        /// Null until InitUserControlCall runs; every handler that dereferences it depends on that
        /// call having happened first.
        /// </summary>
        internal CallOperation m_callOperation;
        /// <summary>
        /// Elapsed time held as seconds, minutes and hours at indexes 0, 1 and 2.
        /// SetStartAndEndTime(true) zeroes it and timerLong_Tick advances it.
        /// </summary>
        private int[] loginTime = new int[3];    //登入时长
        /// <summary>
        /// The single open history window. It is non-null while that window exists and is set back
        /// to null only in m_fh_CloseWindow.
        /// </summary>
        private Frm_History m_fh;
        /// <summary>
        /// The parity of the click count decides the mute state: an odd count means muted and an
        /// even count means live. SpkCount below follows the same rule for the speaker.
        /// </summary>
        private int MicCount = 0;//麦克风点击次数
        private int SpkCount = 0;//扬声器点击次数

        //构造函数
        public UserControlCall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here, and only on an explicit
            // Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器布局
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlCall));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.axSIPClientCtl1 = new AxSIPActiveXLib.AxSIPClientCtl();
            this.picMic = new System.Windows.Forms.PictureBox();
            this.picSPK = new System.Windows.Forms.PictureBox();
            this.zoomTrackBarMic = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.picCallMe = new DevExpress.XtraEditors.PictureEdit();
            this.comboBoxNum = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLong = new DevExpress.XtraEditors.LabelControl();
            this.lblNum = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLoginInfo = new System.Windows.Forms.Label();
            this.btnHistory = new DevExpress.XtraEditors.SimpleButton();
            this.btnMune = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfig = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreal = new DevExpress.XtraEditors.SimpleButton();
            this.btnEndCall = new DevExpress.XtraEditors.SimpleButton();
            this.btnStartCall = new DevExpress.XtraEditors.SimpleButton();
            this.panelKey = new DevExpress.XtraEditors.PanelControl();
            this.btn1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn4 = new DevExpress.XtraEditors.SimpleButton();
            this.btn7 = new DevExpress.XtraEditors.SimpleButton();
            this.btnX = new DevExpress.XtraEditors.SimpleButton();
            this.btnJ = new DevExpress.XtraEditors.SimpleButton();
            this.btn8 = new DevExpress.XtraEditors.SimpleButton();
            this.btn9 = new DevExpress.XtraEditors.SimpleButton();
            this.btn6 = new DevExpress.XtraEditors.SimpleButton();
            this.btn5 = new DevExpress.XtraEditors.SimpleButton();
            this.btn0 = new DevExpress.XtraEditors.SimpleButton();
            this.zoomTrackBarVolume = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.timerLong = new System.Windows.Forms.Timer(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonHideWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLogOut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLogin = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLinkMan = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCallNote = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonInit = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axSIPClientCtl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarMic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCallMe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelKey)).BeginInit();
            this.panelKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.axSIPClientCtl1);
            this.panelControl1.Controls.Add(this.picMic);
            this.panelControl1.Controls.Add(this.picSPK);
            this.panelControl1.Controls.Add(this.zoomTrackBarMic);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.btnHistory);
            this.panelControl1.Controls.Add(this.btnMune);
            this.panelControl1.Controls.Add(this.btnConfig);
            this.panelControl1.Controls.Add(this.btnCreal);
            this.panelControl1.Controls.Add(this.btnEndCall);
            this.panelControl1.Controls.Add(this.btnStartCall);
            this.panelControl1.Controls.Add(this.panelKey);
            this.panelControl1.Controls.Add(this.zoomTrackBarVolume);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(423, 407);
            this.panelControl1.TabIndex = 1;
            // 
            // axSIPClientCtl1
            // 
            this.axSIPClientCtl1.Enabled = true;
            this.axSIPClientCtl1.Location = new System.Drawing.Point(247, 322);
            this.axSIPClientCtl1.Name = "axSIPClientCtl1";
            this.axSIPClientCtl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSIPClientCtl1.OcxState")));
            this.axSIPClientCtl1.Size = new System.Drawing.Size(192, 192);
            this.axSIPClientCtl1.TabIndex = 27;
            // 
            // picMic
            // 
            this.picMic.Image = ((System.Drawing.Image)(resources.GetObject("picMic.Image")));
            this.picMic.Location = new System.Drawing.Point(55, 156);
            this.picMic.Name = "picMic";
            this.picMic.Size = new System.Drawing.Size(10, 18);
            this.picMic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMic.TabIndex = 26;
            this.picMic.TabStop = false;
            this.picMic.Click += new System.EventHandler(this.picMic_Click);
            // 
            // picSPK
            // 
            this.picSPK.Image = ((System.Drawing.Image)(resources.GetObject("picSPK.Image")));
            this.picSPK.Location = new System.Drawing.Point(15, 156);
            this.picSPK.Name = "picSPK";
            this.picSPK.Size = new System.Drawing.Size(13, 13);
            this.picSPK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSPK.TabIndex = 25;
            this.picSPK.TabStop = false;
            this.picSPK.Click += new System.EventHandler(this.picSPK_Click);
            // 
            // zoomTrackBarMic
            // 
            this.zoomTrackBarMic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomTrackBarMic.EditValue = 50;
            this.zoomTrackBarMic.Location = new System.Drawing.Point(52, 183);
            this.zoomTrackBarMic.Name = "zoomTrackBarMic";
            this.zoomTrackBarMic.Properties.Maximum = 100;
            this.zoomTrackBarMic.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.zoomTrackBarMic.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarMic.Size = new System.Drawing.Size(18, 109);
            this.zoomTrackBarMic.TabIndex = 19;
            this.zoomTrackBarMic.Value = 50;
            this.zoomTrackBarMic.EditValueChanged += new System.EventHandler(this.zoomTrackBarMic_EditValueChanged);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.panelControl3.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControl3.ContentImage")));
            this.panelControl3.Controls.Add(this.picCallMe);
            this.panelControl3.Controls.Add(this.comboBoxNum);
            this.panelControl3.Controls.Add(this.lblLong);
            this.panelControl3.Controls.Add(this.lblNum);
            this.panelControl3.Controls.Add(this.lblInfo);
            this.panelControl3.Controls.Add(this.labelControl1);
            this.panelControl3.Controls.Add(this.lblLoginInfo);
            this.panelControl3.Location = new System.Drawing.Point(12, 9);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(245, 125);
            this.panelControl3.TabIndex = 0;
            // 
            // picCallMe
            // 
            this.picCallMe.EditValue = resources.GetObject("picCallMe.EditValue");
            this.picCallMe.Location = new System.Drawing.Point(168, 34);
            this.picCallMe.Name = "picCallMe";
            this.picCallMe.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picCallMe.Properties.Appearance.Options.UseBackColor = true;
            this.picCallMe.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picCallMe.Size = new System.Drawing.Size(60, 67);
            this.picCallMe.TabIndex = 29;
            this.picCallMe.Visible = false;
            // 
            // comboBoxNum
            // 
            this.comboBoxNum.EditValue = "";
            this.comboBoxNum.Location = new System.Drawing.Point(52, 7);
            this.comboBoxNum.Name = "comboBoxNum";
            this.comboBoxNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxNum.Size = new System.Drawing.Size(176, 21);
            this.comboBoxNum.TabIndex = 1;
            // 
            // lblLong
            // 
            this.lblLong.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLong.Appearance.Options.UseForeColor = true;
            this.lblLong.Location = new System.Drawing.Point(190, 104);
            this.lblLong.Name = "lblLong";
            this.lblLong.Size = new System.Drawing.Size(50, 14);
            this.lblLong.TabIndex = 26;
            this.lblLong.Text = "00:00:00";
            this.lblLong.Visible = false;
            // 
            // lblNum
            // 
            this.lblNum.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblNum.Appearance.Options.UseForeColor = true;
            this.lblNum.Location = new System.Drawing.Point(53, 41);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(0, 14);
            this.lblNum.TabIndex = 26;
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblInfo.Appearance.Options.UseForeColor = true;
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInfo.Location = new System.Drawing.Point(13, 66);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(220, 33);
            this.lblInfo.TabIndex = 27;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(14, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(45, 16);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "号码：";
            // 
            // lblLoginInfo
            // 
            this.lblLoginInfo.AutoSize = true;
            this.lblLoginInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoginInfo.Location = new System.Drawing.Point(10, 104);
            this.lblLoginInfo.Name = "lblLoginInfo";
            this.lblLoginInfo.Size = new System.Drawing.Size(67, 14);
            this.lblLoginInfo.TabIndex = 28;
            this.lblLoginInfo.Text = "没有初始化";
            // 
            // btnHistory
            // 
            this.btnHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.Location = new System.Drawing.Point(267, 218);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(60, 23);
            this.btnHistory.TabIndex = 5;
            this.btnHistory.Text = "历史";
            this.btnHistory.ToolTipTitle = "历史";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnMune
            // 
            this.btnMune.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMune.Image = ((System.Drawing.Image)(resources.GetObject("btnMune.Image")));
            this.btnMune.Location = new System.Drawing.Point(267, 155);
            this.btnMune.Name = "btnMune";
            this.btnMune.Size = new System.Drawing.Size(60, 23);
            this.btnMune.TabIndex = 4;
            this.btnMune.Text = "菜单";
            this.btnMune.ToolTipTitle = "设置";
            this.btnMune.Click += new System.EventHandler(this.btnMune_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnConfig.Image")));
            this.btnConfig.Location = new System.Drawing.Point(267, 188);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(60, 23);
            this.btnConfig.TabIndex = 4;
            this.btnConfig.Text = "设置";
            this.btnConfig.ToolTipTitle = "设置";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnCreal
            // 
            this.btnCreal.Appearance.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreal.Appearance.Options.UseFont = true;
            this.btnCreal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreal.Location = new System.Drawing.Point(287, 116);
            this.btnCreal.Name = "btnCreal";
            this.btnCreal.Size = new System.Drawing.Size(20, 20);
            this.btnCreal.TabIndex = 3;
            this.btnCreal.Text = "C";
            this.btnCreal.ToolTipTitle = "清除";
            this.btnCreal.Click += new System.EventHandler(this.btnCreal_Click);
            // 
            // btnEndCall
            // 
            this.btnEndCall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEndCall.Enabled = false;
            this.btnEndCall.Image = ((System.Drawing.Image)(resources.GetObject("btnEndCall.Image")));
            this.btnEndCall.Location = new System.Drawing.Point(276, 66);
            this.btnEndCall.Name = "btnEndCall";
            this.btnEndCall.Size = new System.Drawing.Size(42, 42);
            this.btnEndCall.TabIndex = 2;
            this.btnEndCall.Text = "simpleButton13";
            this.btnEndCall.Click += new System.EventHandler(this.btnEndCall_Click);
            // 
            // btnStartCall
            // 
            this.btnStartCall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartCall.Enabled = false;
            this.btnStartCall.Image = ((System.Drawing.Image)(resources.GetObject("btnStartCall.Image")));
            this.btnStartCall.Location = new System.Drawing.Point(276, 14);
            this.btnStartCall.Name = "btnStartCall";
            this.btnStartCall.Size = new System.Drawing.Size(42, 42);
            this.btnStartCall.TabIndex = 1;
            this.btnStartCall.Text = "simpleButton13";
            this.btnStartCall.Click += new System.EventHandler(this.simpleButton13_Click);
            // 
            // panelKey
            // 
            this.panelKey.Controls.Add(this.btn1);
            this.panelKey.Controls.Add(this.btn2);
            this.panelKey.Controls.Add(this.btn3);
            this.panelKey.Controls.Add(this.btn4);
            this.panelKey.Controls.Add(this.btn7);
            this.panelKey.Controls.Add(this.btnX);
            this.panelKey.Controls.Add(this.btnJ);
            this.panelKey.Controls.Add(this.btn8);
            this.panelKey.Controls.Add(this.btn9);
            this.panelKey.Controls.Add(this.btn6);
            this.panelKey.Controls.Add(this.btn5);
            this.panelKey.Controls.Add(this.btn0);
            this.panelKey.Enabled = false;
            this.panelKey.Location = new System.Drawing.Point(89, 155);
            this.panelKey.Name = "panelKey";
            this.panelKey.Size = new System.Drawing.Size(169, 139);
            this.panelKey.TabIndex = 11;
            // 
            // btn1
            // 
            this.btn1.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Image = ((System.Drawing.Image)(resources.GetObject("btn1.Image")));
            this.btn1.Location = new System.Drawing.Point(10, 12);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(42, 25);
            this.btn1.TabIndex = 6;
            this.btn1.Tag = "1";
            this.btn1.Text = "1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.Image = ((System.Drawing.Image)(resources.GetObject("btn2.Image")));
            this.btn2.Location = new System.Drawing.Point(62, 12);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(42, 25);
            this.btn2.TabIndex = 7;
            this.btn2.Tag = "2";
            this.btn2.Text = "2";
            this.btn2.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn3
            // 
            this.btn3.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn3.Appearance.Options.UseFont = true;
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.Image = ((System.Drawing.Image)(resources.GetObject("btn3.Image")));
            this.btn3.Location = new System.Drawing.Point(114, 12);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(42, 25);
            this.btn3.TabIndex = 8;
            this.btn3.Tag = "3";
            this.btn3.Text = "3";
            this.btn3.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn4
            // 
            this.btn4.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4.Appearance.Options.UseFont = true;
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.Image = ((System.Drawing.Image)(resources.GetObject("btn4.Image")));
            this.btn4.Location = new System.Drawing.Point(10, 42);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(42, 25);
            this.btn4.TabIndex = 9;
            this.btn4.Tag = "4";
            this.btn4.Text = "4";
            this.btn4.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn7
            // 
            this.btn7.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7.Appearance.Options.UseFont = true;
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.Image = ((System.Drawing.Image)(resources.GetObject("btn7.Image")));
            this.btn7.Location = new System.Drawing.Point(10, 72);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(42, 25);
            this.btn7.TabIndex = 12;
            this.btn7.Tag = "7";
            this.btn7.Text = "7";
            this.btn7.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btnX
            // 
            this.btnX.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnX.Appearance.Options.UseFont = true;
            this.btnX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnX.Image = ((System.Drawing.Image)(resources.GetObject("btnX.Image")));
            this.btnX.Location = new System.Drawing.Point(10, 102);
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(42, 25);
            this.btnX.TabIndex = 15;
            this.btnX.Tag = "*";
            this.btnX.Text = "* ";
            this.btnX.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btnJ
            // 
            this.btnJ.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJ.Appearance.Options.UseFont = true;
            this.btnJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJ.Image = ((System.Drawing.Image)(resources.GetObject("btnJ.Image")));
            this.btnJ.Location = new System.Drawing.Point(114, 103);
            this.btnJ.Name = "btnJ";
            this.btnJ.Size = new System.Drawing.Size(42, 25);
            this.btnJ.TabIndex = 17;
            this.btnJ.Tag = "#";
            this.btnJ.Text = "#";
            this.btnJ.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn8
            // 
            this.btn8.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn8.Appearance.Options.UseFont = true;
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.Image = ((System.Drawing.Image)(resources.GetObject("btn8.Image")));
            this.btn8.Location = new System.Drawing.Point(62, 72);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(42, 25);
            this.btn8.TabIndex = 13;
            this.btn8.Tag = "8";
            this.btn8.Text = "8";
            this.btn8.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn9
            // 
            this.btn9.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn9.Appearance.Options.UseFont = true;
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.Image = ((System.Drawing.Image)(resources.GetObject("btn9.Image")));
            this.btn9.Location = new System.Drawing.Point(114, 72);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(42, 25);
            this.btn9.TabIndex = 14;
            this.btn9.Tag = "9";
            this.btn9.Text = "9";
            this.btn9.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn6
            // 
            this.btn6.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6.Appearance.Options.UseFont = true;
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.Image = ((System.Drawing.Image)(resources.GetObject("btn6.Image")));
            this.btn6.Location = new System.Drawing.Point(114, 42);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(42, 25);
            this.btn6.TabIndex = 11;
            this.btn6.Tag = "6";
            this.btn6.Text = "6";
            this.btn6.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn5
            // 
            this.btn5.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5.Appearance.Options.UseFont = true;
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.Image = ((System.Drawing.Image)(resources.GetObject("btn5.Image")));
            this.btn5.Location = new System.Drawing.Point(62, 42);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(42, 25);
            this.btn5.TabIndex = 10;
            this.btn5.Tag = "5";
            this.btn5.Text = "5";
            this.btn5.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn0
            // 
            this.btn0.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0.Appearance.Options.UseFont = true;
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.Image = ((System.Drawing.Image)(resources.GetObject("btn0.Image")));
            this.btn0.Location = new System.Drawing.Point(62, 102);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(42, 25);
            this.btn0.TabIndex = 16;
            this.btn0.Tag = "0";
            this.btn0.Text = "0";
            this.btn0.Click += new System.EventHandler(this.btn1_Click);
            // 
            // zoomTrackBarVolume
            // 
            this.zoomTrackBarVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomTrackBarVolume.EditValue = 50;
            this.zoomTrackBarVolume.Location = new System.Drawing.Point(13, 183);
            this.zoomTrackBarVolume.Name = "zoomTrackBarVolume";
            this.zoomTrackBarVolume.Properties.Maximum = 100;
            this.zoomTrackBarVolume.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.zoomTrackBarVolume.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarVolume.Size = new System.Drawing.Size(18, 109);
            this.zoomTrackBarVolume.TabIndex = 21;
            this.zoomTrackBarVolume.Value = 50;
            this.zoomTrackBarVolume.EditValueChanged += new System.EventHandler(this.zoomTrackBarVolume_EditValueChanged);
            // 
            // timerLong
            // 
            this.timerLong.Interval = 1000;
            this.timerLong.Tick += new System.EventHandler(this.timerLong_Tick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonHideWindow,
            this.barButtonLogOut,
            this.barButtonLogin,
            this.barButtonLinkMan,
            this.barButtonConfig,
            this.barButtonCallNote,
            this.barButtonExit,
            this.barButtonInit});
            this.barManager.MaxItemId = 9;
            // 
            // barButtonHideWindow
            // 
            this.barButtonHideWindow.Caption = "隐藏窗体(&Y)";
            this.barButtonHideWindow.Id = 0;
            this.barButtonHideWindow.Name = "barButtonHideWindow";
            this.barButtonHideWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonLogOut
            // 
            this.barButtonLogOut.Caption = "登出(&U)";
            this.barButtonLogOut.Id = 1;
            this.barButtonLogOut.Name = "barButtonLogOut";
            this.barButtonLogOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonLogin
            // 
            this.barButtonLogin.Caption = "登入(&L)";
            this.barButtonLogin.Id = 2;
            this.barButtonLogin.Name = "barButtonLogin";
            this.barButtonLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonLinkMan
            // 
            this.barButtonLinkMan.Caption = "联系人(&C)";
            this.barButtonLinkMan.Id = 3;
            this.barButtonLinkMan.Name = "barButtonLinkMan";
            this.barButtonLinkMan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonConfig
            // 
            this.barButtonConfig.Caption = "系统设置(&S)";
            this.barButtonConfig.Id = 4;
            this.barButtonConfig.Name = "barButtonConfig";
            this.barButtonConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonCallNote
            // 
            this.barButtonCallNote.Caption = "呼叫记录(&H)";
            this.barButtonCallNote.Id = 5;
            this.barButtonCallNote.Name = "barButtonCallNote";
            this.barButtonCallNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barButtonExit
            // 
            this.barButtonExit.Caption = "退出程序(&E)";
            this.barButtonExit.Id = 6;
            this.barButtonExit.Name = "barButtonExit";
            // 
            // barButtonInit
            // 
            this.barButtonInit.Caption = "初始化";
            this.barButtonInit.Id = 7;
            this.barButtonInit.Name = "barButtonInit";
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonLogin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonLogOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonLinkMan, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonConfig),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCallNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonHideWindow, true)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // UserControlCall
            // 
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserControlCall";
            this.Size = new System.Drawing.Size(423, 407);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axSIPClientCtl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarMic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCallMe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelKey)).EndInit();
            this.panelKey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitUserControlCall()
        {
            // The control passes itself to CallOperation along with the ActiveX instance, then
            // starts the call layer, and only after that fills the number history.
            m_callOperation = new CallOperation(axSIPClientCtl1, this);
            m_callOperation.InitCall();
            SetComBoxValue();
        }

        /// <summary>
        /// 取消登入
        /// </summary>
        public void UnitUserControlCall()
        {
            m_callOperation.UnitLogin();
        }

        /// <summary>
        /// 判断程序是否配置
        /// </summary>
        /// <returns></returns>
        public bool IsConfiged()
        {
            // Counts as unconfigured when the server is empty or whitespace, or when the name is
            // whitespace. In that case a modal config dialog opens and the result is whatever that
            // dialog reports in VoipConfied. The dialog reads m_callOperation.Mic, so this needs
            // InitUserControlCall first.
            if (ToolBox.CruuConfig.Server == string.Empty || ToolBox.CruuConfig.Server.Trim().Length < 1 || ToolBox.CruuConfig.Name.Trim().Length < 1)
            {
                SetLogInInfo("未配置");
                Frm_Config fc= new Frm_Config(this.m_callOperation.Mic,this.m_callOperation.SPK, this, axSIPClientCtl1);
                fc.Text = "您需要配置才能正常使用IP电话.";
                fc.ShowDialog();
                return fc.VoipConfied;
            }
            return true;
        }
        
        /// <summary>
        /// 最近十条电话记录
        /// </summary>
        private void SetComBoxValue()
        {
            // Loads the stored call notes, sorts them with ToolBox.ComPoreNote, and inserts each
            // number not yet in the combo at index 0. Because every insert goes to the front, the
            // order ends up reversed: sorted notes A, B, C give the items C, B, A.
            List<CallNote> list = new DBOperation().FindCallNote();
            list.Sort(ToolBox.ComPoreNote);
            int count = 0;
            foreach (CallNote note in list)
            {
                if (ToolBox.CheckComBox(comboBoxNum, note.CallNum) == -1)
                {
                    comboBoxNum.Properties.Items.Insert(0, note.CallNum);
                    count += 1;
                }
                // The count goes up only for newly added numbers, so the loop stops after 10
                // distinct numbers, however many duplicate notes are skipped along the way.
                if (count == 10)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 按键拨打事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn1_Click(object sender, EventArgs e)
        {   
            // All twelve keypad buttons share this handler, and the digit comes from the
            // designer-set Tag rather than Text. For example, btnX has Text "* " but Tag "*", so
            // "*" is sent.
            m_callOperation.SendDTMF(((SimpleButton)sender).Tag.ToString());            
        }

        /// <summary>
        /// 删除回呼事件
        /// </summary>
        public void UnInitCall()
        {
            m_callOperation.UnInitCall();
        }
        /// <summary>
        /// 设置号码
        /// </summary>
        /// <param name="num"></param>
        public void SetNum(string num)
        {
            // Appends to the number already typed instead of replacing it.
            this.comboBoxNum.Text += num;
        }

        /// <summary>
        /// 设置通话号码
        /// </summary>
        /// <param name="num"></param>
        public void SetRNum(string num)
        {
            this.lblNum.Text = num;
        }

        /// <summary>
        /// 设置信息
        /// </summary>
        /// <param name="info"></param>
        public void SetInfo(string info)
        {
            lblInfo.Text = info;
        }

        /// <summary>
        /// 设置登录信息
        /// </summary>
        /// <param name="LoginInfo"></param>
        public void SetLogInInfo(string LoginInfo)
        {
            this.lblLoginInfo.Text = LoginInfo;
        }

        /// <summary>
        /// 获取父类
        /// </summary>
        /// <returns></returns>
        public Frm_CallMain GetParent()
        {
            // Uses a direct cast, so this throws InvalidCastException if the control is hosted in
            // anything other than a Frm_CallMain.
            return (Frm_CallMain)this.Parent;
        }

        /// <summary>
        /// 删除一个字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreal_Click(object sender, EventArgs e)
        {
            // The empty check prevents Substring(0, -1). Otherwise one trailing character is
            // removed, so "8001" becomes "800".
            if (this.comboBoxNum.Text.Equals("")) return;
            string num = this.comboBoxNum.Text;
            this.comboBoxNum.Text = num.Substring(0, num.Length - 1);
        }

        /// <summary>
        /// 开始通话或者设为接听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void simpleButton13_Click(object sender, EventArgs e)
        {
            // A call that is in progress but whose current note still has CallType.UnKown is
            // answered here rather than dialed.
            if (ToolBox.IsLogin && ToolBox.IsCallIng && ToolBox.CreeCallNote != null
                && ToolBox.CreeCallNote.CallType == CallType.UnKown)
            {
                m_callOperation.ReceiveCall();
                return;
            }
            // Dials only while logged in and idle, and the typed combo text takes precedence over
            // the displayed remote number. Example: combo "" and lblNum "8001" dials 8001; combo
            // "9" dials 9.
            if (ToolBox.IsLogin && !ToolBox.IsCallIng)
            {
                if (!this.comboBoxNum.Text.Equals("") || !this.lblNum.Text.Equals(""))
                {
                    string callNum = (this.comboBoxNum.Text.Equals("")) ? this.lblNum.Text : this.comboBoxNum.Text;
                    m_callOperation.StartCall(callNum);
                }
            }
        }

        /// <summary>
        /// 通话结束或者清空显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEndCall_Click(object sender, EventArgs e)
        {
            // The same button hangs up during a call. Otherwise it resets the info text, the
            // remote number, the duration label and the typed number.
            if (ToolBox.IsLogin && ToolBox.IsCallIng)
            {
                m_callOperation.EndCall();
            }
            else//清空显示
            {
                SetInfo("");
                SetRNum("");
                SetStartAndEndTime(false, true);//隐藏时长
                comboBoxNum.Text = string.Empty;
            }   
        }


        /// <summary>
        /// 话筒滚动条改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomTrackBarMic_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made before the SIP layer is initialized are not pushed to the control.
                // The slider's 0–100 range comes from the designer, and COM failures are shown
                // through ToolBox.ShowError instead of propagating.
                if (ToolBox.IsInitialized)
                {
                    axSIPClientCtl1.MicrophoneVolume = zoomTrackBarMic.Value;
                }
            }
            catch (System.Runtime.InteropServices.COMException com)
            {
                ToolBox.ShowError(axSIPClientCtl1, com);
            }
        }

        /// <summary>
        /// 扬声器音量滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomTrackBarVolume_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard and error handling as the microphone slider, but applied to the
                // speaker volume.
                if (ToolBox.IsInitialized)
                {
                    axSIPClientCtl1.SpeakerVolume = zoomTrackBarVolume.Value;
                }
            }
            catch (System.Runtime.InteropServices.COMException com)
            {
                ToolBox.ShowError(axSIPClientCtl1, com);
            }
        }

        /// <summary>
        /// 用来计算登入时长
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerLong_Tick(object sender, EventArgs e)
        {
            //通话时长
            loginTime[0]++;
            // Seconds carry into minutes and minutes carry into hours. Example: [59, 59, 0] plus
            // one tick becomes [0, 0, 1] and displays "01:00:00". Hours never wrap around.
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
            // Each part is left-padded to two digits, so 5 shows as "05". Hours of 100 or more
            // show as three digits.
            string Hour = loginTime[2] < 10 ? "0" + loginTime[2].ToString() : loginTime[2].ToString();
            string Minute = loginTime[1] < 10 ? "0" + loginTime[1].ToString() : loginTime[1].ToString();
            string Second = loginTime[0] < 10 ? "0" + loginTime[0].ToString() : loginTime[0].ToString();
            this.lblLong.Text = Hour + ":" + Minute + ":" + Second;
        }

        /// <summary>
        /// 设置计时的开始、停止或隐藏
        /// </summary>
        /// <param name="isStart"></param>
        /// <param name="isClear"></param>
        public void SetStartAndEndTime(bool isStart, bool isClear)
        {
            // isClear only hides the label and returns; it leaves timerLong as it is. Calling with
            // isStart false and isClear false stops the timer but keeps the last duration visible.
            if (isClear)
            {
                this.lblLong.Visible = false;
                return;
            }
            if (isStart)
            {
                // The counters are zeroed before the timer is enabled, so the first tick after a
                // start shows "00:00:01".
                for (int i = 0; i < loginTime.Length; i++)//清除数据
                {
                    loginTime[i] = 0;
                }
                this.lblLong.Text = "00:00:00";
                this.lblLong.Visible = true;
            }
            timerLong.Enabled = isStart;
        }

        /// <summary>
        /// 配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            Frm_Config fc = new Frm_Config(this.m_callOperation.Mic, this.m_callOperation.SPK, this, axSIPClientCtl1);
            fc.ShowDialog();
        }

        /// <summary>
        /// 静音话筒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMic_Click(object sender, EventArgs e)
        {
            // Mute toggles only during a call. The icon, the slider's Enabled state and the
            // ActiveX MicrophoneMuted flag change together, and the slider stays disabled while
            // muted.
            if (ToolBox.IsCallIng)
            {
                this.MicCount++;
                if (this.MicCount % 2 == 0)//启用
                {
                    this.picMic.Image = Sound.MIC;
                    this.zoomTrackBarMic.Enabled = true;
                    axSIPClientCtl1.MicrophoneMuted = false;
                }
                else//静音
                {
                    this.picMic.Image = Sound.micX;
                    this.zoomTrackBarMic.Enabled = false;
                    axSIPClientCtl1.MicrophoneMuted = true;
                }
            }
        }

        /// <summary>
        /// 静音扬声器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSPK_Click(object sender, EventArgs e)
        {
            // Same toggle pattern as the microphone, applied to the speaker image, the volume
            // slider and SpeakerMuted.
            if (ToolBox.IsCallIng)
            {
                this.SpkCount++;
                if (this.SpkCount % 2 == 0) //启用
                {
                    this.picSPK.Image = Sound.SPK;
                    this.zoomTrackBarVolume.Enabled = true;
                    axSIPClientCtl1.SpeakerMuted = false;
                }
                else //静音
                {
                    this.picSPK.Image = Sound.SPKX;
                    this.zoomTrackBarVolume.Enabled = false;
                    axSIPClientCtl1.SpeakerMuted = true;
                }
            }
        }

        /// <summary>
        /// 历史记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            // Toggles the history window: the first click creates it, and a click while it exists
            // closes it. Only the CloseWindow handler clears m_fh, so a new window can open once
            // that event has fired.
            if (this.m_fh == null)
            {
                this.m_fh = new Frm_History();
                this.m_fh.CloseWindow += new EventHandler(this.m_fh_CloseWindow);
                this.m_fh.onDial += new EventHandler(this.m_fh_onDial);
                this.m_fh.onAddToLinkMan += new EventHandler(this.m_fh_onAddToLinkMan);
                // Opens at the parent's reported point. MoveWindow later keeps it aligned when the
                // parent moves.
                this.m_fh.Location = GetParent().GetPoint();
                this.m_fh.Show();
            }
            else
            {
                this.m_fh.Close();
            }
        }

        /// <summary>
        /// 加入联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_fh_onAddToLinkMan(object sender, EventArgs e)
        {
            // The history window passes the number as the sender object, so its ToString is the
            // value forwarded.
            GetParent().LinkManOperitionEvent(sender.ToString());
        }
        
        /// <summary>
        /// 拨打
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_fh_onDial(object sender, EventArgs e)
        {
            // As with adding to the link manager, the number to dial arrives as the sender's
            // ToString.
            string CallNum = sender.ToString();
            m_callOperation.StartCall(CallNum);
        }
        
        /// <summary>
        /// 拨打
        /// </summary>
        /// <param name="num"></param>
        public void Dial(string num){
            m_callOperation.StartCall(num);
        }

        /// <summary>
        /// 释放历史列表窗体对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_fh_CloseWindow(object sender, EventArgs e)
        {
            this.m_fh = null;
        }

        /// <summary>
        /// 历史纪录移动位置
        /// </summary>
        /// <param name="p"></param>
        public void MoveWindow(Point p)
        {
            if (this.m_fh != null)
            {
                this.m_fh.Location = p;
            }
        }


        /// <summary>
        /// 重新创建记录
        /// </summary>
        public void RestCallNote()
        {
            // Keeps the combo as a most-recent-first list of at most 10 numbers for the current
            // call note, which therefore must be non-null. A known number is moved to the front:
            // items [A, B, C] and a call to B give flag 1 and then [B, A, C]. An unknown number
            // goes to the front, and if 10 items already exist, index 9 is dropped first.
            int flag = ToolBox.CheckComBox(comboBoxNum, ToolBox.CreeCallNote.CallNum);
            if (flag == -1)
            {
                if (this.comboBoxNum.Properties.Items.Count < 10)
                {
                    this.comboBoxNum.Properties.Items.Insert(0, ToolBox.CreeCallNote.CallNum);
                }
                else 
                {
                    this.comboBoxNum.Properties.Items.RemoveAt(9);
                    this.comboBoxNum.Properties.Items.Insert(0, ToolBox.CreeCallNote.CallNum);
                }
            }
            else
            { 
                this.comboBoxNum.Properties.Items.RemoveAt(flag);
                this.comboBoxNum.Properties.Items.Insert(0, ToolBox.CreeCallNote.CallNum);                
            }
            // The history window, if open, also gets the new note so it stays in step with the
            // combo.
            if(this.m_fh!=null){
                this.m_fh.AddtreeNode(ToolBox.CreeCallNote);
            }
        }

        #region 下拉菜单操作
        /// <summary>
        /// 下拉菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMune_Click(object sender, EventArgs e)
        {
            // The login and logout entries are set from the state before the menu shows. Both are
            // disabled when the layer is uninitialized or a call is active. Only login is enabled
            // when logged out, and only logout is enabled when idle and logged in.
            if (!ToolBox.IsInitialized)
            {
                barButtonLogin.Enabled = false;
                barButtonLogOut.Enabled = false;
            }
            else if (!ToolBox.IsLogin)
            {
                barButtonLogin.Enabled = true;
                barButtonLogOut.Enabled = false;
            }
            else if (ToolBox.IsCallIng)
            {
                this.barButtonLogin.Enabled = false;
                this.barButtonLogOut.Enabled = false;
            }
            else 
            {
                barButtonLogin.Enabled = false;
                barButtonLogOut.Enabled = true; 
            }            
            // The menu pops up at the current mouse position, not anchored to the button.
            this.popupMenu.ShowPopup(System.Windows.Forms.Cursor.Position);
        }

        internal void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The login menu entry registers with the VoIP server through CallOperation.
            m_callOperation.RegisterVoip();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Logout is ignored unless the static login flag is set.
            if (ToolBox.IsLogin)
            {
                m_callOperation.LogOut(false);
            }
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes null instead of a number, unlike the history window's add-to-link-man path.
            GetParent().LinkManOperitionEvent(null);
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the same modal config dialog as btnConfig_Click.
            Frm_Config fc = new Frm_Config(this.m_callOperation.Mic, this.m_callOperation.SPK, this, axSIPClientCtl1);
            fc.ShowDialog();
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike btnHistory_Click, an existing history window is brought to the front here,
            // not closed.
            if (this.m_fh == null)
            {
                this.m_fh = new Frm_History();
                this.m_fh.CloseWindow += new EventHandler(this.m_fh_CloseWindow);
                this.m_fh.onDial += new EventHandler(this.m_fh_onDial);
                this.m_fh.onAddToLinkMan += new EventHandler(this.m_fh_onAddToLinkMan);
                this.m_fh.Location = GetParent().GetPoint();
                this.m_fh.Show();
            }
            else
            {
                this.m_fh.Activate();
            }
        }

        internal void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The history window is closed before the parent hides, so it does not stay on screen
            // by itself.
            if (this.m_fh != null)
            {
                this.m_fh.Close();
            }
            GetParent().HideWindow();
        } 
        #endregion

        internal void ChangControlStatus(bool b)
        {
            // Switches all call-related controls together.
            this.picMic.Enabled = b;
            this.picSPK.Enabled = b;
            this.zoomTrackBarMic.Enabled = b;
            this.zoomTrackBarVolume.Enabled = b;
            this.panelKey.Enabled = b;
            this.btnEndCall.Enabled = b;
            this.btnStartCall.Enabled = b;
        }

    }
}
