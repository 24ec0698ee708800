/*
 * Runs a wizard for setting up canned text phrases sorted into a category tree, then keeps the
 * tree open for editing. On load it asks m_Dealdb how many text phrases exist and jumps straight
 * to the editing page (level 2) when there are any. Otherwise it starts at level 0, where a radio
 * group picks manual categories or system-predefined ones. The predefined path shows a checkable
 * tree read from NormalWords.dat at level 1 and saves the checked items on Next; the manual path
 * goes from 0 straight to 2. At level 2, treeGroupList is rebuilt from m_Dealdb after each add or
 * save, and each change made here raises OnDataReflesh. Most handlers catch exceptions and append
 * them to userinfo.log instead of rethrowing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.Utils.Design;
using IxdaVia;

using Model;
using JALLEVIO.EmailControl;
using System.Xml;

namespace NorvoVik.UserInfo
{
    public class frm_NormalWords : DevExpress.XtraEditors.XtraForm
    {
        #region /*---变量、常量区---*/

        /// <summary>
        /// Display strings for titles, captions and radio items. InitialLevelOne, InitialLevelTwo
        /// and InitialLevelTree copy them into the labels at run time, replacing the placeholder
        /// texts set in InitializeComponent.
        /// </summary>
        private const string FORM_TITLE = "定义常用语-导航";
        private const string FORM_TITLE2 = "定义常用语";
        private const string TITLE_CAPTION = "定义常用短语";
        private const string TITLE_TYPE_CAPTION = "请选择定义常用语分类目录方式";
        private const string TITLE_CAPTION_MEMO = "在与客户会话的过程中，有些语句是经常用到的，比如：问候语、产品/服务简介等，把这些常用短语预先设定好，在会话过程中可以选取短语并推送给对方，实现快速应答，提高服务效率。";
        private const string TITLE_TYPE_CAPTION_MEMO = "对常用语进行分类管理，可以方便快捷地找到所需要的用语";
        private const string RADIO_IDENTIFY_SELF = "手动自定义常用语分类目录";
        private const string RADIO_IDENTIFY_SYSTEM = "从系统预定义选择分类目录及常用语(可以修改)";
        private const string TITLE_LEVELTWO_CAPTION = "请选择分类及常用语";
        private const string TITLE_LEVELTWO_CAPTION_MEMO = "系统预定义了分类及常用的短语，以便快速建立用常语库，选择以下分类及常用语后可根据需要进行修改";

        private const string TITLE_LEVELTREE_CAPTION1 = "常用语分类";
        private const string TITLE_LEVELTREE_CAPTION2 = "编辑常用语";
        private const string TITLE_LEVELTREE_TITLE = "标题:";
        private const string TITLE_LEVELTREE_BODY = "内容:";
        private const string TITLE_LEVELTREE_AGENT = "修改座席:";
        private const string TITLE_LEVELTREE_TIME = "修改时间:";

        /// <summary>
        /// Message texts shown by btnSave_Click (empty fields, no group selected, duplicate phrase)
        /// and by btnDelete_Click (failed phrase delete).
        /// </summary>
        private const string EMPTY_ALARM = "添加的常用语的标题、内容都不能为空";
        private const string GROUP_EMPTY_ALARM = "请先选择要把常用语加到哪个分类";
        private const string DELETE_ERR_ALARM = "删除操作失败!";
        private const string READD_NORMALWORD = "此常用语已经存在";

        #endregion

        /*-----界面控件-----*/
        private DevExpress.XtraEditors.PanelControl pnlBody;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrevious;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlLevelOneContainer;
        private DevExpress.XtraEditors.LabelControl lblCaption;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblCaptionMemo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblTypeCaption;
        private DevExpress.XtraEditors.LabelControl lblTypeCaptionMemo;
        private DevExpress.XtraEditors.RadioGroup radiogrpCaptionType;
        private DevExpress.XtraEditors.PanelControl pnlLevelTwoContainer;
        private DevExpress.XtraEditors.LabelControl lblLevelTwoCaptionMemo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblLevelTwoCaption;
        private DevExpress.Utils.Design.DXTreeView treeGroup;
        private DevExpress.XtraEditors.PanelControl pnlLevelTreeContainer;
        private DevExpress.Utils.Design.DXTreeView treeGroupList;
        private DevExpress.XtraEditors.MemoEdit memoBody;
        private DevExpress.XtraEditors.LabelControl lblTime;
        private DevExpress.XtraEditors.LabelControl lblAgent;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.SimpleButton btnAddSubGroup;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAddNormalWords;
        private DevExpress.XtraEditors.SimpleButton btnAddGroup;
        private DevExpress.XtraEditors.LabelControl lblBody;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblLevelTreeCaption2;
        private DevExpress.XtraEditors.LabelControl lblLevelTreeCaption1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.ImageList imageList2;

        /*-----系统级代理事件声明-----*/
        public delegate void on_DataReflesh();

        /// <summary>
        /// Raised through InformEvent after groups or phrases are added, renamed, saved or deleted
        /// here. It carries no arguments, so subscribers must query the data again themselves.
        /// </summary>
        public event on_DataReflesh OnDataReflesh;
        /*-----参数变量-----*/
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Current wizard page: 0 chooses the method, 1 picks predefined items, 2 edits the tree.
        /// Next adds 1 or 2 depending on m_NormalWordsType; Previous subtracts 1 and stops at 0.
        /// </summary>
        private int m_OperationLevel = 0;
        /// <summary>
        /// The default Bysystem matches the radio item at index 1, which InitialLevelOne selects.
        /// </summary>
        private PubUtil.NormalWordsType m_NormalWordsType = PubUtil.NormalWordsType.Bysystem;
        /// <summary>
        /// Every read and write of groups and phrases goes through this object. It is created in
        /// the constructor, and each use is guarded by a null check.
        /// </summary>
        private NormalWordGroup m_Dealdb = null;
        /// <summary>
        /// Agent name stamped on phrases created by SaveInitialData or btnSave_Click.
        /// </summary>
        string m_ModifyAgent = "";
        /// <summary>
        /// The phrase currently shown in the editor. When it is null, btnSave_Click adds a new
        /// phrase; otherwise it overwrites this object's fields.
        /// </summary>
        OftenPhrase m_NormalWord = null;


        /// <summary>
        /// Disposing the designer container also releases imageList2, which was created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three page panels overlap inside pnlBody, and only ChangeUI decides
        /// which one is visible. imageList2 index 0 is a category, 1 a selected category and 2 a
        /// phrase; the code tells node kinds apart by these indexes. All event handlers of the form
        /// are wired here, so renaming a handler means changing its line here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_NormalWords));
            this.pnlBody = new DevExpress.XtraEditors.PanelControl();
            this.pnlLevelTreeContainer = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.treeGroupList = new DevExpress.Utils.Design.DXTreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.memoBody = new DevExpress.XtraEditors.MemoEdit();
            this.lblTime = new DevExpress.XtraEditors.LabelControl();
            this.lblAgent = new DevExpress.XtraEditors.LabelControl();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.btnAddSubGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddNormalWords = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddGroup = new DevExpress.XtraEditors.SimpleButton();
            this.lblBody = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblLevelTreeCaption2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLevelTreeCaption1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlLevelTwoContainer = new DevExpress.XtraEditors.PanelControl();
            this.treeGroup = new DevExpress.Utils.Design.DXTreeView();
            this.lblLevelTwoCaptionMemo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLevelTwoCaption = new DevExpress.XtraEditors.LabelControl();
            this.pnlLevelOneContainer = new DevExpress.XtraEditors.PanelControl();
            this.lblTypeCaptionMemo = new DevExpress.XtraEditors.LabelControl();
            this.radiogrpCaptionType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblCaptionMemo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTypeCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelTreeContainer)).BeginInit();
            this.pnlLevelTreeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoBody.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelTwoContainer)).BeginInit();
            this.pnlLevelTwoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelOneContainer)).BeginInit();
            this.pnlLevelOneContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radiogrpCaptionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBody.Controls.Add(this.pnlLevelTreeContainer);
            this.pnlBody.Controls.Add(this.pnlLevelTwoContainer);
            this.pnlBody.Controls.Add(this.pnlLevelOneContainer);
            this.pnlBody.Controls.Add(this.pictureBox1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(584, 334);
            this.pnlBody.TabIndex = 4;
            // 
            // pnlLevelTreeContainer
            // 
            this.pnlLevelTreeContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLevelTreeContainer.Controls.Add(this.btnSave);
            this.pnlLevelTreeContainer.Controls.Add(this.treeGroupList);
            this.pnlLevelTreeContainer.Controls.Add(this.memoBody);
            this.pnlLevelTreeContainer.Controls.Add(this.lblTime);
            this.pnlLevelTreeContainer.Controls.Add(this.lblAgent);
            this.pnlLevelTreeContainer.Controls.Add(this.txtTitle);
            this.pnlLevelTreeContainer.Controls.Add(this.btnAddSubGroup);
            this.pnlLevelTreeContainer.Controls.Add(this.btnDelete);
            this.pnlLevelTreeContainer.Controls.Add(this.btnAddNormalWords);
            this.pnlLevelTreeContainer.Controls.Add(this.btnAddGroup);
            this.pnlLevelTreeContainer.Controls.Add(this.lblBody);
            this.pnlLevelTreeContainer.Controls.Add(this.lblTitle);
            this.pnlLevelTreeContainer.Controls.Add(this.lblLevelTreeCaption2);
            this.pnlLevelTreeContainer.Controls.Add(this.lblLevelTreeCaption1);
            this.pnlLevelTreeContainer.Location = new System.Drawing.Point(8, 3);
            this.pnlLevelTreeContainer.Name = "pnlLevelTreeContainer";
            this.pnlLevelTreeContainer.Size = new System.Drawing.Size(576, 326);
            this.pnlLevelTreeContainer.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(351, 300);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // treeGroupList
            // 
            this.treeGroupList.ImageIndex = 0;
            this.treeGroupList.ImageList = this.imageList2;
            this.treeGroupList.Location = new System.Drawing.Point(2, 23);
            this.treeGroupList.Name = "treeGroupList";
            this.treeGroupList.SelectedImageIndex = 0;
            this.treeGroupList.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelect;
            this.treeGroupList.Size = new System.Drawing.Size(215, 267);
            this.treeGroupList.TabIndex = 11;
            this.treeGroupList.SelectionChanged += new System.EventHandler(this.treeGroupList_SelectionChanged);
            this.treeGroupList.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeGroupList_AfterLabelEdit);
            this.treeGroupList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeGroupList_NodeMouseClick);
            this.treeGroupList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeGroupList_KeyDown);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "(02,31).png");
            this.imageList2.Images.SetKeyName(1, "(01,34).png");
            this.imageList2.Images.SetKeyName(2, "(04,18).png");
            // 
            // memoBody
            // 
            this.memoBody.Enabled = false;
            this.memoBody.ImeMode = System.Windows.Forms.ImeMode.On;
            this.memoBody.Location = new System.Drawing.Point(270, 61);
            this.memoBody.Name = "memoBody";
            this.memoBody.Size = new System.Drawing.Size(295, 207);
            this.memoBody.TabIndex = 13;
            // 
            // lblTime
            // 
            this.lblTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblTime.Location = new System.Drawing.Point(378, 274);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(187, 16);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "修改时间:";
            // 
            // lblAgent
            // 
            this.lblAgent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAgent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblAgent.Location = new System.Drawing.Point(270, 274);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(102, 16);
            this.lblAgent.TabIndex = 4;
            this.lblAgent.Text = "修改座席:";
            // 
            // txtTitle
            // 
            this.txtTitle.Enabled = false;
            this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTitle.Location = new System.Drawing.Point(270, 23);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(295, 21);
            this.txtTitle.TabIndex = 12;
            // 
            // btnAddSubGroup
            // 
            this.btnAddSubGroup.Location = new System.Drawing.Point(76, 300);
            this.btnAddSubGroup.Name = "btnAddSubGroup";
            this.btnAddSubGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddSubGroup.TabIndex = 2;
            this.btnAddSubGroup.Text = "增加子目录";
            this.btnAddSubGroup.Click += new System.EventHandler(this.btnAddSubGroup_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(152, 300);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddNormalWords
            // 
            this.btnAddNormalWords.Enabled = false;
            this.btnAddNormalWords.Location = new System.Drawing.Point(270, 300);
            this.btnAddNormalWords.Name = "btnAddNormalWords";
            this.btnAddNormalWords.Size = new System.Drawing.Size(75, 23);
            this.btnAddNormalWords.TabIndex = 2;
            this.btnAddNormalWords.Text = "添加短语";
            this.btnAddNormalWords.Click += new System.EventHandler(this.btnAddNormalWords_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(0, 300);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddGroup.TabIndex = 2;
            this.btnAddGroup.Text = "增加目录";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // lblBody
            // 
            this.lblBody.Location = new System.Drawing.Point(228, 58);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(36, 14);
            this.lblBody.TabIndex = 0;
            this.lblBody.Text = "内容：";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(228, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(36, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题：";
            // 
            // lblLevelTreeCaption2
            // 
            this.lblLevelTreeCaption2.Location = new System.Drawing.Point(228, 3);
            this.lblLevelTreeCaption2.Name = "lblLevelTreeCaption2";
            this.lblLevelTreeCaption2.Size = new System.Drawing.Size(60, 14);
            this.lblLevelTreeCaption2.TabIndex = 0;
            this.lblLevelTreeCaption2.Text = "编辑常用语";
            // 
            // lblLevelTreeCaption1
            // 
            this.lblLevelTreeCaption1.Location = new System.Drawing.Point(2, 1);
            this.lblLevelTreeCaption1.Name = "lblLevelTreeCaption1";
            this.lblLevelTreeCaption1.Size = new System.Drawing.Size(60, 14);
            this.lblLevelTreeCaption1.TabIndex = 0;
            this.lblLevelTreeCaption1.Text = "常用语分类";
            // 
            // pnlLevelTwoContainer
            // 
            this.pnlLevelTwoContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLevelTwoContainer.Controls.Add(this.treeGroup);
            this.pnlLevelTwoContainer.Controls.Add(this.lblLevelTwoCaptionMemo);
            this.pnlLevelTwoContainer.Controls.Add(this.labelControl3);
            this.pnlLevelTwoContainer.Controls.Add(this.lblLevelTwoCaption);
            this.pnlLevelTwoContainer.Location = new System.Drawing.Point(154, 10);
            this.pnlLevelTwoContainer.Name = "pnlLevelTwoContainer";
            this.pnlLevelTwoContainer.Size = new System.Drawing.Size(418, 311);
            this.pnlLevelTwoContainer.TabIndex = 5;
            // 
            // treeGroup
            // 
            this.treeGroup.CheckBoxes = true;
            this.treeGroup.ImageIndex = 0;
            this.treeGroup.ImageList = this.imageList2;
            this.treeGroup.Location = new System.Drawing.Point(6, 79);
            this.treeGroup.Name = "treeGroup";
            this.treeGroup.SelectedImageIndex = 0;
            this.treeGroup.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelect;
            this.treeGroup.Size = new System.Drawing.Size(405, 229);
            this.treeGroup.TabIndex = 10;
            this.treeGroup.Click += new System.EventHandler(this.treeGroup_Click);
            // 
            // lblLevelTwoCaptionMemo
            // 
            this.lblLevelTwoCaptionMemo.Appearance.Options.UseTextOptions = true;
            this.lblLevelTwoCaptionMemo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblLevelTwoCaptionMemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLevelTwoCaptionMemo.Location = new System.Drawing.Point(3, 39);
            this.lblLevelTwoCaptionMemo.Name = "lblLevelTwoCaptionMemo";
            this.lblLevelTwoCaptionMemo.Size = new System.Drawing.Size(409, 40);
            this.lblLevelTwoCaptionMemo.TabIndex = 9;
            this.lblLevelTwoCaptionMemo.Text = "memo2";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.LineVisible = true;
            this.labelControl3.Location = new System.Drawing.Point(1, 23);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(415, 10);
            this.labelControl3.TabIndex = 8;
            // 
            // lblLevelTwoCaption
            // 
            this.lblLevelTwoCaption.Location = new System.Drawing.Point(2, 4);
            this.lblLevelTwoCaption.Name = "lblLevelTwoCaption";
            this.lblLevelTwoCaption.Size = new System.Drawing.Size(120, 14);
            this.lblLevelTwoCaption.TabIndex = 6;
            this.lblLevelTwoCaption.Text = "请选择要执行的操作：";
            // 
            // pnlLevelOneContainer
            // 
            this.pnlLevelOneContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLevelOneContainer.Controls.Add(this.lblTypeCaptionMemo);
            this.pnlLevelOneContainer.Controls.Add(this.radiogrpCaptionType);
            this.pnlLevelOneContainer.Controls.Add(this.labelControl5);
            this.pnlLevelOneContainer.Controls.Add(this.lblCaptionMemo);
            this.pnlLevelOneContainer.Controls.Add(this.labelControl2);
            this.pnlLevelOneContainer.Controls.Add(this.lblTypeCaption);
            this.pnlLevelOneContainer.Controls.Add(this.lblCaption);
            this.pnlLevelOneContainer.Location = new System.Drawing.Point(153, 12);
            this.pnlLevelOneContainer.Name = "pnlLevelOneContainer";
            this.pnlLevelOneContainer.Size = new System.Drawing.Size(418, 311);
            this.pnlLevelOneContainer.TabIndex = 2;
            // 
            // lblTypeCaptionMemo
            // 
            this.lblTypeCaptionMemo.Appearance.Options.UseTextOptions = true;
            this.lblTypeCaptionMemo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTypeCaptionMemo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblTypeCaptionMemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTypeCaptionMemo.Location = new System.Drawing.Point(5, 166);
            this.lblTypeCaptionMemo.Name = "lblTypeCaptionMemo";
            this.lblTypeCaptionMemo.Size = new System.Drawing.Size(410, 26);
            this.lblTypeCaptionMemo.TabIndex = 11;
            this.lblTypeCaptionMemo.Text = "对常用语进行分类管理，可以方便快捷地找到所需要的用语";
            // 
            // radiogrpCaptionType
            // 
            this.radiogrpCaptionType.Location = new System.Drawing.Point(3, 189);
            this.radiogrpCaptionType.Name = "radiogrpCaptionType";
            this.radiogrpCaptionType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.radiogrpCaptionType.Properties.Appearance.Options.UseBackColor = true;
            this.radiogrpCaptionType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radiogrpCaptionType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "ee"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "yy")});
            this.radiogrpCaptionType.Size = new System.Drawing.Size(407, 63);
            this.radiogrpCaptionType.TabIndex = 10;
            this.radiogrpCaptionType.SelectedIndexChanged += new System.EventHandler(this.radiogrpCaptionType_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.LineVisible = true;
            this.labelControl5.Location = new System.Drawing.Point(3, 150);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(412, 10);
            this.labelControl5.TabIndex = 9;
            // 
            // lblCaptionMemo
            // 
            this.lblCaptionMemo.Appearance.Options.UseTextOptions = true;
            this.lblCaptionMemo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblCaptionMemo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblCaptionMemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCaptionMemo.Location = new System.Drawing.Point(3, 37);
            this.lblCaptionMemo.Name = "lblCaptionMemo";
            this.lblCaptionMemo.Size = new System.Drawing.Size(410, 52);
            this.lblCaptionMemo.TabIndex = 8;
            this.lblCaptionMemo.Text = "memo";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(3, 21);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(412, 10);
            this.labelControl2.TabIndex = 7;
            // 
            // lblTypeCaption
            // 
            this.lblTypeCaption.Location = new System.Drawing.Point(3, 135);
            this.lblTypeCaption.Name = "lblTypeCaption";
            this.lblTypeCaption.Size = new System.Drawing.Size(168, 14);
            this.lblTypeCaption.TabIndex = 6;
            this.lblTypeCaption.Text = "请选择定义常用语分类目录方式";
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(3, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(72, 14);
            this.lblCaption.TabIndex = 6;
            this.lblCaption.Text = "定义常用短语";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(135, 312);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.btnPrevious);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.labelControl1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 334);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(584, 46);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(278, 12);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "上一步";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(359, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "下一步";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(496, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(10, -4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(562, 10);
            this.labelControl1.TabIndex = 0;
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "openFileDialog1";
            // 
            // frm_NormalWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 380);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_NormalWords";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "tfurtuy";
            this.Load += new System.EventHandler(this.frm_LinkmanExport_Import_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_NormalWords_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).EndInit();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelTreeContainer)).EndInit();
            this.pnlLevelTreeContainer.ResumeLayout(false);
            this.pnlLevelTreeContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoBody.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelTwoContainer)).EndInit();
            this.pnlLevelTwoContainer.ResumeLayout(false);
            this.pnlLevelTwoContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelOneContainer)).EndInit();
            this.pnlLevelOneContainer.ResumeLayout(false);
            this.pnlLevelOneContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radiogrpCaptionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        /*-----构造函数-----*/
        public frm_NormalWords()
        {
            InitializeComponent();
            this.Text = FORM_TITLE;
            // Keeps the part of the connection user name before the first underscore; for example
            // "agent01_x" gives "agent01". A name with no underscore is kept whole.
            m_ModifyAgent = IxdaVia.AgsConnection.CurrentAgsConnection.UserName.Split('_')[0].ToString();
            // Created before Load runs, because the Load handler needs it to count the existing
            // phrases.
            m_Dealdb = new NormalWordGroup();
        }

        /// <summary>
        /// Picks the starting page. For example, a count of 3 text phrases sets level 2 and skips
        /// both set-up pages, while a count of 0 opens the method choice.
        /// </summary>
        private void frm_LinkmanExport_Import_Load(object sender, EventArgs e)
        {
           
            // Delete stays disabled until treeGroupList_NodeMouseClick finds a selected node.
            btnDelete.Enabled = false;

            if (m_Dealdb != null)
            {
                //当常用语不为空时，直接跳到第二步
                if (m_Dealdb.GetNormalWordsListCount(OftenType.TextWord) > 0)
                    m_OperationLevel = 2;
                else
                    m_OperationLevel = 0;
                ChangeUI(m_OperationLevel);
            }

        }
        //procedure:窗体切换
        private void ChangeUI(int level)
        {
            // Shows one of the three page panels and fills it. A level outside 0–2 matches no case
            // and only makes pictureBox1 visible.
            try
            {
                pictureBox1.Visible = true;
                switch (level)
                {
                    case 0:
                        // On page 0, Previous is disabled and Next enabled. On page 1 (next case),
                        // both are enabled.
                        ChangeBtnState(false, true, level);
                        pnlLevelOneContainer.Visible = true;
                        pnlLevelTwoContainer.Visible = false;
                        pnlLevelTreeContainer.Visible = false;
                        InitialLevelOne();
                        break;
                    case 1:
                        ChangeBtnState(true, true, level);
                        pnlLevelOneContainer.Visible = false;
                        pnlLevelTwoContainer.Visible = true;
                        pnlLevelTreeContainer.Visible = false;
                        InitialLevelTwo();
                        break;
                    case 2:
                        // On page 2, ChangeBtnState hides Previous and Next, so the editor is a
                        // final page with only Close left in the bottom bar.
                        ChangeBtnState(false, false, level);
                        pnlLevelOneContainer.Visible = false;
                        pnlLevelTwoContainer.Visible = false;
                        pnlLevelTreeContainer.Visible = true;
                        pictureBox1.Visible = false;
                        InitialLevelTree();
                        break;
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "开始改变操作窗口信息，出错：\u3000" + ex.Message.ToString(), "userinfo.log");
            }
        }



        //procedure:初始化第一步
        private void InitialLevelOne()
        {
            // Rebuilds the two radio items each time page 0 is shown and reselects the predefined
            // option. Returning here with Previous therefore drops an earlier manual choice.
            try
            {
                lblCaption.Text = TITLE_CAPTION;
                lblCaptionMemo.Text = TITLE_CAPTION_MEMO;
                lblTypeCaption.Text = TITLE_TYPE_CAPTION;
                lblTypeCaptionMemo.Text = TITLE_TYPE_CAPTION_MEMO;
                radiogrpCaptionType.Properties.Items.Clear();
                // Item values 0 and 1 follow the list order that
                // radiogrpCaptionType_SelectedIndexChanged relies on: index 0 means manual, any
                // other index means system.
                radiogrpCaptionType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, RADIO_IDENTIFY_SELF));              
                radiogrpCaptionType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, RADIO_IDENTIFY_SYSTEM));
                radiogrpCaptionType.SelectedIndex = 1;
                // Set directly as well, so the mode matches item 1 without relying on
                // SelectedIndexChanged firing.
                m_NormalWordsType = PubUtil.NormalWordsType.Bysystem;
            }
            catch (Exception e)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "初始化常用语向导的第一步界面，出错：\u3000" + e.Message.ToString(), "userinfo.log");
            }
        }
        //procedure:初始化第二步画面
        private void InitialLevelTwo()
        {
            // Refills treeGroup from the predefined data file every time page 1 is shown, so
            // checks made earlier are reset to all checked.
            try
            {
                lblLevelTwoCaption.Text = TITLE_LEVELTWO_CAPTION;
                lblLevelTwoCaptionMemo.Text = TITLE_LEVELTWO_CAPTION_MEMO;
                treeGroup.Nodes.Clear();
                //从xml文件夹中读取默认值
                string sDataFile = Util.AppPath + "NormalWords.dat";
                // If the file is missing, the tree stays empty, and Next then saves no groups but
                // still raises OnDataReflesh.
                if (File.Exists(sDataFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(sDataFile);
                    XmlNode node = doc.DocumentElement;
                    // Only two levels are read. Root children marked "parent" become category
                    // nodes, and their children marked "child" become phrase nodes; other elements
                    // are skipped. A child node without a Discription attribute throws, the error
                    // is logged, and the nodes added so far stay.
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        XmlNode node2 = node.ChildNodes[i];
                        if (node2.Attributes["Discription"].Value.ToString().Equals("parent"))
                        {
                            TreeNode treeNode = new TreeNode(node2.Attributes["Caption"].Value.ToString());
                            treeNode.Checked = true;
                            // SaveInitialData and treeGroup_Click test these Tag strings to tell
                            // categories from phrases.
                            treeNode.Tag = "parent";
                            treeNode.ImageIndex = 0;
                            treeNode.SelectedImageIndex = 1;
                            treeGroup.Nodes.Add(treeNode);
                            for (int j = 0; j < node2.ChildNodes.Count; j++)
                            {
                                XmlNode node3 = node2.ChildNodes[j];
                                if (node3.Attributes["Discription"].Value.ToString().Equals("child"))
                                {
                                    TreeNode treeNode2 = new TreeNode(node3.Attributes["Caption"].Value.ToString());
                                    treeNode2.Checked = true;
                                    treeNode2.Tag = "child";
                                    treeNode2.ImageIndex = 2;
                                    treeNode2.SelectedImageIndex = 2;
                                    treeNode.Nodes.Add(treeNode2);
                                }
                            }
                            // Expanded after its children are added, so every predefined phrase is
                            // visible at once.
                            treeNode.Expand();
                        }
                    }

                }
            }
            catch (Exception e)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "初始化常用语向导的第二步界面，出错：\u3000" + e.Message.ToString(), "userinfo.log");
            }
        }
        //procedure:初始化最后步骤画面
        private void InitialLevelTree()
        {
            // Switches the window title and labels to the editor texts, then loads the saved
            // groups into treeGroupList.
            try
            {
                this.Text = FORM_TITLE2;
                lblLevelTreeCaption1.Text = TITLE_LEVELTREE_CAPTION1;
                lblLevelTreeCaption2.Text = TITLE_LEVELTREE_CAPTION2;
                lblTitle.Text = TITLE_LEVELTREE_TITLE;
                lblBody.Text = TITLE_LEVELTREE_BODY;
                lblAgent.Text = TITLE_LEVELTREE_AGENT;
                lblTime.Text = TITLE_LEVELTREE_TIME;                             
                ListGroupAndWords();
            }
            catch (Exception e)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "初始化常用语向导的第二步界面，出错：\u3000" + e.Message.ToString(), "userinfo.log");
            }
        }
        //procedure:改变按钮状态
        private void ChangeBtnState(bool pIsvisble, bool nIsvisible, int level)
        {
            // On level 2 the flags set visibility; on other levels they set the enabled state. For
            // example, ChangeBtnState(false, true, 0) greys out Previous but keeps both buttons
            // shown.
            if (level == 2)
            {
                btnPrevious.Visible = pIsvisble;              
                btnNext.Visible = nIsvisible;
            }
            else
            {
                btnPrevious.Enabled = pIsvisble;
                btnNext.Enabled = nIsvisible;
            }
        }
        //procedure:查询组所在分类与该组内的常用语
        private void ListGroupAndWords()
        {
           // Reloads all text-phrase groups and rebuilds treeGroupList from scratch, so every
           // group node comes back expanded and the previous selection is not restored.
           List<OftenClass> oftenClass = null;
            if (m_Dealdb != null)
                oftenClass = m_Dealdb.GetNormalWordsList(OftenType.TextWord);                        

            //显示常用语分类
            ShowXData(oftenClass, treeGroupList, OftenType.TextWord);
            // An empty tree disables Delete and Add Subgroup. Add Group is left as it is, so the
            // first category can still be created.
            if(treeGroupList.Nodes.Count<= 0)
            {
                btnDelete.Enabled = false;
                btnAddSubGroup.Enabled = false;
            }
        }
        //procedure:保存初始化数据
        private void SaveInitialData()
        {
            // Saves each checked parent node of treeGroup as a new top-level group (parent id
            // null), holding its checked child phrases. A checked parent with no checked children
            // still becomes an empty group.
            try
            {
                for (int i = 0; i < treeGroup.Nodes.Count; i++)
                {
                    TreeNode node = treeGroup.Nodes[i];
                    if (node.Checked && node.Tag.ToString().Equals("parent"))
                    {
                        string groupCaption = node.Text;
                        OftenClass pGroup = new OftenClass(groupCaption, null, OftenType.TextWord);
                        for (int j = 0; j < node.Nodes.Count;j++)
                        {
                            TreeNode node1 = node.Nodes[j];
                            if (node1.Checked && node1.Tag.ToString().Equals("child"))
                            {
                                // Titles are built from the group caption and the child's position
                                // j, not from its text. A caption containing 问候 gives 问候0, 问候1 and
                                // so on; any other caption gives 结束0 and so on. Unchecked children
                                // leave gaps, so checking children 0 and 2 gives 问候0 and 问候2.
                                string caption = "";
                                if (groupCaption.Contains("问候"))
                                    caption = "问候" + j.ToString();
                                else
                                    caption = "结束" + j.ToString();
                                // The predefined line itself becomes the phrase body.
                                string body = node1.Text;
                                string modifyAgent = m_ModifyAgent;
                                OftenPhrase nWord = new OftenPhrase(caption, body, modifyAgent);
                                pGroup.AddOftenObject(nWord,OftenType.TextWord);
                                
                            }
                        }
                        // One AddGroup call per checked parent, made only after all its phrases
                        // are attached to the group object.
                        if(m_Dealdb != null)
                            m_Dealdb.AddGroup(pGroup, OftenType.TextWord);
                    }
                }
                // Raised once after the loop, even when nothing was checked.
                InformEvent();
            }
            catch (Exception e)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "保存初始化常用语，出错：\u3000" + e.Message.ToString(), "userinfo.log");
            }
        }

        /*-----各按钮的操作-----*/
        //操作-取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //操作：下一步
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Manual mode jumps from page 0 straight to 2, skipping the predefined list.
                // System mode advances one page at a time.
                if (m_NormalWordsType == PubUtil.NormalWordsType.Byhand)
                {
                    m_OperationLevel += 2;
                }
                else
                {
                    m_OperationLevel++;
                }
                //保存数据
                if (m_OperationLevel == 2 && m_NormalWordsType == PubUtil.NormalWordsType.Bysystem)
                    SaveInitialData();
                ChangeUI(m_OperationLevel);
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "常用语向导，下一步操作，出错：\u3000" + ex.Message.ToString(), "userinfo.log");
            }
        }
        //错作：上一步
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // Page 0 is the floor; pressing Previous there does nothing.
                if (m_OperationLevel > 0)
                {
                    m_OperationLevel--;
                    ChangeUI(m_OperationLevel);
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "常用语向导，上一步操作，出错：\u3000" + ex.Message.ToString(), "userinfo.log");
            }
        }

        /*-----窗口初始化时的操作-----*/
        //选择常用语定义方式
        private void radiogrpCaptionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the manual option added first in InitialLevelOne; any other index,
            // including -1 with no selection, counts as system mode.
            if (radiogrpCaptionType.SelectedIndex == 0)
                m_NormalWordsType = PubUtil.NormalWordsType.Byhand;
            else
                m_NormalWordsType = PubUtil.NormalWordsType.Bysystem;
        }
        //设置第二步中选中所有常用语
        private void treeGroup_Click(object sender, EventArgs e)
        {
            // When the selected node is a parent, its check state is copied to all its children.
            // Clicking a child changes nothing else. The node acted on is SelectedNode, not the
            // clicked checkbox.
            TreeNode tn = treeGroup.SelectedNode;
            if (tn != null)
            {
                if (tn.Tag.ToString().Equals("parent"))
                {
                    if (tn.Checked)
                    {
                        for (int i = 0; i < tn.Nodes.Count; i++)
                            tn.Nodes[i].Checked = true;
                    }
                    else
                    {
                        for (int i = 0; i < tn.Nodes.Count; i++)
                            tn.Nodes[i].Checked = false;
                    }
                }
            }
        }
        //如果按下键盘中的Escape键
        private void frm_NormalWords_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches the form even while a
            // child control has focus.
            if (e.KeyData == Keys.Escape)
            {
                /*-----退出当前窗口-----*/
                this.Close();
            }
        }


        //显示常用语分类目录
        private void ShowXData(List<OftenClass> oftenClass, DXTreeView tree, OftenType oftenType)
        {
            // Builds the tree in two passes. SetTree adds groups with a null PaterClass as roots
            // and parks the rest in tempNode; InitTree then places each parked group under its
            // parent node.
            tree.Nodes.Clear();
            List<TreeNode> tempNode = new List<TreeNode>();
            foreach (OftenClass o in oftenClass)
            {
                // Only groups whose type matches the requested oftenType are shown; groups of the
                // other type are skipped.
                if (o.Often_Type == OftenType.TextWord && oftenType == OftenType.TextWord)
                {
                    SetTree(tree, o, ref tempNode);
                }
                else if (o.Often_Type == OftenType.TheURL && oftenType == OftenType.TheURL)
                {
                    SetTree(tree, o, ref tempNode);
                }
            }

            InitTree(tree, tempNode);

        }

        /// <summary>
        /// Starts the placing pass from each root. A parked group whose parent id matches no node
        /// reached from a root is never added to the tree.
        /// </summary>
        private void InitTree(DXTreeView tree, List<TreeNode> tempNode)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                SetNode(node, tempNode);
            }
        }

        private void SetNode(TreeNode node, List<TreeNode> tempNode)
        {
            // Finds the parked groups whose PaterClass equals this node's Name (the group Id set
            // in SetTree), adds them and recurses. For example, root A, B with parent A and C with
            // parent B give A > B > C.
            List<TreeNode> oftenList = tempNode.FindAll(nodeTemp => ((OftenClass)nodeTemp.Tag).PaterClass == node.Name);

            if (oftenList != null && oftenList.Count > 0)
            {
                foreach (TreeNode nd in oftenList)
                {
                    node.Nodes.Add(nd);
                    SetNode(nd, tempNode);
                }
            }

        }

        /// <summary>
        /// Builds one group node and its phrase children. Name holds the group Id used for parent
        /// lookup, Tag holds the group object used by rename, save and delete, and ToolTipText "0"
        /// starts the click counter read by treeGroupList_NodeMouseClick.
        /// </summary>
        private void SetTree(DevExpress.Utils.Design.DXTreeView tree, OftenClass often, ref List<TreeNode> tempNode)
        {
            TreeNode node = new TreeNode();
            node.Name = often.Id;
            node.Text = often.Caption;
            node.ImageIndex = 0;
            node.SelectedImageIndex = 1;
            node.Tag = often;
            node.ToolTipText = "0";
            ArrayList oftenList = often.OftenObjectList;

            if (oftenList != null && oftenList.Count > 0)
            {
                TreeNode tn;
                foreach (object o in oftenList)
                {
                    tn = GetNode(o, often.Often_Type);
                    if (tn != null)
                        node.Nodes.Add(tn);
                }
            }

            // A null parent id makes a root node; any other group is parked until InitTree places
            // it.
            if (often.PaterClass == null)
            {
                tree.Nodes.Add(node);
            }
            else
            {
                tempNode.Add(node);
            }
            node.Expand();
        }
        //生成常用语节点
        private TreeNode GetNode(object sender, OftenType oftenType)
        {
            // Image index 2 marks a phrase node, and the node kind checks elsewhere rely on it.
            // Tag holds the list element itself, so edits through the Tag change that group's list
            // entry.
            TreeNode node = new TreeNode();
            node.ImageIndex = 2;
            node.SelectedImageIndex = 2;
            node.Tag = sender;
            node.ToolTipText = "0";

            if (oftenType == OftenType.TextWord)
            {
                OftenPhrase op = (OftenPhrase)sender;
                if (op != null)
                {
                    node.Name = op.Id;
                    node.Text = op.Caption;
                }

            }
            else if (oftenType == OftenType.TheURL)
            {
                OftenNetWorkStation op = (OftenNetWorkStation)sender;
                if (op != null)
                {
                    node.Name = op.Id;
                    node.Text = op.Title;
                }
            }
            return node;
        }

        //常用语分类单击后
        private void treeGroupList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Also called from SelectionChanged with null event args, so it reads SelectedNode
            // rather than e.
            TreeNode node = treeGroupList.SelectedNode;
            treeGroupList.LabelEdit = false;

            if (node != null)
            {
                // Group nodes carry image indexes 0/1 and phrase nodes carry 2/2, so this test
                // separates categories from phrases.
                if (node.ImageIndex == 0 || node.SelectedImageIndex == 1)
                {
                    btnAddGroup.Enabled = true;
                    btnAddSubGroup.Enabled = true;
                    txtTitle.Enabled = false;
                    memoBody.Enabled = false;
                    btnSave.Enabled = false;
                    ShowNormalWord(null);
                    // Click counter for renaming. The first click moves a group's counter from 0
                    // to 1; a second click while it is 1 resets it to 0 and turns on LabelEdit.
                    // ResetNodes clears the counters of top-level nodes only.
                    if (int.Parse(node.ToolTipText) > 0)
                    {
                        if (int.Parse(node.ToolTipText) == 1)
                        {
                            node.ToolTipText = "0";
                            treeGroupList.LabelEdit = true;
                        }

                    }
                    else
                    {
                        node.ToolTipText = (int.Parse(node.ToolTipText) + 1).ToString();
                    }
                }
                else
                {
                    // A phrase node disables the group buttons, enables the editor and loads the
                    // phrase, which also sets m_NormalWord for editing.
                    btnAddGroup.Enabled = false;
                    btnAddSubGroup.Enabled = false;
                    txtTitle.Enabled = true;
                    memoBody.Enabled = true;
                    btnSave.Enabled = true;
                    ShowNormalWord(node.Tag);
                    ResetNodes();
                }
                // Delete and Add Phrase are enabled for either node kind; btnDelete_Click and
                // btnSave_Click branch on the kind themselves.
                btnDelete.Enabled = true;
                btnAddNormalWords.Enabled = true;
            }
            else
                btnDelete.Enabled = false;
        }

        //设置树节点可以编辑
        private void treeGroupList_SelectionChanged(object sender, EventArgs e)
        {
            // Counters are cleared first, so a selection change always starts a new count before
            // the click logic runs.
            ResetNodes();
            treeGroupList_NodeMouseClick(sender, null);

        }

        //置所有节点 连续click状态
        private void ResetNodes()
        {
            // Only top-level nodes are walked; nested group nodes keep their counters.
            foreach (TreeNode node in treeGroupList.Nodes)
                node.ToolTipText = "0";
        }

        //显示常用语
        private void ShowNormalWord(object ob)
        {
            // Fills the editor and records the phrase in m_NormalWord, which decides add versus
            // edit in btnSave_Click. A null argument clears both.
            if (ob != null)
            {
                OftenPhrase op = (OftenPhrase)ob;

                if (op != null)
                {
                    lblAgent.Text = TITLE_LEVELTREE_AGENT + op.ModifyAgent;
                    lblTime.Text = TITLE_LEVELTREE_TIME + op.ModifyDateTime.ToString();
                    txtTitle.Text = op.Caption;
                    memoBody.Text = op.Body;
                }
                m_NormalWord = op;
            }
            else
            {
                lblAgent.Text = TITLE_LEVELTREE_AGENT + string.Empty;
                lblTime.Text = TITLE_LEVELTREE_TIME + string.Empty;
                txtTitle.Text = string.Empty;
                memoBody.Text = string.Empty;
                m_NormalWord = null;
            }
        }

        //添加常用语分类
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty answer or the text 取消 is treated as cancel, so a category with exactly
                // that name cannot be created here.
                string caption = PubUtil.InputBox("新增常用语分类", "请输入分类名称", "");
                if (!caption.Equals("") && !caption.Equals("取消"))
                {
                    // A null parent id creates a top-level group.
                    OftenClass qq = new OftenClass(caption, null, OftenType.TextWord);
                    if (m_Dealdb != null)
                    {
                        m_Dealdb.AddGroup(qq, OftenType.TextWord);
                        // The tree is reloaded before the event is raised, so the form shows the
                        // new group before listeners react.
                        ListGroupAndWords();
                        InformEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "新增一个常用语组，出错：\u3000" + ex.Message.ToString(), "userinfo.log");
            }
        }
        //添加子分类
        private void btnAddSubGroup_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = treeGroupList.SelectedNode;
                if (node != null)
                {
                    string caption = PubUtil.InputBox("新增常用语分类", "请输入分类名称", "");
                    if (!caption.Equals("") && !caption.Equals("取消"))
                    {
                        // The new group's parent id is the selected node's Name, which SetTree set
                        // to the group Id.
                        OftenClass qq = new OftenClass(caption, node.Name, OftenType.TextWord);
                        if (m_Dealdb != null)
                        {
                            m_Dealdb.AddGroup(qq, OftenType.TextWord);
                            ListGroupAndWords();
                            InformEvent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "在现在组下新增一个常用语组，出错：\u3000" + ex.Message.ToString(), "userinfo.log");
            }
        }

        private void treeGroupList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Only a non-blank new caption is written. The group object in Tag is renamed in
                // place and saved whole with UpdateGroup.
                string label = e.Label;
                if (!label.Trim().Equals("") && e.Node != null)
                {
                    OftenClass QuilckCode = e.Node.Tag as OftenClass;
                    QuilckCode.Caption = label;
                    if (m_Dealdb != null)
                    {
                        m_Dealdb.UpdateGroup(QuilckCode);
                        InformEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "修改常用语分类，出错：\u3000" + ex.Message.ToString(), "userinfo.log");
            }
        }

        //删除常用语分组
        private bool DeleteGroup(OftenClass ofc)
        {
            // Refuses when m_Dealdb reports child groups and shows a message. Otherwise it returns
            // the result of DeleteGroup. A null m_Dealdb or an exception returns false.
            try
            {
                if (m_Dealdb != null)
                {
                    if (m_Dealdb.IIfHaveChild(ofc.Id) > 0)
                    {
                        MessageBox.Show("此分类下存在子分类，删除失败");
                        return false;
                    }
                    else
                    {
                        if (m_Dealdb.DeleteGroup(ofc.Id))
                            return true;
                        else
                            return false;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "删除常用语分类，出错：\u3000" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }
        //添加常用语
        private void btnAddNormalWords_Click(object sender, EventArgs e)
        {
            // Switches the editor to new-phrase mode by clearing m_NormalWord. The target group is
            // taken from the selected node when Save is pressed.
            txtTitle.Enabled = true;
            memoBody.Enabled = true;
            btnSave.Enabled = true;
            m_NormalWord = null;
            ClearTxt();
            txtTitle.Focus();
        }

        //保存常用语
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both fields must have text after trimming; the check runs before a selected group is
            // required.
            if (txtTitle.Text.Trim().Equals("") || memoBody.Text.Trim().Equals(""))
            {
                MessageBox.Show(EMPTY_ALARM);
                return;
            }

            TreeNode node = treeGroupList.SelectedNode;
            if (node == null)
            {
                MessageBox.Show(GROUP_EMPTY_ALARM);
                return;
            }

            try
            {
                OftenClass oftenClass = null;
                // With a group node selected, a new phrase goes into that group. With a phrase
                // node selected, the parent node's group is used, which is also the group holding
                // m_NormalWord.
                if (node.ImageIndex == 0 || node.SelectedImageIndex == 1)
                {
                    oftenClass = node.Tag as OftenClass;

                }
                else
                {
                    oftenClass = node.Parent.Tag as OftenClass;
                }

                // Adding checks for an exact title and body duplicate first. Editing skips that
                // check and writes straight into the phrase object shared with the group's list.
                if (m_NormalWord == null)
                {
                    //add isExist the group
                    if (!IIfexistNW(oftenClass, txtTitle.Text.Trim(), memoBody.Text.Trim()))
                    {
                        OftenPhrase op = new OftenPhrase(txtTitle.Text.Trim(), memoBody.Text.Trim(), m_ModifyAgent);
                        oftenClass.AddOftenObject(op, OftenType.TextWord);
                    }
                    else
                    {
                       MessageBox.Show(READD_NORMALWORD);
                        return;
                    }

                }
                else
                {
                    m_NormalWord.Caption = txtTitle.Text.Trim();
                    m_NormalWord.Body = memoBody.Text.Trim();
                    m_NormalWord.ModifyAgent = m_ModifyAgent;
                    m_NormalWord.ModifyDateTime = DateTime.Now;
                }
                if (m_Dealdb != null)
                {
                    // The whole group, including the new or changed phrase, is saved in one
                    // UpdateGroup call, and then the tree is rebuilt.
                    m_Dealdb.UpdateGroup(oftenClass);
                    ClearTxt();
                    ListGroupAndWords();
                    InformEvent();
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "新增一个常用语，查找父分类，出错：\u3000" + ex.Message.ToString(), "userinfo.log");
            }
        }
        //清空编辑框中的内容
        private void ClearTxt()
        {
            // Resets the labels to their bare prefixes. m_NormalWord is left as it is.
            txtTitle.Text = string.Empty;
            memoBody.Text = string.Empty;
            lblAgent.Text = TITLE_LEVELTREE_AGENT;
            lblTime.Text = TITLE_LEVELTREE_TIME;
        }
        ////判断常用语是否存在
        private bool IIfexistNW(OftenClass group, string title, string body)
        {
            // A match needs both title and body to be equal by case-sensitive ordinal comparison;
            // list entries that are not phrases are skipped.
            for (int i = 0; i < group.OftenObjectList.Count; i++)
            {
                OftenPhrase op = group.OftenObjectList[i] as OftenPhrase;
                if (op != null)
                {
                    if (op.Caption.Equals(title) && op.Body.Equals(body))
                        return true;
                }
            }
            return false;
        }
        //删除常用语
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Group nodes are deleted through DeleteGroup, phrase nodes through DeleteNormalWord.
            // Only the tree node is removed afterwards; the tree is not reloaded.
            TreeNode node = treeGroupList.SelectedNode;
            if (node != null)
            {
                OftenClass oftenClass;
                if (node.ImageIndex == 0 || node.SelectedImageIndex == 1)
                {
                    if (node.Tag != null)
                    {
                        oftenClass = node.Tag as OftenClass;
                        if (oftenClass != null)
                        {
                            if (DeleteGroup(oftenClass))
                            {
                                node.Remove();
                                InformEvent();
                            }
                        }
                    }
                }
                else
                {
                    if (node.Tag != null)
                    {
                        // A phrase node's parent node carries the group that owns the phrase.
                        TreeNode tNode = node.Parent;
                        oftenClass = tNode.Tag as OftenClass;
                        OftenPhrase op = node.Tag as OftenPhrase;
                        if (op != null)
                        {
                            if (DeleteNormalWord(oftenClass, op))
                            {
                                m_NormalWord = null;
                                node.Remove();
                                ShowNormalWord(null);
                                InformEvent();
                            }
                            else
                                MessageBox.Show(DELETE_ERR_ALARM);
                        }
                    }
                }
            }
            // With no nodes left, nothing can be deleted, so the button is disabled.
            if (treeGroupList.Nodes.Count <= 0)
                btnDelete.Enabled = false;
        }

        private void treeGroupList_KeyDown(object sender, KeyEventArgs e)
        {
            bool isDel = false;
            // Key codes 8 and 46 are Keys.Back and Keys.Delete; both run the same delete as the
            // Delete button.
            switch (e.KeyValue)
            {
                case 8:
                    isDel = true;
                    break;
                case 46:
                    isDel = true;
                    break;
            }
            if (isDel)
                btnDelete_Click(sender, null);
        }

        /// <summary>
        /// The phrase is removed from the in-memory group first, then the whole group is saved. The
        /// result of UpdateGroup is returned; a null m_Dealdb or an exception returns false.
        /// </summary>
        private bool DeleteNormalWord(OftenClass pGroup, OftenPhrase op)
        {
            try
            {
                if (m_Dealdb != null)
                {
                    pGroup.RemoveOftenObject(op, OftenType.TextWord);
                    if (m_Dealdb != null)
                    {
                        if (m_Dealdb.UpdateGroup(pGroup))
                            return true;
                        else
                            return false;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "删除一个常用语，出错：\u3000" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// Does nothing when no listener has subscribed.
        /// </summary>
        private void InformEvent()
        {
            if (OnDataReflesh != null)
                OnDataReflesh();
        }
    }
}
