/*
 * Creates or edits one service point: its names, description, knowledge-base options, routing by
 * one agent or a set of skills, and either a JavaScript label in one of four styles or a plain URL
 * with custom parameters. Both constructors first run InitializeComponent and then Bind, which
 * loads agents, skills, parameter columns and the icon lists. The editing constructor then runs
 * ModifyInit to copy the existing point into the controls. The fields addPointID, ServiceURL,
 * IconID, old, pLabel and skillDic carry the state across clicks. btnSave_Click reads them to
 * choose between add and modify calls on DataHandler.DataAssembly.ServicePoint, builds the service
 * URL with its "?p=" id and optional "&encode=gb2312" marker, and shows the resulting script tag
 * or URL in txtInfo.
 */
namespace SydeTix
{
    using JALLEVIO.Login;
    using IxdaVia;
    using DataHandler;
    using DataHandler.OnlineServiceEP;
    using DataHandler.ServerWeb;
    using DataHandler.ServicePointManage;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// Holds at most one service point at a time: addPointID is 0 until a point is loaded or first
    /// saved, and every save after that goes through the Modify* calls.
    /// </summary>
    public class Frm_ServicePoint : XtraForm
    {
        /// <summary>
        /// Id of the point being edited. It is 0 for a new point until the first successful save
        /// stores the returned id. Every branch of btnSave_Click tests it to pick AddServicePoint*
        /// (0) or ModifyServicePoint* (non-zero).
        /// </summary>
        private int addPointID;
        private IContainer components;
        private Button btnAddSkill;
        private Button btnClose;
        private Button btnCopy;
        private Button btnCustomImg;
        private Button btnDelSkill;
        private Button btnParamAdd;
        private Button btnParamDel;
        private Button btnParamModify;
        private Button btnPreview;
        private Button btnSave;
        /// <summary>
        /// Skill id to skill name, filled by Bind. ModifyInit turns the stored "#"-joined ids back
        /// into names through this map.
        /// </summary>
        private Dictionary<int, string> AllSkill = new Dictionary<int, string>();
        /// <summary>
        /// Empty for a new point until btnSave_Click builds it from the webchat server address.
        /// From then on it holds the saved URL, with its "?p=" query and any "&amp;encode=gb2312"
        /// marker.
        /// </summary>
        private string ServiceURL = string.Empty;
        /// <summary>
        /// Icon id sent with a JavaScript save. pb_MouseClick resets it to 0, so the next save
        /// resolves it again from the Tag of the clicked picture box.
        /// </summary>
        private int IconID;
        private bool isURLHasEncode;
        /// <summary>
        /// Public icons from OnlineServiceEP. Both icon panels show them first.
        /// </summary>
        private List<DataHandler.OnlineServiceEP.LabelIcon> lstLabel = new List<DataHandler.OnlineServiceEP.LabelIcon>();
        /// <summary>
        /// Company icons whose IconType is 2. SetLabelOnPlane shows them in panel1 after the public
        /// icons.
        /// </summary>
        private List<DataHandler.ServicePointManage.LabelIcon> preLabel = new List<DataHandler.ServicePointManage.LabelIcon>();
        /// <summary>
        /// All company icons, of any type. ModifyInit searches this list for the icon of the saved
        /// label.
        /// </summary>
        private List<DataHandler.ServicePointManage.LabelIcon> modifyLabel = new List<DataHandler.ServicePointManage.LabelIcon>();
        /// <summary>
        /// Online icon URL to IconID for the public icons. Dictionary.Add throws ArgumentException
        /// if two icons share a URL.
        /// </summary>
        private Dictionary<string, int> dicPubLabelUrl = new Dictionary<string, int>();
        /// <summary>
        /// Online icon URL to IconID for every company icon. btnSave_Click uses it to find a
        /// company copy of a picked public icon before registering a new one.
        /// </summary>
        private Dictionary<string, int> dicPriLabelUrl = new Dictionary<string, int>();
        private CheckBox chkMenuID;
        private CheckBox chkShowFAQInMenu;
        private CheckBox chkShowFAQInSession;
        private ComboBox comboAgentID;
        private ComboBox comboPageCode;
        private ComboBox comboSkill;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ImageComboBoxEdit imageComboBoxEdit1;
        private ImageComboBoxEdit imgComboFloat;
        private ImageComboBoxEdit imgComboList;
        private ImageList imageList1;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private LinkLabel linkLabel1;
        private ListBox lstBoxSkill;
        private LinkLabel lnkWebchat;
        private ListView lstVwParam;
        private NumericUpDown numListLeft;
        private NumericUpDown numListTop;
        private NumericUpDown numTxtLRMargin;
        private NumericUpDown numTxtTop;
        /// <summary>
        /// Picture box the user last clicked in either icon panel. pb_Paint outlines it in red, and
        /// btnSave_Click reads its Tag to find the chosen icon.
        /// </summary>
        private PictureBox old;
        private Panel panel1;
        private Panel panel2;
        private RadioButton rdBtnAgentID;
        private RadioButton rdBtnCustomImg;
        private RadioButton rdBtnLabelType1;
        private RadioButton rdBtnLabelType2;
        private RadioButton rdBtnLabelType3;
        private RadioButton rdBtnLabelType4;
        private RadioButton rdBtnPointType_JS;
        private RadioButton rdBtnPointType_URL;
        private RadioButton rdBtnSelectImg;
        private RadioButton rdBtnSkill;
        /// <summary>
        /// Point passed to the editing constructor. It is null when the form creates a new point,
        /// and Frm_ServicePoint_Load uses that to set the new-point title.
        /// </summary>
        private DataHandler.ServicePointManage.ServicePoint oldServicePoint;
        /// <summary>
        /// Chosen skills, keyed by display name with the skill id as value. btnDelSkill_Click
        /// removes by the list box text, and btnSave_Click joins the values into the stored skill
        /// string.
        /// </summary>
        private Dictionary<string, int> skillDic = new Dictionary<string, int>();
        private XtraTabControl tabControlShow;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        private XtraTabPage xtraTabPage4;
        private XtraTabPage xtraTabPage5;
        private TextBox txtCustomOffImg;
        private TextBox txtCustomOnURL;
        private TextBox txtDescription;
        private TextBox txtDescription2;
        private TextBox txtFAQURL;
        private TextBox txtInfo;
        private TextBox txtParamDescription;
        private TextBox txtParamName;
        private TextBox txtPointName;
        private TextBox txtProjectName;
        private ToolTip toolTip1;
        private TextBox txtTextLink;
        /// <summary>
        /// Label record of the current point, or null. Its LabelID and IconID are reused when a
        /// modify does not pick a new icon.
        /// </summary>
        private PointLabel pLabel;
        private WebBrowser webBrowser2;
        private WebBrowser webBrowser3;
        private WebBrowser webBrowser1;
        private WebBrowser wbText;
        /// <summary>
        /// Raised from FormClosing with the form's own sender and FormClosingEventArgs. A
        /// subscriber can therefore set Cancel on the passed args.
        /// </summary>
        public event EventHandler onCloseWindow;

        /// <summary>
        /// Bind must run right after the controls exist, because it fills the combos, lists and
        /// icon panels that ModifyInit later selects into.
        /// </summary>
        public Frm_ServicePoint()
        {
            this.InitializeComponent();
            this.Bind();
        }

        /// <summary>
        /// Chaining to this() makes sure Bind has filled AllSkill, modifyLabel and the agent
        /// combo's data source before ModifyInit looks values up in them.
        /// </summary>
        public Frm_ServicePoint(DataHandler.ServicePointManage.ServicePoint sp) : this()
        {
            this.oldServicePoint = sp;
            this.ModifyInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. Its starting state is JavaScript
        /// output, fixed label type, agent routing and GB2312 unselected. Only the fixed-icon tab
        /// page is visible; pages two to five start hidden, and RadioBtnDisplay and
        /// rdBtnPointType_JS_CheckedChanged toggle them later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_ServicePoint));
            this.label1 = new Label();
            this.txtProjectName = new TextBox();
            this.label2 = new Label();
            this.txtPointName = new TextBox();
            this.label3 = new Label();
            this.chkShowFAQInMenu = new CheckBox();
            this.chkShowFAQInSession = new CheckBox();
            this.txtFAQURL = new TextBox();
            this.label4 = new Label();
            this.txtDescription = new TextBox();
            this.lstBoxSkill = new ListBox();
            this.btnAddSkill = new Button();
            this.btnDelSkill = new Button();
            this.rdBtnPointType_JS = new RadioButton();
            this.rdBtnPointType_URL = new RadioButton();
            this.label5 = new Label();
            this.label6 = new Label();
            this.rdBtnLabelType1 = new RadioButton();
            this.rdBtnLabelType2 = new RadioButton();
            this.rdBtnLabelType3 = new RadioButton();
            this.rdBtnLabelType4 = new RadioButton();
            this.chkMenuID = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.comboSkill = new ComboBox();
            this.comboAgentID = new ComboBox();
            this.rdBtnSkill = new RadioButton();
            this.rdBtnAgentID = new RadioButton();
            this.txtInfo = new TextBox();
            this.btnCopy = new Button();
            this.btnSave = new Button();
            this.tabControlShow = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.rdBtnCustomImg = new RadioButton();
            this.btnCustomImg = new Button();
            this.txtCustomOffImg = new TextBox();
            this.txtCustomOnURL = new TextBox();
            this.label25 = new Label();
            this.label24 = new Label();
            this.rdBtnSelectImg = new RadioButton();
            this.linkLabel1 = new LinkLabel();
            this.label10 = new Label();
            this.panel1 = new Panel();
            this.webBrowser1 = new WebBrowser();
            this.xtraTabPage2 = new XtraTabPage();
            this.label26 = new Label();
            this.label20 = new Label();
            this.label13 = new Label();
            this.numTxtTop = new NumericUpDown();
            this.numTxtLRMargin = new NumericUpDown();
            this.panel2 = new Panel();
            this.webBrowser2 = new WebBrowser();
            this.label16 = new Label();
            this.label15 = new Label();
            this.imgComboFloat = new ImageComboBoxEdit();
            this.label14 = new Label();
            this.xtraTabPage3 = new XtraTabPage();
            this.label12 = new Label();
            this.wbText = new WebBrowser();
            this.txtTextLink = new TextBox();
            this.label11 = new Label();
            this.xtraTabPage4 = new XtraTabPage();
            this.label27 = new Label();
            this.btnPreview = new Button();
            this.label23 = new Label();
            this.numListTop = new NumericUpDown();
            this.label22 = new Label();
            this.numListLeft = new NumericUpDown();
            this.imageComboBoxEdit1 = new ImageComboBoxEdit();
            this.label21 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.webBrowser3 = new WebBrowser();
            this.imgComboList = new ImageComboBoxEdit();
            this.label17 = new Label();
            this.xtraTabPage5 = new XtraTabPage();
            this.lstVwParam = new ListView();
            this.txtDescription2 = new TextBox();
            this.label9 = new Label();
            this.txtParamDescription = new TextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.txtParamName = new TextBox();
            this.btnParamDel = new Button();
            this.btnParamModify = new Button();
            this.btnParamAdd = new Button();
            this.imageList1 = new ImageList(this.components);
            this.groupBox2 = new GroupBox();
            this.btnClose = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.label28 = new Label();
            this.comboPageCode = new ComboBox();
            this.lnkWebchat = new LinkLabel();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.tabControlShow).BeginInit();
            this.tabControlShow.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((ISupportInitialize) this.numTxtTop).BeginInit();
            ((ISupportInitialize) this.numTxtLRMargin).BeginInit();
            ((ISupportInitialize) this.imgComboFloat.Properties).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            ((ISupportInitialize) this.numListTop).BeginInit();
            ((ISupportInitialize) this.numListLeft).BeginInit();
            ((ISupportInitialize) this.imageComboBoxEdit1.Properties).BeginInit();
            ((ISupportInitialize) this.imgComboList.Properties).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目名称：";
            // txtProjectName
            this.txtProjectName.Location = new Point(73, 10);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new Size(109, 21);
            this.txtProjectName.TabIndex = 1;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(212, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(79, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "服务点名称：";
            // txtPointName
            this.txtPointName.Location = new Point(286, 10);
            this.txtPointName.Name = "txtPointName";
            this.txtPointName.Size = new Size(172, 21);
            this.txtPointName.TabIndex = 3;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 139);
            this.label3.Name = "label3";
            this.label3.Size = new Size(79, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "知识库地址：";
            // chkShowFAQInMenu
            this.chkShowFAQInMenu.AutoSize = true;
            this.chkShowFAQInMenu.Location = new Point(18, 110);
            this.chkShowFAQInMenu.Name = "chkShowFAQInMenu";
            this.chkShowFAQInMenu.Size = new Size(134, 18);
            this.chkShowFAQInMenu.TabIndex = 5;
            this.chkShowFAQInMenu.Text = "在菜单中显示知识库";
            this.chkShowFAQInMenu.UseVisualStyleBackColor = true;
            this.chkShowFAQInMenu.CheckedChanged += new EventHandler(this.chkShowFAQInMenu_CheckedChanged);
            // chkShowFAQInSession
            this.chkShowFAQInSession.AutoSize = true;
            this.chkShowFAQInSession.Location = new Point(158, 110);
            this.chkShowFAQInSession.Name = "chkShowFAQInSession";
            this.chkShowFAQInSession.Size = new Size(134, 18);
            this.chkShowFAQInSession.TabIndex = 6;
            this.chkShowFAQInSession.Text = "在会话中显示知识库";
            this.chkShowFAQInSession.UseVisualStyleBackColor = true;
            this.chkShowFAQInSession.CheckedChanged += new EventHandler(this.chkShowFAQInMenu_CheckedChanged);
            // txtFAQURL
            this.txtFAQURL.Enabled = false;
            this.txtFAQURL.Location = new Point(92, 136);
            this.txtFAQURL.Name = "txtFAQURL";
            this.txtFAQURL.Size = new Size(368, 21);
            this.txtFAQURL.TabIndex = 7;
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 51);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "描述：";
            // txtDescription
            this.txtDescription.Location = new Point(52, 48);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(406, 21);
            this.txtDescription.TabIndex = 9;
            // lstBoxSkill
            this.lstBoxSkill.Enabled = false;
            this.lstBoxSkill.FormattingEnabled = true;
            this.lstBoxSkill.ItemHeight = 12;
            this.lstBoxSkill.Location = new Point(112, 67);
            this.lstBoxSkill.Name = "lstBoxSkill";
            this.lstBoxSkill.Size = new Size(132, 136);
            this.lstBoxSkill.TabIndex = 11;
            // btnAddSkill
            this.btnAddSkill.AccessibleRole = AccessibleRole.None;
            this.btnAddSkill.Enabled = false;
            this.btnAddSkill.Location = new Point(15, 137);
            this.btnAddSkill.Name = "btnAddSkill";
            this.btnAddSkill.Size = new Size(75, 23);
            this.btnAddSkill.TabIndex = 14;
            this.btnAddSkill.Text = ">";
            this.btnAddSkill.UseVisualStyleBackColor = true;
            this.btnAddSkill.Click += new EventHandler(this.btnAddSkill_Click);
            // btnDelSkill
            this.btnDelSkill.Enabled = false;
            this.btnDelSkill.Location = new Point(15, 167);
            this.btnDelSkill.Name = "btnDelSkill";
            this.btnDelSkill.Size = new Size(75, 23);
            this.btnDelSkill.TabIndex = 15;
            this.btnDelSkill.Text = "<";
            this.btnDelSkill.UseVisualStyleBackColor = true;
            this.btnDelSkill.Click += new EventHandler(this.btnDelSkill_Click);
            // rdBtnPointType_JS
            this.rdBtnPointType_JS.AutoSize = true;
            this.rdBtnPointType_JS.Checked = true;
            this.rdBtnPointType_JS.Location = new Point(85, 166);
            this.rdBtnPointType_JS.Name = "rdBtnPointType_JS";
            this.rdBtnPointType_JS.Size = new Size(103, 18);
            this.rdBtnPointType_JS.TabIndex = 16;
            this.rdBtnPointType_JS.TabStop = true;
            this.rdBtnPointType_JS.Text = "JavaScript脚本";
            this.rdBtnPointType_JS.UseVisualStyleBackColor = true;
            this.rdBtnPointType_JS.CheckedChanged += new EventHandler(this.rdBtnPointType_JS_CheckedChanged);
            // rdBtnPointType_URL
            this.rdBtnPointType_URL.AutoSize = true;
            this.rdBtnPointType_URL.Location = new Point(204, 166);
            this.rdBtnPointType_URL.Name = "rdBtnPointType_URL";
            this.rdBtnPointType_URL.Size = new Size(46, 18);
            this.rdBtnPointType_URL.TabIndex = 17;
            this.rdBtnPointType_URL.Text = "URL";
            this.rdBtnPointType_URL.UseVisualStyleBackColor = true;
            this.rdBtnPointType_URL.CheckedChanged += new EventHandler(this.rdBtnPointType_JS_CheckedChanged);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(17, 165);
            this.label5.Name = "label5";
            this.label5.Size = new Size(67, 14);
            this.label5.TabIndex = 18;
            this.label5.Text = "生成内容：";
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 17);
            this.label6.Name = "label6";
            this.label6.Size = new Size(67, 14);
            this.label6.TabIndex = 19;
            this.label6.Text = "图标类型：";
            // rdBtnLabelType1
            this.rdBtnLabelType1.AutoSize = true;
            this.rdBtnLabelType1.Checked = true;
            this.rdBtnLabelType1.Location = new Point(72, 17);
            this.rdBtnLabelType1.Name = "rdBtnLabelType1";
            this.rdBtnLabelType1.Size = new Size(61, 18);
            this.rdBtnLabelType1.TabIndex = 20;
            this.rdBtnLabelType1.TabStop = true;
            this.rdBtnLabelType1.Text = "固定型";
            this.rdBtnLabelType1.UseVisualStyleBackColor = true;
            this.rdBtnLabelType1.CheckedChanged += new EventHandler(this.rdBtnLabelType1_CheckedChanged);
            // rdBtnLabelType2
            this.rdBtnLabelType2.AutoSize = true;
            this.rdBtnLabelType2.Location = new Point(138, 18);
            this.rdBtnLabelType2.Name = "rdBtnLabelType2";
            this.rdBtnLabelType2.Size = new Size(61, 18);
            this.rdBtnLabelType2.TabIndex = 21;
            this.rdBtnLabelType2.Text = "浮动型";
            this.rdBtnLabelType2.UseVisualStyleBackColor = true;
            this.rdBtnLabelType2.CheckedChanged += new EventHandler(this.rdBtnLabelType1_CheckedChanged);
            // rdBtnLabelType3
            this.rdBtnLabelType3.AutoSize = true;
            this.rdBtnLabelType3.Location = new Point(205, 18);
            this.rdBtnLabelType3.Name = "rdBtnLabelType3";
            this.rdBtnLabelType3.Size = new Size(61, 18);
            this.rdBtnLabelType3.TabIndex = 22;
            this.rdBtnLabelType3.Text = "文字型";
            this.rdBtnLabelType3.UseVisualStyleBackColor = true;
            this.rdBtnLabelType3.CheckedChanged += new EventHandler(this.rdBtnLabelType1_CheckedChanged);
            // rdBtnLabelType4
            this.rdBtnLabelType4.AutoSize = true;
            this.rdBtnLabelType4.Location = new Point(273, 18);
            this.rdBtnLabelType4.Name = "rdBtnLabelType4";
            this.rdBtnLabelType4.Size = new Size(61, 18);
            this.rdBtnLabelType4.TabIndex = 23;
            this.rdBtnLabelType4.Text = "列表型";
            this.rdBtnLabelType4.UseVisualStyleBackColor = true;
            this.rdBtnLabelType4.CheckedChanged += new EventHandler(this.rdBtnLabelType1_CheckedChanged);
            // chkMenuID
            this.chkMenuID.AutoSize = true;
            this.chkMenuID.Location = new Point(18, 81);
            this.chkMenuID.Name = "chkMenuID";
            this.chkMenuID.Size = new Size(110, 18);
            this.chkMenuID.TabIndex = 24;
            this.chkMenuID.Text = "会话前显示菜单";
            this.chkMenuID.UseVisualStyleBackColor = true;
            // groupBox1
            this.groupBox1.Controls.Add(this.comboSkill);
            this.groupBox1.Controls.Add(this.comboAgentID);
            this.groupBox1.Controls.Add(this.rdBtnSkill);
            this.groupBox1.Controls.Add(this.rdBtnAgentID);
            this.groupBox1.Controls.Add(this.btnAddSkill);
            this.groupBox1.Controls.Add(this.lstBoxSkill);
            this.groupBox1.Controls.Add(this.btnDelSkill);
            this.groupBox1.Location = new Point(515, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(259, 222);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "分配规则";
            // comboSkill
            this.comboSkill.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSkill.Enabled = false;
            this.comboSkill.FormattingEnabled = true;
            this.comboSkill.Location = new Point(15, 88);
            this.comboSkill.Name = "comboSkill";
            this.comboSkill.Size = new Size(91, 20);
            this.comboSkill.TabIndex = 36;
            // comboAgentID
            this.comboAgentID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAgentID.FormattingEnabled = true;
            this.comboAgentID.Location = new Point(112, 19);
            this.comboAgentID.Name = "comboAgentID";
            this.comboAgentID.Size = new Size(132, 20);
            this.comboAgentID.TabIndex = 35;
            // rdBtnSkill
            this.rdBtnSkill.AutoSize = true;
            this.rdBtnSkill.Location = new Point(15, 65);
            this.rdBtnSkill.Name = "rdBtnSkill";
            this.rdBtnSkill.Size = new Size(73, 18);
            this.rdBtnSkill.TabIndex = 34;
            this.rdBtnSkill.Text = "指定技能";
            this.rdBtnSkill.UseVisualStyleBackColor = true;
            this.rdBtnSkill.CheckedChanged += new EventHandler(this.rdBtnAgentID_CheckedChanged);
            // rdBtnAgentID
            this.rdBtnAgentID.AutoSize = true;
            this.rdBtnAgentID.Checked = true;
            this.rdBtnAgentID.Location = new Point(15, 22);
            this.rdBtnAgentID.Name = "rdBtnAgentID";
            this.rdBtnAgentID.Size = new Size(73, 18);
            this.rdBtnAgentID.TabIndex = 33;
            this.rdBtnAgentID.TabStop = true;
            this.rdBtnAgentID.Text = "指定座席";
            this.rdBtnAgentID.UseVisualStyleBackColor = true;
            this.rdBtnAgentID.CheckedChanged += new EventHandler(this.rdBtnAgentID_CheckedChanged);
            // txtInfo
            this.txtInfo.BackColor = Color.White;
            this.txtInfo.Location = new Point(12, 470);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = ScrollBars.Vertical;
            this.txtInfo.Size = new Size(768, 57);
            this.txtInfo.TabIndex = 27;
            this.txtInfo.MouseEnter += new EventHandler(this.txtInfo_MouseEnter);
            // btnCopy
            this.btnCopy.Location = new Point(536, 539);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(75, 23);
            this.btnCopy.TabIndex = 28;
            this.btnCopy.Text = "复制代码(&C)";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // btnSave
            this.btnSave.Location = new Point(619, 539);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 29;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // tabControlShow
            this.tabControlShow.Location = new Point(12, 237);
            this.tabControlShow.Name = "tabControlShow";
            this.tabControlShow.SelectedTabPage = this.xtraTabPage1;
            this.tabControlShow.Size = new Size(768, 228);
            this.tabControlShow.TabIndex = 30;
            this.tabControlShow.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2, this.xtraTabPage3, this.xtraTabPage4, this.xtraTabPage5 });
            this.tabControlShow.Selected += new TabPageEventHandler(this.tabControlShow_Selected);
            // xtraTabPage1
            this.xtraTabPage1.Controls.Add(this.rdBtnCustomImg);
            this.xtraTabPage1.Controls.Add(this.btnCustomImg);
            this.xtraTabPage1.Controls.Add(this.txtCustomOffImg);
            this.xtraTabPage1.Controls.Add(this.txtCustomOnURL);
            this.xtraTabPage1.Controls.Add(this.label25);
            this.xtraTabPage1.Controls.Add(this.label24);
            this.xtraTabPage1.Controls.Add(this.rdBtnSelectImg);
            this.xtraTabPage1.Controls.Add(this.linkLabel1);
            this.xtraTabPage1.Controls.Add(this.label10);
            this.xtraTabPage1.Controls.Add(this.panel1);
            this.xtraTabPage1.Controls.Add(this.webBrowser1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(759, 196);
            this.xtraTabPage1.Text = "固定型图标";
            this.xtraTabPage1.Enter += new EventHandler(this.xtraTabPage1_Enter);
            // rdBtnCustomImg
            this.rdBtnCustomImg.AutoSize = true;
            this.rdBtnCustomImg.Location = new Point(3, 111);
            this.rdBtnCustomImg.Name = "rdBtnCustomImg";
            this.rdBtnCustomImg.Size = new Size(109, 18);
            this.rdBtnCustomImg.TabIndex = 11;
            this.rdBtnCustomImg.Text = "自定义客服图片";
            this.rdBtnCustomImg.UseVisualStyleBackColor = true;
            // btnCustomImg
            this.btnCustomImg.Enabled = false;
            this.btnCustomImg.Location = new Point(468, 142);
            this.btnCustomImg.Name = "btnCustomImg";
            this.btnCustomImg.Size = new Size(71, 33);
            this.btnCustomImg.TabIndex = 10;
            this.btnCustomImg.Text = "预览";
            this.btnCustomImg.UseVisualStyleBackColor = true;
            this.btnCustomImg.Click += new EventHandler(this.btnCustomImg_Click);
            // txtCustomOffImg
            this.txtCustomOffImg.Enabled = false;
            this.txtCustomOffImg.Location = new Point(130, 165);
            this.txtCustomOffImg.Name = "txtCustomOffImg";
            this.txtCustomOffImg.Size = new Size(323, 21);
            this.txtCustomOffImg.TabIndex = 9;
            // txtCustomOnURL
            this.txtCustomOnURL.Enabled = false;
            this.txtCustomOnURL.Location = new Point(130, 132);
            this.txtCustomOnURL.Name = "txtCustomOnURL";
            this.txtCustomOnURL.Size = new Size(323, 21);
            this.txtCustomOnURL.TabIndex = 8;
            // label25
            this.label25.AutoSize = true;
            this.label25.Location = new Point(10, 167);
            this.label25.Name = "label25";
            this.label25.Size = new Size(114, 14);
            this.label25.TabIndex = 7;
            this.label25.Text = "离线图片地址(URL):";
            // label24
            this.label24.AutoSize = true;
            this.label24.Location = new Point(10, 135);
            this.label24.Name = "label24";
            this.label24.Size = new Size(114, 14);
            this.label24.TabIndex = 6;
            this.label24.Text = "在线图片地址(URL):";
            // rdBtnSelectImg
            this.rdBtnSelectImg.AutoSize = true;
            this.rdBtnSelectImg.Checked = true;
            this.rdBtnSelectImg.Location = new Point(2, 4);
            this.rdBtnSelectImg.Name = "rdBtnSelectImg";
            this.rdBtnSelectImg.Size = new Size(97, 18);
            this.rdBtnSelectImg.TabIndex = 5;
            this.rdBtnSelectImg.TabStop = true;
            this.rdBtnSelectImg.Text = "选择客服图片";
            this.rdBtnSelectImg.UseVisualStyleBackColor = true;
            this.rdBtnSelectImg.CheckedChanged += new EventHandler(this.rdBtnSelectImg_CheckedChanged);
            // linkLabel1
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(685, 5);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(67, 14);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "删除此图片";
            this.linkLabel1.Visible = false;
            this.linkLabel1.Click += new EventHandler(this.linkLabel1_Click);
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new Point(548, 4);
            this.label10.Name = "label10";
            this.label10.Size = new Size(67, 14);
            this.label10.TabIndex = 2;
            this.label10.Text = "选定图片：";
            // panel1
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.White;
            this.panel1.Location = new Point(13, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(529, 82);
            this.panel1.TabIndex = 1;
            // webBrowser1
            this.webBrowser1.Location = new Point(551, 22);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(201, 171);
            this.webBrowser1.TabIndex = 0;
            // xtraTabPage2
            this.xtraTabPage2.Controls.Add(this.label26);
            this.xtraTabPage2.Controls.Add(this.label20);
            this.xtraTabPage2.Controls.Add(this.label13);
            this.xtraTabPage2.Controls.Add(this.numTxtTop);
            this.xtraTabPage2.Controls.Add(this.numTxtLRMargin);
            this.xtraTabPage2.Controls.Add(this.panel2);
            this.xtraTabPage2.Controls.Add(this.webBrowser2);
            this.xtraTabPage2.Controls.Add(this.label16);
            this.xtraTabPage2.Controls.Add(this.label15);
            this.xtraTabPage2.Controls.Add(this.imgComboFloat);
            this.xtraTabPage2.Controls.Add(this.label14);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new Size(759, 196);
            this.xtraTabPage2.Text = "浮动型";
            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new Point(552, 6);
            this.label26.Name = "label26";
            this.label26.Size = new Size(67, 14);
            this.label26.TabIndex = 14;
            this.label26.Text = "选定图片：";
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new Point(206, 160);
            this.label20.Name = "label20";
            this.label20.Size = new Size(21, 14);
            this.label20.TabIndex = 13;
            this.label20.Text = "PX";
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new Point(206, 112);
            this.label13.Name = "label13";
            this.label13.Size = new Size(21, 14);
            this.label13.TabIndex = 12;
            this.label13.Text = "PX";
            // numTxtTop
            this.numTxtTop.Location = new Point(79, 157);
            this.numTxtTop.Name = "numTxtTop";
            this.numTxtTop.Size = new Size(120, 21);
            this.numTxtTop.TabIndex = 11;
            // numTxtLRMargin
            this.numTxtLRMargin.Location = new Point(79, 109);
            this.numTxtLRMargin.Name = "numTxtLRMargin";
            this.numTxtLRMargin.Size = new Size(120, 21);
            this.numTxtLRMargin.TabIndex = 10;
            // panel2
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = Color.White;
            this.panel2.Location = new Point(3, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(542, 94);
            this.panel2.TabIndex = 9;
            // webBrowser2
            this.webBrowser2.Location = new Point(551, 22);
            this.webBrowser2.MinimumSize = new Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.ScrollBarsEnabled = false;
            this.webBrowser2.Size = new Size(201, 171);
            this.webBrowser2.TabIndex = 8;
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new Point(23, 160);
            this.label16.Name = "label16";
            this.label16.Size = new Size(55, 14);
            this.label16.TabIndex = 6;
            this.label16.Text = "上间距：";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new Point(23, 112);
            this.label15.Name = "label15";
            this.label15.Size = new Size(55, 14);
            this.label15.TabIndex = 4;
            this.label15.Text = "左间距：";
            // imgComboFloat
            this.imgComboFloat.EditValue = 1;
            this.imgComboFloat.Location = new Point(356, 109);
            this.imgComboFloat.Name = "imgComboFloat";
            this.imgComboFloat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.imgComboFloat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("左上", 1, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("左下", 2, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右上", 3, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右下", 4, -1) });
            this.imgComboFloat.RightToLeft = RightToLeft.Yes;
            this.imgComboFloat.Size = new Size(100, 21);
            this.imgComboFloat.TabIndex = 3;
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new Point(292, 112);
            this.label14.Name = "label14";
            this.label14.Size = new Size(67, 14);
            this.label14.TabIndex = 2;
            this.label14.Text = "标签位置：";
            // xtraTabPage3
            this.xtraTabPage3.Controls.Add(this.label12);
            this.xtraTabPage3.Controls.Add(this.wbText);
            this.xtraTabPage3.Controls.Add(this.txtTextLink);
            this.xtraTabPage3.Controls.Add(this.label11);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new Size(759, 196);
            this.xtraTabPage3.Text = "文字型";
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new Point(552, 2);
            this.label12.Name = "label12";
            this.label12.Size = new Size(43, 14);
            this.label12.TabIndex = 3;
            this.label12.Text = "预览：";
            // wbText
            this.wbText.Location = new Point(551, 22);
            this.wbText.MinimumSize = new Size(20, 20);
            this.wbText.Name = "wbText";
            this.wbText.Size = new Size(201, 171);
            this.wbText.TabIndex = 2;
            // txtTextLink
            this.txtTextLink.Location = new Point(86, 34);
            this.txtTextLink.Name = "txtTextLink";
            this.txtTextLink.Size = new Size(224, 21);
            this.txtTextLink.TabIndex = 1;
            this.txtTextLink.Text = "在线客服";
            this.txtTextLink.TextChanged += new EventHandler(this.txtTextLink_TextChanged);
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(22, 37);
            this.label11.Name = "label11";
            this.label11.Size = new Size(67, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "链接文字：";
            // xtraTabPage4
            this.xtraTabPage4.Controls.Add(this.label27);
            this.xtraTabPage4.Controls.Add(this.btnPreview);
            this.xtraTabPage4.Controls.Add(this.label23);
            this.xtraTabPage4.Controls.Add(this.numListTop);
            this.xtraTabPage4.Controls.Add(this.label22);
            this.xtraTabPage4.Controls.Add(this.numListLeft);
            this.xtraTabPage4.Controls.Add(this.imageComboBoxEdit1);
            this.xtraTabPage4.Controls.Add(this.label21);
            this.xtraTabPage4.Controls.Add(this.label18);
            this.xtraTabPage4.Controls.Add(this.label19);
            this.xtraTabPage4.Controls.Add(this.webBrowser3);
            this.xtraTabPage4.Controls.Add(this.imgComboList);
            this.xtraTabPage4.Controls.Add(this.label17);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.PageVisible = false;
            this.xtraTabPage4.Size = new Size(759, 196);
            this.xtraTabPage4.Text = "列表型";
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new Point(546, 4);
            this.label27.Name = "label27";
            this.label27.Size = new Size(31, 14);
            this.label27.TabIndex = 23;
            this.label27.Text = "预览";
            // btnPreview
            this.btnPreview.Location = new Point(380, 139);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(75, 23);
            this.btnPreview.TabIndex = 22;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new Point(210, 103);
            this.label23.Name = "label23";
            this.label23.Size = new Size(21, 14);
            this.label23.TabIndex = 21;
            this.label23.Text = "PX";
            // numListTop
            this.numListTop.Location = new Point(84, 101);
            this.numListTop.Name = "numListTop";
            this.numListTop.Size = new Size(120, 21);
            this.numListTop.TabIndex = 20;
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new Point(210, 62);
            this.label22.Name = "label22";
            this.label22.Size = new Size(21, 14);
            this.label22.TabIndex = 19;
            this.label22.Text = "PX";
            // numListLeft
            this.numListLeft.Location = new Point(84, 60);
            this.numListLeft.Name = "numListLeft";
            this.numListLeft.Size = new Size(120, 21);
            this.numListLeft.TabIndex = 18;
            // imageComboBoxEdit1
            this.imageComboBoxEdit1.EditValue = 0;
            this.imageComboBoxEdit1.Location = new Point(84, 141);
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.imageComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("样式1", 0, -1) });
            this.imageComboBoxEdit1.Size = new Size(100, 21);
            this.imageComboBoxEdit1.TabIndex = 16;
            // label21
            this.label21.AutoSize = true;
            this.label21.Location = new Point(19, 147);
            this.label21.Name = "label21";
            this.label21.Size = new Size(67, 14);
            this.label21.TabIndex = 17;
            this.label21.Text = "列表样式：";
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new Point(31, 103);
            this.label18.Name = "label18";
            this.label18.Size = new Size(55, 14);
            this.label18.TabIndex = 14;
            this.label18.Text = "上间距：";
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new Point(31, 62);
            this.label19.Name = "label19";
            this.label19.Size = new Size(55, 14);
            this.label19.TabIndex = 12;
            this.label19.Text = "左间距：";
            // webBrowser3
            this.webBrowser3.Location = new Point(546, 23);
            this.webBrowser3.MinimumSize = new Size(20, 20);
            this.webBrowser3.Name = "webBrowser3";
            this.webBrowser3.Size = new Size(207, 164);
            this.webBrowser3.TabIndex = 2;
            // imgComboList
            this.imgComboList.EditValue = 1;
            this.imgComboList.Location = new Point(85, 20);
            this.imgComboList.Name = "imgComboList";
            this.imgComboList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.imgComboList.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("左上", 0, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("左下", 1, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右上", 2, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("右下", 3, -1) });
            this.imgComboList.Size = new Size(100, 21);
            this.imgComboList.TabIndex = 1;
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new Point(19, 23);
            this.label17.Name = "label17";
            this.label17.Size = new Size(67, 14);
            this.label17.TabIndex = 0;
            this.label17.Text = "标签位置：";
            // xtraTabPage5
            this.xtraTabPage5.Controls.Add(this.lstVwParam);
            this.xtraTabPage5.Controls.Add(this.txtDescription2);
            this.xtraTabPage5.Controls.Add(this.label9);
            this.xtraTabPage5.Controls.Add(this.txtParamDescription);
            this.xtraTabPage5.Controls.Add(this.label8);
            this.xtraTabPage5.Controls.Add(this.label7);
            this.xtraTabPage5.Controls.Add(this.txtParamName);
            this.xtraTabPage5.Controls.Add(this.btnParamDel);
            this.xtraTabPage5.Controls.Add(this.btnParamModify);
            this.xtraTabPage5.Controls.Add(this.btnParamAdd);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.PageVisible = false;
            this.xtraTabPage5.Size = new Size(759, 196);
            this.xtraTabPage5.Text = "自定义参数";
            // lstVwParam
            this.lstVwParam.FullRowSelect = true;
            this.lstVwParam.HideSelection = false;
            this.lstVwParam.Location = new Point(3, 3);
            this.lstVwParam.MultiSelect = false;
            this.lstVwParam.Name = "lstVwParam";
            this.lstVwParam.Size = new Size(753, 152);
            this.lstVwParam.TabIndex = 10;
            this.lstVwParam.UseCompatibleStateImageBehavior = false;
            this.lstVwParam.View = View.Details;
            this.lstVwParam.SelectedIndexChanged += new EventHandler(this.lstVwParam_SelectedIndexChanged);
            this.lstVwParam.DoubleClick += new EventHandler(this.lstVwParam_DoubleClick);
            // txtDescription2
            this.txtDescription2.Location = new Point(420, 163);
            this.txtDescription2.Name = "txtDescription2";
            this.txtDescription2.Size = new Size(215, 21);
            this.txtDescription2.TabIndex = 9;
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(381, 166);
            this.label9.Name = "label9";
            this.label9.Size = new Size(43, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "描述：";
            // txtParamDescription
            this.txtParamDescription.Location = new Point(266, 163);
            this.txtParamDescription.Name = "txtParamDescription";
            this.txtParamDescription.Size = new Size(100, 21);
            this.txtParamDescription.TabIndex = 7;
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(210, 166);
            this.label8.Name = "label8";
            this.label8.Size = new Size(55, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "显示名：";
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 165);
            this.label7.Name = "label7";
            this.label7.Size = new Size(89, 14);
            this.label7.TabIndex = 5;
            this.label7.Text = "参数名(英文)：";
            // txtParamName
            this.txtParamName.Location = new Point(92, 163);
            this.txtParamName.Name = "txtParamName";
            this.txtParamName.Size = new Size(100, 21);
            this.txtParamName.TabIndex = 4;
            // btnParamDel
            this.btnParamDel.Enabled = false;
            this.btnParamDel.Location = new Point(724, 162);
            this.btnParamDel.Name = "btnParamDel";
            this.btnParamDel.Size = new Size(25, 23);
            this.btnParamDel.TabIndex = 3;
            this.btnParamDel.Text = "删";
            this.btnParamDel.UseVisualStyleBackColor = true;
            this.btnParamDel.Click += new EventHandler(this.btnParamDel_Click);
            // btnParamModify
            this.btnParamModify.Enabled = false;
            this.btnParamModify.Location = new Point(690, 162);
            this.btnParamModify.Name = "btnParamModify";
            this.btnParamModify.Size = new Size(28, 23);
            this.btnParamModify.TabIndex = 2;
            this.btnParamModify.Text = "改";
            this.btnParamModify.UseVisualStyleBackColor = true;
            this.btnParamModify.Click += new EventHandler(this.btnParamModify_Click);
            // btnParamAdd
            this.btnParamAdd.AccessibleRole = AccessibleRole.None;
            this.btnParamAdd.Location = new Point(655, 162);
            this.btnParamAdd.Name = "btnParamAdd";
            this.btnParamAdd.Size = new Size(29, 23);
            this.btnParamAdd.TabIndex = 1;
            this.btnParamAdd.Text = "增";
            this.btnParamAdd.UseVisualStyleBackColor = true;
            this.btnParamAdd.Click += new EventHandler(this.btnParamAdd_Click);
            // imageList1
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(186, 167);
            this.imageList1.TransparentColor = Color.Transparent;
            // groupBox2
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.rdBtnLabelType1);
            this.groupBox2.Controls.Add(this.rdBtnLabelType2);
            this.groupBox2.Controls.Add(this.rdBtnLabelType3);
            this.groupBox2.Controls.Add(this.rdBtnLabelType4);
            this.groupBox2.Location = new Point(11, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(422, 47);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Paint += new PaintEventHandler(this.groupBox2_Paint);
            this.groupBox2.Enter += new EventHandler(this.groupBox2_Enter);
            // btnClose
            this.btnClose.Location = new Point(702, 539);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new Point(273, 83);
            this.label28.Name = "label28";
            this.label28.Size = new Size(67, 14);
            this.label28.TabIndex = 33;
            this.label28.Text = "网页编码：";
            // comboPageCode
            this.comboPageCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPageCode.FormattingEnabled = true;
            this.comboPageCode.Items.AddRange(new object[] { "UTF-8", "GB2312" });
            this.comboPageCode.Location = new Point(337, 81);
            this.comboPageCode.Name = "comboPageCode";
            this.comboPageCode.Size = new Size(121, 20);
            this.comboPageCode.TabIndex = 34;
            // lnkWebchat
            this.lnkWebchat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lnkWebchat.AutoSize = true;
            this.lnkWebchat.Location = new Point(8, 548);
            this.lnkWebchat.Name = "lnkWebchat";
            this.lnkWebchat.Size = new Size(55, 14);
            this.lnkWebchat.TabIndex = 35;
            this.lnkWebchat.TabStop = true;
            this.lnkWebchat.Text = "在线帮助";
            this.lnkWebchat.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkWebchat_LinkClicked);
            // Frm_ServicePoint
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(792, 571);
            base.Controls.Add(this.lnkWebchat);
            base.Controls.Add(this.comboPageCode);
            base.Controls.Add(this.label28);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.tabControlShow);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.btnCopy);
            base.Controls.Add(this.txtInfo);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.chkMenuID);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.rdBtnPointType_URL);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtFAQURL);
            base.Controls.Add(this.chkShowFAQInSession);
            base.Controls.Add(this.chkShowFAQInMenu);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtPointName);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtProjectName);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.rdBtnPointType_JS);
            base.Controls.Add(this.groupBox2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "Frm_ServicePoint";
            this.Text = "编辑服务点";
            base.Load += new EventHandler(this.Frm_ServicePoint_Load);
            base.FormClosing += new FormClosingEventHandler(this.Frm_ServicePoint_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.tabControlShow).EndInit();
            this.tabControlShow.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((ISupportInitialize) this.numTxtTop).EndInit();
            ((ISupportInitialize) this.numTxtLRMargin).EndInit();
            ((ISupportInitialize) this.imgComboFloat.Properties).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            ((ISupportInitialize) this.numListTop).EndInit();
            ((ISupportInitialize) this.numListLeft).EndInit();
            ((ISupportInitialize) this.imageComboBoxEdit1.Properties).EndInit();
            ((ISupportInitialize) this.imgComboList.Properties).EndInit();
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Copies oldServicePoint into the controls. Setting the radio buttons here raises their
        /// CheckedChanged handlers, so the tab pages and enabled states follow the loaded values.
        /// </summary>
        private void ModifyInit()
        {
            if (this.oldServicePoint == null)
            {
                return;
            }
            // Setting addPointID and ServiceURL puts the form in modify mode, so btnSave_Click
            // updates this point and does not add a new one.
            this.addPointID = this.oldServicePoint.PointID;
            this.ServiceURL = this.oldServicePoint.ServiceURL;
            this.txtProjectName.Text = this.oldServicePoint.ProjectName;
            this.txtPointName.Text = this.oldServicePoint.PointName;
            this.txtDescription.Text = this.oldServicePoint.Description;
            this.txtFAQURL.Text = this.oldServicePoint.FAQURL;
            // Any non-zero MenuID shows as checked, and btnSave_Click writes back only 1 or 0.
            this.chkMenuID.Checked = this.oldServicePoint.MenuID != 0;
            this.chkShowFAQInMenu.Checked = this.oldServicePoint.ShowFAQInMenu;
            this.chkShowFAQInSession.Checked = this.oldServicePoint.ShowFAQInSession;
            this.InitPointParam(this.oldServicePoint.PointID);
            PointLabel pointLabel = DataHandler.DataAssembly.ServicePoint.GetLabelByID(this.oldServicePoint.PointID);
            this.pLabel = pointLabel;
            // A point with no label record cannot switch to JavaScript output, so that choice is
            // disabled.
            if (this.pLabel == null)
            {
                this.rdBtnPointType_JS.Enabled = false;
            }
            // PointType 1 is a URL point; txtInfo shows the bare URL.
            if (this.oldServicePoint.PointType == 1)
            {
                this.rdBtnPointType_JS.Checked = false;
                this.rdBtnPointType_URL.Checked = true;
                this.txtInfo.Text = this.oldServicePoint.ServiceURL;
            }
            // PointType 0 is a JavaScript point; txtInfo shows the URL inside a script tag.
            if (this.oldServicePoint.PointType == 0)
            {
                this.rdBtnPointType_JS.Checked = true;
                this.rdBtnPointType_URL.Checked = false;
                this.txtInfo.Text = "<script src=" + this.oldServicePoint.ServiceURL + " ></script>";
                // A missing label counts as type 0. That matches no case, so the label radio
                // buttons keep their designer defaults.
                switch ((pointLabel != null) ? pointLabel.LabelType : 0)
                {
                    case 1:
                        this.rdBtnLabelType1.Checked = true;
                        this.rdBtnLabelType2.Checked = false;
                        this.rdBtnLabelType3.Checked = false;
                        this.rdBtnLabelType4.Checked = false;
                        // The matching company icon goes to ShowRightImage, which fills both
                        // previews. old stays null, so a save without a new pick keeps
                        // pLabel.IconID.
                        foreach (DataHandler.ServicePointManage.LabelIcon icon in this.modifyLabel)
                        {
                            if (icon.IconID == pointLabel.IconID)
                            {
                                this.ShowRightImage(icon);
                            }
                        }
                        break;

                    case 2:
                        this.rdBtnLabelType1.Checked = false;
                        this.rdBtnLabelType2.Checked = true;
                        this.rdBtnLabelType3.Checked = false;
                        this.rdBtnLabelType4.Checked = false;
                        // Position is stored 1-based and the combo index is 0-based. A stored
                        // Position of 3 selects index 2, and btnSave_Click adds 1 back when
                        // saving.
                        this.imgComboFloat.SelectedIndex = pointLabel.Position - 1;
                        // The designer leaves Minimum and Maximum at their defaults, so a stored
                        // margin or top outside 0 to 100 makes the NumericUpDown Value setter
                        // throw ArgumentOutOfRangeException.
                        this.numTxtLRMargin.Value = pointLabel.LRMargin;
                        this.numTxtTop.Value = pointLabel.Top;
                        foreach (DataHandler.ServicePointManage.LabelIcon icon in this.modifyLabel)
                        {
                            if (icon.IconID == pointLabel.IconID)
                            {
                                this.ShowRightImage(icon);
                            }
                        }
                        break;

                    case 3:
                        this.rdBtnLabelType1.Checked = false;
                        this.rdBtnLabelType2.Checked = false;
                        this.rdBtnLabelType3.Checked = true;
                        this.rdBtnLabelType4.Checked = false;
                        this.txtTextLink.Text = pointLabel.LabelWord;
                        break;

                    case 4:
                        this.rdBtnLabelType1.Checked = false;
                        this.rdBtnLabelType2.Checked = false;
                        this.rdBtnLabelType3.Checked = false;
                        this.rdBtnLabelType4.Checked = true;
                        // The list combo's item values run 0 to 3, but this code and btnSave_Click
                        // map only by index: a stored Position of 1 selects index 0.
                        this.imgComboList.SelectedIndex = pointLabel.Position - 1;
                        this.numListLeft.Value = pointLabel.LRMargin;
                        this.numListTop.Value = pointLabel.Top;
                        break;
                }
            }
            // A non-zero AgentID means agent routing. Otherwise the point is routed by skills.
            if (this.oldServicePoint.AgentID != 0)
            {
                // Matches against the AgentID values that Bind stored as the Value member of the
                // agent list.
                this.comboAgentID.SelectedValue = this.oldServicePoint.AgentID;
                this.rdBtnAgentID.Checked = true;
                this.rdBtnSkill.Checked = false;
            }
            else
            {
                // The skill string holds ids joined by '#'. For example, "3#7" splits into "3" and
                // "7", and each id is looked up in AllSkill. Empty pieces are skipped. A
                // non-numeric piece or an id missing from AllSkill throws, and the empty catch
                // drops that piece.
                string[] skills = this.oldServicePoint.Skill.Split("#".ToCharArray());
                if ((skills != null) && (skills.Length > 0))
                {
                    foreach (string skillText in skills)
                    {
                        if (!string.IsNullOrEmpty(skillText))
                        {
                            try
                            {
                                int skillID = int.Parse(skillText);
                                // An id already in skillDic is skipped, so a repeated id such as
                                // "3#3" lists the skill once.
                                if (!this.skillDic.ContainsValue(skillID))
                                {
                                    this.skillDic.Add(this.AllSkill[skillID], skillID);
                                    this.lstBoxSkill.Items.Add(this.AllSkill[skillID]);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                this.rdBtnSkill.Checked = true;
                this.rdBtnAgentID.Checked = false;
            }
            // The GB2312 page encoding is not stored separately; it is read from the marker in the
            // URL. Bind has already selected index 0 (UTF-8) as the default.
            if (this.ServiceURL.IndexOf("&encode=gb2312") > -1)
            {
                this.comboPageCode.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Adds one row for each stored parameter: name, display name, description. btnSave_Click
        /// and the edit handlers read SubItems[1] and [2] in the same order, and Bind must have
        /// created the columns first.
        /// </summary>
        private void InitPointParam(int pointID)
        {
            DataHandler.ServicePointManage.ServicePointParam[] paramArray = DataHandler.DataAssembly.ServicePoint.QueryPointParam(pointID);
            if ((paramArray != null) && (paramArray.Length > 0))
            {
                foreach (DataHandler.ServicePointManage.ServicePointParam param in paramArray)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = param.ParamName;
                    item.SubItems.Add(param.ParamDescription);
                    item.SubItems.Add(param.Description);
                    this.lstVwParam.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Reloads both icon sources from scratch. It runs from Bind and again after a custom image
        /// is saved. Clearing first stops the later Dictionary.Add calls from throwing on URLs that
        /// are already present.
        /// </summary>
        private void GetAllLable()
        {
            this.lstLabel.Clear();
            this.dicPubLabelUrl.Clear();
            this.dicPriLabelUrl.Clear();
            DataHandler.OnlineServiceEP.LabelIcon[] publicIcons = DataHandler.DataAssembly.OnlineServiceEP.GetLabelIconList();
            if ((publicIcons != null) && (publicIcons.Length > 0))
            {
                foreach (DataHandler.OnlineServiceEP.LabelIcon icon in publicIcons)
                {
                    this.lstLabel.Add(icon);
                    this.dicPubLabelUrl.Add(icon.OnlineIconURL, icon.IconID);
                }
            }
            this.preLabel.Clear();
            this.modifyLabel.Clear();
            DataHandler.ServicePointManage.LabelIcon[] companyIcons = DataHandler.DataAssembly.ServicePoint.GetIconList(IxdaVia.Util.MyUser.CompanyID);
            if ((companyIcons != null) && (companyIcons.Length > 0))
            {
                foreach (DataHandler.ServicePointManage.LabelIcon icon2 in companyIcons)
                {
                    // Only IconType 2 icons go to the visible preLabel list, but every company
                    // icon is indexed by URL and kept in modifyLabel.
                    if (icon2.IconType == 2)
                    {
                        this.preLabel.Add(icon2);
                    }
                    this.dicPriLabelUrl.Add(icon2.OnlineIconURL, icon2.IconID);
                    this.modifyLabel.Add(icon2);
                }
            }
        }

        /// <summary>
        /// Rebuilds the float-type icon strip each time that label type is chosen. The panel is
        /// cleared only when there are public icons, so with none it keeps whatever it held before.
        /// The boxes share pb_MouseClick with panel1, so a click here also sets old.
        /// </summary>
        private void BindFloatImage()
        {
            if (this.lstLabel.Count > 0)
            {
                this.panel2.Controls.Clear();
                foreach (DataHandler.OnlineServiceEP.LabelIcon icon in this.lstLabel)
                {
                    PictureBox box = new PictureBox();
                    box.ImageLocation = icon.OnlineIconURL;
                    box.MouseClick += new MouseEventHandler(this.pb_MouseClick);
                    box.Paint += new PaintEventHandler(this.pb_Paint);
                    // 0xba by 0x43 is 186 by 67 pixels, the same box size SetLabelOnPlane uses.
                    box.Width = 0xba;
                    box.Height = 0x43;
                    box.Dock = DockStyle.Left;
                    box.Tag = icon;
                    this.panel2.Controls.Add(box);
                }
            }
        }

        /// <summary>
        /// Downloads each public icon synchronously through WebClient on the calling thread and
        /// stores it in imageList1 under its IconID as a string key. A failed download throws out
        /// of the loop.
        /// </summary>
        private void BindImageToList()
        {
            foreach (DataHandler.OnlineServiceEP.LabelIcon icon in this.lstLabel)
            {
                WebClient client = new WebClient();
                Stream stream = client.OpenRead(icon.OnlineIconURL);
                this.imageList1.Images.Add(icon.IconID.ToString(), Image.FromStream(stream));
                stream.Dispose();
                ListViewItem item = new ListViewItem();
                item.ImageKey = icon.IconID.ToString();
            }
        }

        /// <summary>
        /// Loads the lookup data the form needs before any point is shown. If no employee is an
        /// agent, it shows a message and closes the form once it is first shown, since closing from
        /// inside the constructor would not work. If the employee query returns nothing, no message
        /// appears and the agent combo stays empty.
        /// </summary>
        private void Bind()
        {
            ModEmployee[] employeeArray = DataHandler.DataAssembly.ServersHandler.SelEmployee(IxdaVia.Util.MyUser.CompanyID.ToString());
            if ((employeeArray != null) && (employeeArray.Length > 0))
            {
                ArrayList list = new ArrayList();
                foreach (ModEmployee employee in employeeArray)
                {
                    if (employee.IsAgent == 1)
                    {
                        // Each entry pairs the display name (Key) with the AgentID (Value). That
                        // pairing is why DisplayMember is "Key" and ValueMember is "Value".
                        list.Add(new DictionaryEntry(employee.Name, employee.AgentID));
                    }
                }
                if (list.Count > 0)
                {
                    this.comboAgentID.DataSource = list;
                    this.comboAgentID.DisplayMember = "Key";
                    this.comboAgentID.ValueMember = "Value";
                }
                else
                {
                    MessageBox.Show("找不到座席，请先设置座席！", "提示");
                    base.Shown += delegate { this.Close(); };
                }
            }
            ModSkill[] allSkill = DataHandler.DataAssembly.ServersHandler.GetAllSkill();
            if ((allSkill != null) && (allSkill.Length > 0))
            {
                // AllSkill is cleared before it is filled. Dictionary.Add would still throw on two
                // skills with the same SkillID in one result.
                this.AllSkill.Clear();
                ArrayList list2 = new ArrayList();
                foreach (ModSkill skill in allSkill)
                {
                    list2.Add(new DictionaryEntry(skill.Skill, skill.SkillID));
                    this.AllSkill.Add(skill.SkillID, skill.Skill);
                }
                this.comboSkill.DataSource = list2;
                this.comboSkill.DisplayMember = "Key";
                this.comboSkill.ValueMember = "Value";
            }
            // The columns must exist before InitPointParam or btnParamAdd_Click add rows with two
            // sub-items.
            this.lstVwParam.Columns.Add("参数名称", 200);
            this.lstVwParam.Columns.Add("参数描述", 200);
            this.lstVwParam.Columns.Add("描述", 300);
            this.GetAllLable();
            this.SetLabelOnPlane();
            // Index 0 is UTF-8. ModifyInit may switch it to GB2312 afterwards.
            this.comboPageCode.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the selected skill once. The check is by id, so picking skill 7 twice leaves a
        /// single "name → 7" entry. SelectedValue is unboxed as int because Bind stored SkillID as
        /// the entry value.
        /// </summary>
        private void btnAddSkill_Click(object sender, EventArgs e)
        {
            if (this.comboSkill.SelectedItem != null)
            {
                string key = ((DictionaryEntry) this.comboSkill.SelectedItem).Key.ToString();
                if (!this.skillDic.ContainsValue((int) this.comboSkill.SelectedValue))
                {
                    this.lstBoxSkill.Items.Add(key);
                    this.skillDic.Add(key, (int) this.comboSkill.SelectedValue);
                }
            }
        }

        /// <summary>
        /// Copies the trimmed script tag or URL to the clipboard. An empty box does nothing and
        /// shows no message.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (this.txtInfo.Text.Trim() != string.Empty)
            {
                Clipboard.SetDataObject(this.txtInfo.Text.Trim());
                MessageBox.Show("代码已经复制到内存,可以直接粘贴使用");
            }
        }

        /// <summary>
        /// Needs both custom URLs. It renders the online image above the offline one in the
        /// fixed-type preview, the same layout ShowRightImage uses.
        /// </summary>
        private void btnCustomImg_Click(object sender, EventArgs e)
        {
            if (!(this.txtCustomOffImg.Text.Trim().Equals(string.Empty) || this.txtCustomOnURL.Text.Trim().Equals(string.Empty)))
            {
                this.webBrowser1.DocumentText = "<img src=" + this.txtCustomOnURL.Text.Trim() + " /><br /><img src=" + this.txtCustomOffImg.Text.Trim() + " />";
            }
        }

        /// <summary>
        /// skillDic is keyed by display name, so the list box text is the key to remove.
        /// </summary>
        private void btnDelSkill_Click(object sender, EventArgs e)
        {
            if ((this.lstBoxSkill.SelectedItem != null) && this.skillDic.ContainsKey(this.lstBoxSkill.SelectedItem.ToString()))
            {
                this.skillDic.Remove(this.lstBoxSkill.SelectedItem.ToString());
                this.lstBoxSkill.Items.Remove(this.lstBoxSkill.SelectedItem);
            }
        }

        /// <summary>
        /// Checks the new parameter name and display name, then rejects a name already in the first
        /// column.
        /// </summary>
        private void btnParamAdd_Click(object sender, EventArgs e)
        {
            // The trimmed name must have at least 2 characters: "a" fails, "ab" passes. The same
            // rule is repeated in btnParamModify_Click.
            if (string.IsNullOrEmpty(this.txtParamName.Text.Trim()) || (this.txtParamName.Text.Trim().Length < 2))
            {
                MessageBox.Show("添加的参数名要大于等于2个英文单词以上", "提示");
            }
            else if (string.IsNullOrEmpty(this.txtParamDescription.Text.Trim()))
            {
                MessageBox.Show("显示名不能为空", "提示");
            }
            else
            {
                foreach (ListViewItem item in this.lstVwParam.Items)
                {
                    if (this.txtParamName.Text == item.Text)
                    {
                        MessageBox.Show("添加失败，已存在该服务点参数名称！", "提示");
                        return;
                    }
                }
                ListViewItem item2 = new ListViewItem();
                item2.Text = this.txtParamName.Text.Trim();
                item2.SubItems.Add(this.txtParamDescription.Text.Trim());
                item2.SubItems.Add(this.txtDescription2.Text.Trim());
                this.lstVwParam.Items.Add(item2);
            }
        }

        /// <summary>
        /// Removing a row shifts the indices after it, so the index stored in btnParamModify.Tag is
        /// cleared.
        /// </summary>
        private void btnParamDel_Click(object sender, EventArgs e)
        {
            if (this.lstVwParam.SelectedItems.Count > 0)
            {
                this.lstVwParam.Items.Remove(this.lstVwParam.SelectedItems[0]);
            }
            this.btnParamModify.Tag = null;
        }

        /// <summary>
        /// Edits the row whose index lstVwParam_DoubleClick stored in btnParamModify.Tag. A plain
        /// selection change clears the Tag, so without a double-click nothing is changed. The
        /// duplicate check skips the edited row itself through ReferenceEquals, so a row can keep
        /// its own name.
        /// </summary>
        private void btnParamModify_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtParamName.Text.Trim()) || (this.txtParamName.Text.Trim().Length < 2))
            {
                MessageBox.Show("添加的参数名要大于等于2个英文单词以上", "提示");
            }
            else if (string.IsNullOrEmpty(this.txtParamDescription.Text.Trim()))
            {
                MessageBox.Show("显示名不能为空", "提示");
            }
            else if ((this.btnParamModify.Tag != null) && (this.txtParamName.Text.Trim().Length > 1))
            {
                ListViewItem item = this.lstVwParam.Items[(int) this.btnParamModify.Tag];
                foreach (ListViewItem item2 in this.lstVwParam.Items)
                {
                    if (!ReferenceEquals(item, item2) && this.txtParamName.Text.Equals(item2.Text))
                    {
                        MessageBox.Show("修改失败，已存在该服务点参数名称！", "提示");
                        return;
                    }
                }
                item.Text = this.txtParamName.Text.Trim();
                item.SubItems[1].Text = this.txtParamDescription.Text.Trim();
                item.SubItems[2].Text = this.txtDescription2.Text.Trim();
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            string documentText = "<table border=0 cellpadding=0 cellspacing=0 width='95%'>";
            if (this.rdBtnAgentID.Checked)
            {
                documentText = documentText + "<tr>";
                documentText = (documentText + "<td style='border-bottom:2px dashed' align='center' width=10 height=25>&nbsp;</td>") + "<td height=25 style='border-bottom:2px dashed' ><font style='cursor:hand;font-size: 9pt'> [在线]</font></td></tr>";
            }
        }

        /// <summary>
        /// Checks the inputs, builds the routing, service URL and parameter query, and then saves
        /// through exactly one of the JavaScript or URL paths, chosen by the point-type radio
        /// buttons. A new point gets its id back and stays in modify mode for later saves. After a
        /// custom icon save, the icon panels are reloaded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int companyID = IxdaVia.Util.MyUser.CompanyID;
            // Custom fixed icons need both the online and the offline image URL before any other
            // check runs.
            if ((this.rdBtnPointType_JS.Checked && this.rdBtnLabelType1.Checked) && this.rdBtnCustomImg.Checked)
            {
                if (string.IsNullOrEmpty(this.txtCustomOffImg.Text.Trim()) || string.IsNullOrEmpty(this.txtCustomOnURL.Text.Trim()))
                {
                    MessageBox.Show("请填写完整在线图标和离线图标。");
                    return;
                }
            }
            if (string.IsNullOrEmpty(this.txtPointName.Text.Trim()))
            {
                MessageBox.Show("请填写服务点名称！", "提示");
            }
            else if (string.IsNullOrEmpty(this.txtProjectName.Text.Trim()))
            {
                MessageBox.Show("请填写项目名称！", "提示");
            }
            else
            {
                string projectName = this.txtProjectName.Text.Trim();
                string pointName = this.txtPointName.Text.Trim();
                string description = this.txtDescription.Text.Trim();
                // The agent id is sent only under agent routing, and 0 means no agent.
                int agentId = this.rdBtnAgentID.Checked ? ((this.comboAgentID.SelectedValue != null) ? ((int) this.comboAgentID.SelectedValue) : 0) : 0;
                string skill = string.Empty;
                // Skill routing needs at least one chosen skill. The ids are joined with '#':
                // {A:3, B:7} builds "3#7#", and the trailing '#' is cut to give "3#7", the form
                // ModifyInit splits.
                if (this.rdBtnSkill.Checked)
                {
                    if (this.skillDic.Count <= 0)
                    {
                        MessageBox.Show("请选择技能！", "提示");
                        return;
                    }
                    foreach (KeyValuePair<string, int> pair in this.skillDic)
                    {
                        skill = skill + pair.Value.ToString() + "#";
                    }
                    skill = skill.Substring(0, skill.Length - 1);
                }
                // Only 1 or 0 is stored, whatever MenuID value the point had before.
                int menuID = this.chkMenuID.Checked ? 1 : 0;
                bool showFAQInMenu = this.chkShowFAQInMenu.Checked;
                bool showFAQInSession = this.chkShowFAQInSession.Checked;
                // 0 is JavaScript and 1 is URL, the same codes ModifyInit tests.
                int pointType = this.rdBtnPointType_JS.Checked ? 0 : 1;
                string faqurl = this.txtFAQURL.Text;
                if (string.IsNullOrEmpty(this.ServiceURL))
                {
                    WebchatAddr webchatSrv = DataHandler.DataAssembly.OnlineServiceEP.GetWebchatSrv(companyID);
                    if (webchatSrv != null)
                    {
                        if (webchatSrv.Port != 80)
                        {
                            this.ServiceURL = "http://" + webchatSrv.WebchatSrv + ":" + webchatSrv.Port.ToString() + "/" + webchatSrv.Vpath;
                        }
                        else
                        {
                            this.ServiceURL = "http://" + webchatSrv.WebchatSrv + "/" + webchatSrv.Vpath;
                        }
                    }
                }
                else if (this.addPointID != 0)
                {
                    int index = this.ServiceURL.IndexOf("&encode=gb2312");
                    if ((this.comboPageCode.SelectedIndex == 1) && (index == -1))
                    {
                        this.ServiceURL = this.ServiceURL + "&encode=gb2312";
                    }
                    if ((this.comboPageCode.SelectedIndex == 0) && (index != -1))
                    {
                        this.ServiceURL = this.ServiceURL.Replace("&encode=gb2312", "");
                    }
                }
                // Each parameter adds "&name=" with an empty value: parameters ab and cd give
                // "&ab=&cd=". URL points append this after "?p=id".
                string paramQuery = string.Empty;
                List<DataHandler.ServicePointManage.ServicePointParam> sParamList = new List<DataHandler.ServicePointManage.ServicePointParam>();
                if (this.lstVwParam.Items.Count > 0)
                {
                    foreach (ListViewItem item in this.lstVwParam.Items)
                    {
                        DataHandler.ServicePointManage.ServicePointParam param = new DataHandler.ServicePointManage.ServicePointParam();
                        param.ParamName = item.Text;
                        param.ParamDescription = item.SubItems[1].Text;
                        param.Description = item.SubItems[2].Text;
                        sParamList.Add(param);
                        paramQuery = ((paramQuery + "&") + item.Text.Trim()) + "=";
                    }
                }
                // Only one of the four label blocks below runs, because the label type radio
                // buttons in groupBox2 are exclusive.
                if (this.rdBtnPointType_JS.Checked)
                {
                    // The -11111 start values can only mean "not set": success is tested as result
                    // > 0 for an add and modifyResult == 0 for a modify.
                    int result = -11111;
                    // -11111 marks a call that was not made; success is result > 0 for an add and
                    // modifyResult == 0 for a modify.
                    int modifyResult = -11111;
                    int labelType = 1;
                    int position = -1;
                    int top = -1;
                    int lRMargin = -1;
                    string text = string.Empty;
                    int fontSize = -1;
                    string fontColor = string.Empty;
                    // The label an edited point already has; 0 when it has none.
                    int labelID = (this.pLabel != null) ? this.pLabel.LabelID : 0;
                    // A picture was clicked since the last resolve. Its Tag is either a company
                    // icon (the cast succeeds) or a public icon (the cast throws, and the catch
                    // handles it). A public icon reuses the company copy that has the same online
                    // URL, or it is registered as a new company icon of type 1. If that call
                    // returns 0 or less, IconID stays 0.
                    if ((this.old != null) && (this.IconID == 0))
                    {
                        try
                        {
                            DataHandler.ServicePointManage.LabelIcon tag = (DataHandler.ServicePointManage.LabelIcon) this.old.Tag;
                            this.IconID = tag.IconID;
                        }
                        catch
                        {
                            DataHandler.OnlineServiceEP.LabelIcon icon2 = (DataHandler.OnlineServiceEP.LabelIcon) this.old.Tag;
                            if (this.dicPriLabelUrl.ContainsKey(icon2.OnlineIconURL))
                            {
                                this.IconID = this.dicPriLabelUrl[icon2.OnlineIconURL];
                            }
                            else
                            {
                                int presetIconID = DataHandler.DataAssembly.ServicePoint.AddLabelIcon(IxdaVia.Util.MyUser.CompanyID, 1, icon2.OfflineIconURL, icon2.OnlineIconURL, icon2.Description);
                                if (presetIconID > 0)
                                {
                                    this.IconID = presetIconID;
                                }
                            }
                        }
                    }
                    else if (this.pLabel != null)
                    {
                        this.IconID = this.pLabel.IconID;
                    }
                    if (this.rdBtnLabelType1.Checked)
                    {
                        // In the select-image mode an icon must be resolved, or nothing is saved.
                        if (this.rdBtnSelectImg.Checked && (this.IconID == 0))
                        {
                            MessageBox.Show("请选择在线客服图标", "提示");
                            return;
                        }
                        labelType = 1;
                        position = -1;
                        top = -1;
                        // A custom image pair is registered as a company icon of type 2. If that
                        // call fails (0 or less), the icon resolved before it is kept.
                        if ((this.rdBtnCustomImg.Checked && (this.txtCustomOnURL.Text.Trim() != "")) && (this.txtCustomOffImg.Text.Trim() != ""))
                        {
                            int customIconID = DataHandler.DataAssembly.ServicePoint.AddLabelIcon(IxdaVia.Util.MyUser.CompanyID, 2, this.txtCustomOffImg.Text.Trim(), this.txtCustomOnURL.Text.Trim(), "");
                            this.IconID = (customIconID > 0) ? customIconID : this.IconID;
                        }
                        if (this.addPointID == 0)
                        {
                            result = DataHandler.DataAssembly.ServicePoint.AddServicePointJS(companyID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, labelType, this.IconID, position, top, lRMargin, text, fontSize, fontColor);
                        }
                        else
                        {
                            modifyResult = DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, labelID, labelType, this.IconID, position, top, lRMargin, text, fontSize, fontColor);
                        }
                    }
                    // The text label sends the link text and no position. Its modify call passes 0
                    // as the label id.
                    if (this.rdBtnLabelType3.Checked)
                    {
                        labelType = 3;
                        position = -1;
                        top = -1;
                        if (this.addPointID == 0)
                        {
                            result = DataHandler.DataAssembly.ServicePoint.AddServicePointJS(companyID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, labelType, this.IconID, position, top, lRMargin, this.txtTextLink.Text.Trim(), fontSize, fontColor);
                        }
                        else
                        {
                            modifyResult = DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, 0, labelType, this.IconID, position, top, lRMargin, this.txtTextLink.Text.Trim(), fontSize, fontColor);
                        }
                    }
                    if (this.rdBtnLabelType2.Checked)
                    {
                        if (this.rdBtnSelectImg.Checked && (this.IconID == 0))
                        {
                            MessageBox.Show("请选择在线客服图标", "提示");
                            return;
                        }
                        labelType = 2;
                        // The combo index is 0-based and the stored position 1-based: index 3 is
                        // saved as 4.
                        position = this.imgComboFloat.SelectedIndex + 1;
                        top = (int) this.numTxtTop.Value;
                        lRMargin = (int) this.numTxtLRMargin.Value;
                        if (this.addPointID == 0)
                        {
                            result = DataHandler.DataAssembly.ServicePoint.AddServicePointJS(companyID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, labelType, this.IconID, position, top, lRMargin, text, fontSize, fontColor);
                        }
                        else
                        {
                            modifyResult = DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, labelID, labelType, this.IconID, position, top, lRMargin, text, fontSize, fontColor);
                        }
                    }
                    if (this.rdBtnLabelType4.Checked)
                    {
                        labelType = 4;
                        // The list label uses the same index + 1 mapping. Unlike the other types,
                        // it passes 1 as the font size.
                        position = this.imgComboList.SelectedIndex + 1;
                        top = (int) this.numListTop.Value;
                        lRMargin = (int) this.numListLeft.Value;
                        if (this.addPointID == 0)
                        {
                            result = DataHandler.DataAssembly.ServicePoint.AddServicePointJS(companyID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, labelType, this.IconID, position, top, lRMargin, text, 1, fontColor);
                        }
                        else
                        {
                            modifyResult = DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, labelID, labelType, this.IconID, position, top, lRMargin, text, 1, fontColor);
                        }
                    }
                    if (this.addPointID == 0)
                    {
                        if (result > 0)
                        {
                            MessageBox.Show("增加成功！", "成功");
                            // The title changes to edit mode, because addPointID now holds the new
                            // id.
                            this.Text = "编辑服务点";
                            this.addPointID = result;
                            this.ServiceURL = this.ServiceURL + "?p=" + result;
                            if (this.comboPageCode.SelectedIndex == 1)
                            {
                                this.ServiceURL = this.ServiceURL + "&encode=gb2312";
                                this.pLabel = DataHandler.DataAssembly.ServicePoint.GetLabelByID(this.addPointID);
                                int newLabelID = (this.pLabel != null) ? this.pLabel.LabelID : 0;
                                switch (labelType)
                                {
                                    case 1:
                                        DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, newLabelID, labelType, this.IconID, position, top, lRMargin, text, fontSize, fontColor);
                                        break;

                                    case 2:
                                        DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, newLabelID, labelType, this.IconID, position, top, lRMargin, text, fontSize, fontColor);
                                        break;

                                    case 3:
                                        DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, newLabelID, labelType, this.IconID, position, top, lRMargin, this.txtTextLink.Text.Trim(), fontSize, fontColor);
                                        break;

                                    case 4:
                                        DataHandler.DataAssembly.ServicePoint.ModifyServicePointJS(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, newLabelID, labelType, this.IconID, position, top, lRMargin, text, 1, fontColor);
                                        break;
                                }
                            }
                            this.txtInfo.Text = "<script src=\"" + this.ServiceURL + "\"></script>";
                            // Reloading the label lets a later save modify this label and not
                            // leave pLabel null.
                            this.pLabel = DataHandler.DataAssembly.ServicePoint.GetLabelByID(this.addPointID);
                        }
                        else
                        {
                            MessageBox.Show("增加失败！", "失败");
                            return;
                        }
                    }
                    else if (modifyResult == 0)
                    {
                        MessageBox.Show("修改成功！", "成功");
                        this.txtInfo.Text = "<script src=\"" + this.ServiceURL + "\"></script>";
                    }
                    else
                    {
                        MessageBox.Show("修改失败！", "失败");
                        return;
                    }
                }
                // URL points always send the parameter list.
                if (this.rdBtnPointType_URL.Checked)
                {
                    int urlResult;
                    if (this.addPointID == 0)
                    {
                        urlResult = DataHandler.DataAssembly.ServicePoint.AddServicePointURL(companyID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, sParamList);
                    }
                    else
                    {
                        if (this.ServiceURL.IndexOf("?") != -1)
                        {
                            this.ServiceURL = this.ServiceURL.Substring(0, this.ServiceURL.IndexOf("?"));
                        }
                        this.ServiceURL = this.ServiceURL + "?p=" + this.addPointID.ToString() + paramQuery;
                        if (this.comboPageCode.SelectedIndex == 1)
                        {
                            this.ServiceURL = this.ServiceURL + "&encode=gb2312";
                        }
                        urlResult = DataHandler.DataAssembly.ServicePoint.ModifyServicePointURL(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, sParamList);
                    }
                    // Here any result of 0 or more counts as success, unlike the JavaScript add
                    // path, which needs more than 0.
                    if (urlResult >= 0)
                    {
                        // After an add, the URL is rebuilt with the returned id and the parameter
                        // query. It is written back with a second modify only when GB2312 is
                        // selected. JavaScript output is then disabled for this point.
                        if (this.addPointID == 0)
                        {
                            this.addPointID = urlResult;
                            if (this.ServiceURL.IndexOf("?") != -1)
                            {
                                this.ServiceURL = this.ServiceURL.Substring(0, this.ServiceURL.IndexOf("?"));
                            }
                            this.ServiceURL = this.ServiceURL + "?p=" + urlResult + paramQuery;
                            if (this.comboPageCode.SelectedIndex == 1)
                            {
                                this.ServiceURL = this.ServiceURL + "&encode=gb2312";
                                urlResult = DataHandler.DataAssembly.ServicePoint.ModifyServicePointURL(this.addPointID, projectName, pointName, description, this.ServiceURL, faqurl, menuID, skill, agentId, showFAQInMenu, showFAQInSession, pointType, sParamList);
                            }
                            this.txtInfo.Text = this.ServiceURL;
                            this.rdBtnPointType_JS.Enabled = false;
                            MessageBox.Show("添加成功！", "成功");
                        }
                        else
                        {
                            MessageBox.Show("修改成功！", "成功");
                            this.txtInfo.Text = this.ServiceURL;
                        }
                    }
                    else
                    {
                        // The failure code goes to warning.log. Unlike the JavaScript path, the
                        // method does not return, so the custom image reset below still runs.
                        MessageBox.Show("操作失败！", "失败");
                        IxdaVia.Util.WriterLog("新增或修改URL服务点失败，错误代码：" + urlResult.ToString(), "warning.log");
                    }
                }
                // After a save with a custom image, the inputs are cleared, the form returns to
                // select-image mode, and the icon lists are reloaded, so the new type 2 icon
                // appears in panel1.
                if (this.rdBtnCustomImg.Checked)
                {
                    this.txtCustomOffImg.Text = "";
                    this.txtCustomOnURL.Text = "";
                    this.rdBtnCustomImg.Checked = false;
                    this.rdBtnSelectImg.Checked = true;
                    this.GetAllLable();
                    this.SetLabelOnPlane();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Both knowledge-base check boxes share this handler. The FAQ address box is enabled while
        /// either box is checked.
        /// </summary>
        private void chkShowFAQInMenu_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShowFAQInMenu.Checked)
            {
                this.txtFAQURL.Enabled = true;
            }
            else if (this.chkShowFAQInSession.Checked)
            {
                this.txtFAQURL.Enabled = true;
            }
            else
            {
                this.txtFAQURL.Enabled = false;
            }
        }

        /// <summary>
        /// Forwards the closing to subscribers with the original arguments, so a handler can still
        /// cancel it.
        /// </summary>
        private void Frm_ServicePoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.onCloseWindow != null)
            {
                this.onCloseWindow(sender, e);
            }
        }

        private void Frm_ServicePoint_Load(object sender, EventArgs e)
        {
            if (this.oldServicePoint == null)
            {
                this.Text = "新增服务点";
            }
        }

        /// <summary>
        /// GroupBox raises Paint after drawing its own frame and caption. Clearing to the form's
        /// back color here erases them, and the radio buttons, being child controls, paint over it.
        /// </summary>
        private void groupBox2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows only the tab page of the checked label type and selects it. The custom-parameter
        /// page stays hidden. Choosing the float type rebuilds its icon strip, and choosing the
        /// text type refreshes its preview. Each radio button raises this for both the box being
        /// unchecked and the one being checked, and both calls reach the same end state.
        /// </summary>
        private void RadioBtnDisplay()
        {
            if (this.rdBtnLabelType1.Checked)
            {
                this.tabControlShow.SelectedTabPage = this.xtraTabPage1;
                this.xtraTabPage5.PageVisible = false;
                this.xtraTabPage1.PageVisible = true;
                this.xtraTabPage2.PageVisible = false;
                this.xtraTabPage3.PageVisible = false;
                this.xtraTabPage4.PageVisible = false;
            }
            if (this.rdBtnLabelType2.Checked)
            {
                this.tabControlShow.SelectedTabPage = this.xtraTabPage2;
                this.xtraTabPage5.PageVisible = false;
                this.xtraTabPage1.PageVisible = false;
                this.xtraTabPage2.PageVisible = true;
                this.xtraTabPage3.PageVisible = false;
                this.xtraTabPage4.PageVisible = false;
                this.BindFloatImage();
            }
            if (this.rdBtnLabelType3.Checked)
            {
                this.tabControlShow.SelectedTabPage = this.xtraTabPage3;
                this.xtraTabPage5.PageVisible = false;
                this.xtraTabPage1.PageVisible = false;
                this.xtraTabPage2.PageVisible = false;
                this.xtraTabPage3.PageVisible = true;
                this.xtraTabPage4.PageVisible = false;
                this.WBTextDisplay();
            }
            if (this.rdBtnLabelType4.Checked)
            {
                this.tabControlShow.SelectedTabPage = this.xtraTabPage4;
                this.xtraTabPage5.PageVisible = false;
                this.xtraTabPage1.PageVisible = false;
                this.xtraTabPage2.PageVisible = false;
                this.xtraTabPage3.PageVisible = false;
                this.xtraTabPage4.PageVisible = true;
            }
        }

        /// <summary>
        /// Both routing radio buttons share this handler. Whichever is checked,
        /// SetRadioAgentORSkill enables its controls.
        /// </summary>
        private void rdBtnAgentID_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdBtnAgentID.Checked)
            {
                this.SetRadioAgentORSkill(1);
            }
            else if (this.rdBtnSkill.Checked)
            {
                this.SetRadioAgentORSkill(2);
            }
        }

        private void rdBtnLabelType1_CheckedChanged(object sender, EventArgs e)
        {
            this.RadioBtnDisplay();
        }

        /// <summary>
        /// Both point-type radio buttons share this handler. JavaScript hides every page, enables
        /// the label type group and lets RadioBtnDisplay show the right page. URL shows only the
        /// custom-parameter page and disables the label type group.
        /// </summary>
        private void rdBtnPointType_JS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdBtnPointType_JS.Checked)
            {
                this.xtraTabPage5.PageVisible = false;
                this.xtraTabPage1.PageVisible = false;
                this.xtraTabPage2.PageVisible = false;
                this.xtraTabPage3.PageVisible = false;
                this.xtraTabPage4.PageVisible = false;
                this.groupBox2.Enabled = true;
                this.RadioBtnDisplay();
            }
            else if (this.rdBtnPointType_URL.Checked)
            {
                this.xtraTabPage5.PageVisible = true;
                this.xtraTabPage1.PageVisible = false;
                this.xtraTabPage2.PageVisible = false;
                this.xtraTabPage3.PageVisible = false;
                this.xtraTabPage4.PageVisible = false;
                this.groupBox2.Enabled = false;
            }
        }

        private void txtInfo_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the fixed-type icon panel: public icons first, then the company IconType 2
        /// icons. The panel is always cleared, even when both lists are empty. The boxes hold the
        /// two icon types in Tag, and pb_MouseClick, ShowRightImage and btnSave_Click tell them
        /// apart by casting.
        /// </summary>
        private void SetLabelOnPlane()
        {
            this.panel1.Controls.Clear();
            if (this.lstLabel.Count > 0)
            {
                foreach (DataHandler.OnlineServiceEP.LabelIcon icon in this.lstLabel)
                {
                    PictureBox box = new PictureBox();
                    box.ImageLocation = icon.OnlineIconURL;
                    box.MouseClick += new MouseEventHandler(this.pb_MouseClick);
                    box.Paint += new PaintEventHandler(this.pb_Paint);
                    box.Width = 0xba;
                    box.Height = 0x43;
                    box.Dock = DockStyle.Left;
                    box.Tag = icon;
                    this.panel1.Controls.Add(box);
                }
            }
            if (this.preLabel.Count > 0)
            {
                foreach (DataHandler.ServicePointManage.LabelIcon icon2 in this.preLabel)
                {
                    PictureBox box2 = new PictureBox();
                    box2.ImageLocation = icon2.OnlineIconURL;
                    box2.MouseClick += new MouseEventHandler(this.pb_MouseClick);
                    box2.Paint += new PaintEventHandler(this.pb_Paint);
                    box2.Width = 0xba;
                    box2.Height = 0x43;
                    box2.Dock = DockStyle.Left;
                    box2.Tag = icon2;
                    this.panel1.Controls.Add(box2);
                }
            }
        }

        /// <summary>
        /// Takes either icon type. The first cast throws InvalidCastException for a company icon,
        /// and the catch renders it through the other type. Both previews get the same
        /// online-above-offline HTML, so the fixed and float tabs show the same choice.
        /// </summary>
        private void ShowRightImage(object lbi)
        {
            try
            {
                DataHandler.OnlineServiceEP.LabelIcon icon = (DataHandler.OnlineServiceEP.LabelIcon) lbi;
                this.label10.Text = "选定图片：";
                this.linkLabel1.Visible = false;
                string str = string.Empty;
                str = ((str + "<img src=") + icon.OnlineIconURL + " /><br /><img src=") + icon.OfflineIconURL + " />";
                this.webBrowser1.DocumentText = str;
                this.webBrowser2.DocumentText = str;
            }
            catch
            {
                DataHandler.ServicePointManage.LabelIcon icon2 = (DataHandler.ServicePointManage.LabelIcon) lbi;
                this.label10.Text = "选定图片：";
                this.linkLabel1.Visible = false;
                string iconHtml = "<img src=" + icon2.OnlineIconURL + " /><br /><img src=" + icon2.OfflineIconURL + " />";
                this.webBrowser1.DocumentText = iconHtml;
                this.webBrowser2.DocumentText = iconHtml;
            }
        }

        /// <summary>
        /// The link text goes into the HTML as typed, so markup in it is rendered by the preview.
        /// </summary>
        private void WBTextDisplay()
        {
            this.wbText.DocumentText = "<font size=4 color=blue>" + this.txtTextLink.Text + "</font>";
        }

        private void tabControlShow_Selected(object sender, TabPageEventArgs e)
        {
        }

        private void txtTextLink_TextChanged(object sender, EventArgs e)
        {
            this.WBTextDisplay();
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the help URL from the EP.Data XML file under the application path and opens it
        /// with the shell through Process.Start. A missing file, key or bad URL is logged to
        /// error.log with a timestamp and shown to no one.
        /// </summary>
        private void lnkWebchat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = string.Empty;
            try
            {
                url = XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + "EP.Data", "UCDeskServiceURL", null, false);
                Process.Start(url);
            }
            catch (Exception exception)
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]打开在线服务网址失败！网址：" + url + "。错误信息：" + exception.Message, "error.log");
            }
        }

        /// <summary>
        /// Loads the double-clicked row into the edit boxes and stores its index in
        /// btnParamModify.Tag. That index is how btnParamModify_Click finds the row to change.
        /// </summary>
        private void lstVwParam_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstVwParam.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lstVwParam.SelectedItems[0];
                this.txtParamName.Text = item.Text;
                this.txtParamDescription.Text = item.SubItems[1].Text;
                this.txtDescription2.Text = item.SubItems[2].Text;
                this.btnParamModify.Tag = item.Index;
            }
        }

        /// <summary>
        /// Any selection change drops the stored row index. The delete and modify buttons are
        /// enabled only while a row is selected.
        /// </summary>
        private void lstVwParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnParamModify.Tag = null;
            if (this.lstVwParam.SelectedItems.Count > 0)
            {
                this.btnParamDel.Enabled = true;
                this.btnParamModify.Enabled = true;
            }
            else
            {
                this.btnParamDel.Enabled = false;
                this.btnParamModify.Enabled = false;
            }
        }

        /// <summary>
        /// A second click on the selected box does nothing. A new box becomes old, and IconID is
        /// reset to 0, so btnSave_Click resolves the icon from this box's Tag.
        /// </summary>
        private void pb_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox box = (PictureBox) sender;
            if (!ReferenceEquals(box, this.old))
            {
                this.old = box;
                this.IconID = 0;
                this.ShowRightImage(box.Tag);
            }
        }

        /// <summary>
        /// Draws a red outline only on the box stored in old.
        /// </summary>
        private void pb_Paint(object sender, PaintEventArgs e)
        {
            PictureBox box = (PictureBox) sender;
            if (ReferenceEquals(box, this.old))
            {
                Pen pen = new Pen(Color.Red);
                e.Graphics.DrawRectangle(pen, e.ClipRectangle.X, e.ClipRectangle.Y, (e.ClipRectangle.X + e.ClipRectangle.Width) - 1, (e.ClipRectangle.Y + e.ClipRectangle.Height) - 1);
            }
        }

        /// <summary>
        /// Only rdBtnSelectImg is wired, but checking rdBtnCustomImg unchecks it and raises this
        /// handler. At that point rdBtnCustomImg already reads checked, so both states are handled
        /// here.
        /// </summary>
        private void rdBtnSelectImg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdBtnSelectImg.Checked)
            {
                this.txtCustomOnURL.Enabled = false;
                this.txtCustomOffImg.Enabled = false;
                this.btnCustomImg.Enabled = false;
            }
            if (this.rdBtnCustomImg.Checked)
            {
                this.txtCustomOnURL.Enabled = true;
                this.txtCustomOffImg.Enabled = true;
                this.btnCustomImg.Enabled = true;
            }
        }

        /// <summary>
        /// 1 enables the agent combo, and 2 enables the skill picker and list. Any other value
        /// leaves the controls unchanged.
        /// </summary>
        private void SetRadioAgentORSkill(int type)
        {
            if (type == 1)
            {
                this.comboAgentID.Enabled = true;
                this.comboSkill.Enabled = false;
                this.btnAddSkill.Enabled = false;
                this.btnDelSkill.Enabled = false;
                this.lstBoxSkill.Enabled = false;
            }
            else if (type == 2)
            {
                this.comboAgentID.Enabled = false;
                this.comboSkill.Enabled = true;
                this.btnAddSkill.Enabled = true;
                this.btnDelSkill.Enabled = true;
                this.lstBoxSkill.Enabled = true;
            }
        }

        /// <summary>
        /// Moving focus into the fixed-icon page forces the fixed label type. That raises the label
        /// type handlers and so RadioBtnDisplay.
        /// </summary>
        private void xtraTabPage1_Enter(object sender, EventArgs e)
        {
            this.rdBtnLabelType1.Checked = true;
            this.rdBtnLabelType2.Checked = false;
            this.rdBtnLabelType3.Checked = false;
            this.rdBtnLabelType4.Checked = false;
        }
    }
}
