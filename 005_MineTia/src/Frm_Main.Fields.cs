/*
 * Declares the main form's DevExpress bars, menu items, navigation groups, tree views, timers,
 * image lists and labels, plus the session state that the rest of this partial class shares. That
 * state includes the XMPP user Jid, the presence status, the group table, the operation helper
 * objects and a worker-thread reference. Fields marked internal can be reached from any type in
 * the assembly, and those marked public from outside it. The file also binds the Win32
 * GetLastInputInfo call and overrides Dispose so that the form's component container is released
 * before the base form.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraScheduler;
using System.Web;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using SydeTix;
using JALLEVIO.Group;
using JALLEVIO.Login;
using IxdaVia;
using MineTia.Operation;
using System.Threading;

namespace MineTia
{
    public partial class Frm_Main : DevExpress.XtraEditors.XtraForm
    {
        #region 界面控件
        /// <summary>
        /// The BarManager owns the bars and their items, and each BarDockControl is an edge area of
        /// the form where bars can be docked.
        /// </summary>
        private BarManager barManagerMain;
        private Bar barMainMenu;
        private Bar barStatus;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// A BarStaticItem only shows text and has no click action, so these internal items work as
        /// status-bar fields whose Caption other types can set.
        /// </summary>
        internal BarStaticItem barStaticItemA;
        internal BarStaticItem barStaticItemB;
        internal BarStaticItem barStaticItemC;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private NavBarGroup navBarGroupInfo;
        private NavBarItem navBarItem1;
        private SplitterControl splitterControlA;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private NavBarGroupControlContainer navBarGroupControlContainer2;
        private NavBarGroupControlContainer navBarGroupControlContainer3;
        private NavBarGroupControlContainer navBarGroupControlContainer6;
        /// <summary>
        /// A BarButtonItem raises ItemClick when it is pressed, and the same item can be linked
        /// into several bars and popup menus at once.
        /// </summary>
        private BarButtonItem PopuModifNick;
        private BarButtonItem barButtonItemModifyNick;
        private BarButtonItem PopuSendMessage;
        private BarButtonItem PopuSendModilMsg;
        private BarButtonItem popuSendMail;
        private BarButtonItem PopuCall;
        private BarButtonItem PopuAudioCall;
        private BarButtonItem PopuVideo;
        private BarButtonItem PopuAddGroup;
        private BarButtonItem PopuModifGroupName;
        internal BarButtonItem PopuGroupInform;
        private BarButtonItem PopuGroupMobilMessage;
        private BarButtonItem PopuGroupMail;
        private BarButtonItem PopuGroupAudio;
        private BarButtonItem PopuGroupVideo;
        private BarButtonItem PopuFileShare;
        private NavBarGroupControlContainer navBarGroupControlContainerInfo;
        private RepositoryItemImageComboBox repositoryItemImageComboBox4;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private BarButtonItem PopuDelGroup;
        private BarButtonItem PopuDelFread;
        private BarButtonItem barButtonItem1;
        private BarButtonItem PopuForwardUser;
        private BarButtonItem PopuViewUserInfo;
        private BarButtonItem PopuAddLinkMen;
        private BarButtonItem PopuModifLinkMen;
        private BarButtonItem PopuDelLinkMen;
        private BarButtonItem barButtonItemAddToLinkMen;
        private BarButtonItem barButtonItemConference;
        /// <summary>
        /// Each BarSubItem opens a drop-down of links to other bar items and does not run an action
        /// of its own.
        /// </summary>
        private BarSubItem b6000;
        private BarSubItem b4000;
        private BarSubItem b40001;
        private BarSubItem b40002;
        private BarSubItem b10002;
        private BarSubItem b30011;
        private BarSubItem b30017;
        internal Bar MainToolBar;
        private RepositoryItemImageComboBox repositoryItemImageComboBox7;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarSubItem barSubItemMailNew;
        private BarSubItem barSubItemSendAndReceiver;
        private BarButtonItem barButtonHelp;
        private BarButtonItem popuOpenJALLEVIO;
        private BarSubItem popuChangStatus;
        private BarButtonItem popNone;
        private BarButtonItem popuBusy;
        private BarButtonItem popuLeave;
        private BarButtonItem popuXa;
        private BarButtonItem popuLogon;
        private BarButtonItem popuExit;
        private BarButtonItem popuToNotify;
        internal BarButtonItem popuSupervise;
        /// <summary>
        /// The IM tab control holds pageJALLEVIO, and it is internal so that code outside this form
        /// can switch or add pages.
        /// </summary>
        internal DevExpress.XtraTab.XtraTabControl xtraTabControlIM;
        private DevExpress.XtraTab.XtraTabPage pageJALLEVIO;
        private BarButtonItem b30023;
        private BarButtonItem barReceiveMsg;
        private BarButtonItem barReceiveedMsg;
        private BarButtonItem b30027;
        private BarButtonItem barMonth;
        private BarButtonItem barWeek;
        private BarButtonItem barWorkWeek;
        private BarButtonItem barDay;
        private BarButtonItem barTimeLine;
        private NavBarItem navBarItem3;
        private NavBarItem navBarItem4;
        private NavBarItem navBarItem6;
        private NavBarItem navBarItem2;
        private NavBarGroupControlContainer navBarGroupControlContainer5;
        private NavBarGroupControlContainer navBarGroupControlContainer4;
        private BarSubItem b50003;
        private BarSubItem barSubItem2;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can touch
        /// these controls directly; the Interval and Enabled settings are not set here.
        /// </summary>
        internal System.Windows.Forms.Timer timerValdata;
        /// <summary>
        /// Controls bound to an ImageList address its images by index, so reordering or removing
        /// images changes the icon such a control shows.
        /// </summary>
        internal ImageList imageListNavigate;
        internal ImageList imageListTree;
        /// <summary>
        /// A PopupMenu is shown on demand, for example by ShowPopup at a screen point, and lists
        /// links to the BarButtonItems declared above.
        /// </summary>
        internal PopupMenu popupMenuMember;
        internal PopupMenu popupMenuGroup;
        internal System.Windows.Forms.Timer timerLoginTime;
        internal ImageList imageListMenu;
        internal PopupMenu popupMenuLinkMenGroup;
        internal System.Windows.Forms.Timer timerChangeColor;
        internal System.Windows.Forms.Timer timerCheckUser;
        internal System.Windows.Forms.Timer timerNotify;
        internal PopupMenu popupMenuNotify;
        internal ImageList imageListIM;
        internal ImageList imageListLinkMen;
        internal NavBarGroup navBarGroupLinkMan;
        /// <summary>
        /// DXTreeView and plain TreeView are mixed here, so tree code cannot assume both kinds of
        /// fields have the same type.
        /// </summary>
        internal DevExpress.Utils.Design.DXTreeView treeViewNote;
        internal DevExpress.Utils.Design.DXTreeView treeViewMail;
        internal TreeView treeViewInstant;
        internal NavBarGroup navBarGroupInstant;
        internal NavBarGroup navBarGroupNote;
        internal NavBarGroup navBarGroupMail;
        internal NavBarGroup navBarGroupTask;
        internal NavBarGroup navBarGroupMessage;
        /// <summary>
        /// The two NavBarControls are separate: groups and items in one are not part of the other.
        /// </summary>
        internal NavBarControl navBarControlNavigate;
        internal NavBarControl navBarControlInfos;
        internal DevExpress.Utils.Design.DXTreeView treeFax;
        internal BarSubItem b1000;
        internal BarSubItem b2000;
        internal BarButtonItem b10003;
        internal BarButtonItem b10004;
        internal BarButtonItem b10005;
        internal BarButtonItem b20001;
        internal BarButtonItem b20002;
        internal BarButtonItem b20003;
        internal BarButtonItem b20004;
        internal BarButtonItem b20005;
        internal BarButtonItem b100022;
        internal BarButtonItem b100021;
        internal BarButtonItem b20006;
        internal BarButtonItem b20007;
        internal BarSubItem b3000;
        internal BarButtonItem b30001;
        internal BarButtonItem b30002;
        internal BarButtonItem b30003;
        internal BarButtonItem b30004;
        internal BarButtonItem b30005;
        internal BarButtonItem b30006;
        internal BarButtonItem b30007;
        internal BarButtonItem b30008;
        internal BarButtonItem b30009;
        internal BarButtonItem b30010;
        internal BarButtonItem b300111;
        internal BarButtonItem b300112;
        internal BarButtonItem b30012;
        internal BarButtonItem b30013;
        internal BarButtonItem b30014;
        internal BarButtonItem b30015;
        internal BarButtonItem b30016;
        internal BarButtonItem b300171;
        internal BarButtonItem b300172;
        internal BarButtonItem b30018;
        internal BarButtonItem b30020;
        internal BarButtonItem b30021;
        internal BarButtonItem b30022;
        internal BarButtonItem b30024;
        internal BarButtonItem b30025;
        internal BarButtonItem b30026;
        internal BarSubItem b5000;
        internal BarButtonItem b400011;
        internal BarButtonItem b400012;
        internal BarButtonItem b400021;
        internal BarButtonItem b400022;
        internal BarButtonItem b400023;
        internal BarButtonItem b400024;
        internal BarButtonItem b50001;
        internal BarButtonItem b50002;
        internal BarButtonItem b60001;
        internal BarButtonItem b60002;
        internal BarButtonItem b60003;
        internal BarButtonItem b400025;
        internal BarButtonItem b400026;
        internal BarButtonItem b400027;
        internal BarButtonItem b40003;
        internal BarButtonItem b40004;
        internal BarButtonItem b500031;
        internal BarButtonItem b500032;
        /// <summary>
        /// A BarEditItem shows its value through the editor given by its Edit repository item, such
        /// as the RepositoryItem fields here, and the value is read and written through EditValue.
        /// </summary>
        internal BarEditItem barEditItemState;
        internal BarButtonItem barButtonItemOneKey;
        internal BarButtonItem barButtonItemXDataReult;
        internal BarButtonItem barButtonItemSatifction;
        internal BarButtonItem barButtonItemMark;
        internal BarButtonItem barButtonItemRestore;
        internal BarButtonItem barButtonItemPlayNote;
        internal BarButtonItem barButtonItemNewMail;
        internal BarButtonItem barButtonItemReply;
        internal BarButtonItem barButtonItemMailForword;
        internal BarButtonItem barButtonItemMailSnd;
        internal BarButtonItem barButtonItemMailReceiver;
        internal BarButtonItem barButtonItemNewLinkMan;
        internal BarButtonItem barButtonItemSendMail;
        internal BarButtonItem barButtonItemChat;
        internal BarButtonItem barButtonItemPhrase;
        internal BarButtonItem barButtonItem4;
        internal BarButtonItem barButtonYahoo;
        internal BarButtonItem barButtonItem6;
        internal BarButtonItem barButtonItem7;
        internal BarButtonItem barButtonItem8;
        internal BarButtonItem barTimeMsg;
        internal BarButtonItem barSendedMsg;
        internal BarButtonItem barOftenMsg;
        internal BarSubItem barSubItem1;
        internal BarButtonItem barButtonItemHelp;
        internal TreeView treeViewLinkMen;
        internal PanelControl panelRight;
        internal DateNavigator dateTask;
        internal BarStaticItem barStaticItemDeptAndUser;
        internal BarStaticItem barStaticItemState;
        internal BarStaticItem barStaticItemLoginTimeLength;
        internal BarStaticItem barStaticItemSkill;
        private BarButtonItem popuSendEmail;
        private BarButtonItem popuMobile;
        private BarSubItem barSubItemIm;
        private BarButtonItem barButtonQQ;
        internal BarButtonItem barButtonSkype;
        private BarButtonItem b50004;
        private BarButtonItem b30028;
        private BarButtonItem b50005;
        internal BarButtonItem barButtonItem_RightManager;
        private NavBarGroup navBarGroupFAX;
        private NavBarGroup navBarGroupSoftPhone;
        internal BarStaticItem barStaticItemPhone;
        private BarButtonItem barReceiveFax;
        private BarButtonItem barNewFax;
        private BarButtonItem barSendFax;
        private BarButtonItem barDelFax;
        private BarButtonItem barPrintFax;
        private BarButtonItem b30029;
        private BarButtonItem b30030;
        private BarButtonItem b30031;
        private BarButtonItem b30032;
        internal PanelControl panelLeft;
        private BarButtonItem barButtonItem2;
        private BarButtonItem b60004;
        private BarButtonItem b60005;
        private BarSubItem b50006;
        private BarButtonItem barButtonItem3;
        internal BarButtonItem b500051;
        private BarButtonItem b500061;
        private BarButtonItem popuCheckUpdate;
        private BarButtonItem b50007;
        private BarButtonItem b500033;
        private NavBarItem navBarItem66;
        private BarButtonItem b50008;
        private NavBarGroupControlContainer navBarGroupControlContainer7;
        /// <summary>
        /// This one is a plain WinForms Button among DevExpress controls, so it follows WinForms
        /// styling rather than the DevExpress skin.
        /// </summary>
        private System.Windows.Forms.Button btnSetSMSBind;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        /// <summary>
        /// These labels are internal so that code outside the form can write the values into their
        /// Text.
        /// </summary>
        internal LabelControl lblSMSUser;
        internal LabelControl lblSMSLeave;
        internal LabelControl lblSMSCID;
        private BarButtonItem barButtonItem12;
        /// <summary>
        /// Unlike most of the items here, these fields are public, so renaming or changing their
        /// type affects callers outside the assembly.
        /// </summary>
        public BarButtonItem b5000901;
        private BarButtonItem popupMRefresh;
        private BarButtonItem b60006;
        private BarButtonItem popupGRefresh;
        public BarButtonItem b5000902;
        public BarSubItem b50009;
        /// <summary>
        /// The splitter is public, which lets outside code move or hide the divider between panels.
        /// </summary>
        public SplitterControl splitterControlB;
        private BarButtonItem popupGAddFriend;
        private BarButtonItem b500064;
        private BarButtonItem b500062;
        private BarButtonItem b500063;
        public BarButtonItem b50010;
        private BarButtonItem barBtnAddAPP;
        private NavBarGroup navBarGroupAPP;
        private NavBarItem navBarItem5;
        private NavBarItem navBarItem7;
        private BarButtonItem barBtnDelAPP;
        internal PopupMenu popupAPP;
        private BarButtonItem barBtnModifyAPP;
        private BarButtonItem b50011;
        private BarButtonItem b500124;
        internal BarButtonItem b500123;
        private BarSubItem b50012;
        internal BarButtonItem b500121;
        internal BarButtonItem b500122;
        #endregion

        #region 成员变量
        /// <summary>
        /// The delegate carries only the sender, so any extra data has to reach it through fields.
        /// If it is invoked on a worker thread, it must go through Invoke or BeginInvoke before
        /// touching controls.
        /// </summary>
        public delegate void Handler(object sender);//委托子线程回调函数
        Handler s;
        Handler t;
        internal menuType m_cullMenuType;
        /// <summary>
        /// This starts as a node outside the tree, so the first drag has a previous node to
        /// restore.
        /// </summary>
        TreeNode m_MyOldNode = new TreeNode(); //记录上一个选中的节点
        /// <summary>
        /// A Hashtable keys and stores plain objects, so every read needs a cast, and a missing key
        /// returns null instead of throwing. It allows many readers but only one writer at a time.
        /// </summary>
        internal Hashtable m_groups;
        TreeOperateType m_currTreeOperate;
        internal Faq800PresenceManager m_PresenceManager;
        /// <summary>
        /// The field stays null until the invite window is created, so code that uses it has to
        /// test for null first.
        /// </summary>
        Frm_BackInvite m_ChatRoomInvite = null;//邀请加入聊天室界面
        /// <summary>
        /// These widths start at zero and keep that value until they are assigned.
        /// </summary>
        int m_Lwidth;
        int m_Rwidth;
        internal JALLEVIO.Login.Frm_Login m_Fl;
        /// <summary>
        /// A tray NotifyIcon stays on screen until its Visible is set to false or it is disposed,
        /// so shutdown has to do one of these.
        /// </summary>
        internal NotifyIcon m_NotifyIcon;
        /// <summary>
        /// An agsXMPP Jid has the form user@server/resource, and its parts are read through the
        /// User, Server and Resource properties.
        /// </summary>
        internal agsXMPP.Jid m_userJid;
        internal string m_nickName;
        /// <summary>
        /// Presence starts as ShowType.chat, the XMPP "free for chat" value, and not as away, dnd
        /// or xa.
        /// </summary>
        internal ShowType currentStat = ShowType.chat;
        /// <summary>
        /// These helper objects hold operation logic, and each one is null until it is assigned, so
        /// calls made through them depend on that setup happening first.
        /// </summary>
        internal ComOperation m_ComOperation;
        internal AgsOperation m_AgsOperation;
        internal RosterOperation m_RosterOperation;
        internal PublicOperation m_PublicOperation;
        /// <summary>
        /// The thread reference starts null. A Thread cannot be started a second time, so a new run
        /// needs a new Thread object.
        /// </summary>
        System.Threading.Thread dh = null;
        /// <summary>
        /// The field starts as an empty string, not null, so string methods can be called on it
        /// before it is assigned.
        /// </summary>
        string m_LinkmanNum = "";//客户名称
        #endregion

        /// <summary>
        /// GetLastInputInfo fills the struct with the tick count of the last keyboard or mouse
        /// input, and cbSize must be set to the struct size first or the call returns false. Idle
        /// time is Environment.TickCount minus dwTime, so 50000 minus 20000 gives 30000 ms, which
        /// is 30 seconds. The counter wraps after about 49.7 days.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// When disposing is true the call came from Dispose(), and the designer's components
        /// container is released first. When it is false the call came from a finalizer, and
        /// managed objects are left alone. base.Dispose then frees the window handle and the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
