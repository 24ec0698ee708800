/*
 * Runs the client's main window. The constructor takes the login form and the tray icon and builds
 * the operation helpers in a fixed order, and the login form's caption shows each stage. The Load
 * handler then filters the menu, sets the presence status, shows the default panels, checks the
 * account identity and starts the IM plug-ins. Each submenu click goes through subMenu_Click,
 * which maps the item's name to an index with a lazily built static table and switches on it.
 * fAPP_OnAddNav keeps navigation links in step with an XML store.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;

using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq;

using JALLEVIO;
using IxdaVia;
using NorvoVik;
using NorvoVik.AdvancedQuery;
using JALLEVIO.Login;
using CyteVia.UI;
using SydeTix;
using JALLEVIO.Chat;

namespace MineTia
{
    public partial class Frm_Main : DevExpress.XtraEditors.XtraForm
    {
        #region 定义
        /// <summary>
        /// 注销事件
        /// </summary>
        public event Handler onLogOut;
        /// <summary>
        /// 退出系统事件
        /// </summary>
        public event Handler onExitSystem;
        /// <summary>
        /// 注销、超时、重新登录后关闭：回到登录窗口
        /// </summary>
        public event MethodInvoker CloseApp;
        /// <summary>
        /// 退出系统后关闭：结束程序
        /// </summary>
        public event MethodInvoker exitApp;

        private System.ComponentModel.IContainer components = null;

        //是否在处理请求
        internal int m_reqestNum = 0;
        //是否在处理会话
        internal int m_SessionNum = 0;

        /// <summary>
        /// 延时登录，驳回并在线留言等待时间
        /// </summary>
        private int[] loginTime = new int[3];

        /// <summary>
        /// Backing field for IsUserFaq. It starts true, and its value is passed to each
        /// Frm_SystemSetting that subMenu_Click creates.
        /// </summary>
        private bool _isUseFaq = true;
        /// <summary>
        /// Plain read/write wrapper over _isUseFaq with no checks. A settings window opened after a
        /// change gets the new value in its constructor. Windows that are already open keep what
        /// they were given.
        /// </summary>
        public bool IsUserFaq
        {
            get { return _isUseFaq; }
            set { _isUseFaq = value; }
        }
        /// <summary>
        /// 评分细项务弹出窗口
        /// </summary>
        internal Frm_Scrutiny m_fs = null;
        /// <summary>
        /// Holds the one open tag-code list window, or null when none is open. Case 52 of
        /// subMenu_Click creates the window when this is null and otherwise brings the stored
        /// window forward.
        /// </summary>
        internal Frm_TagCodeList m_tagCodeList = null;
        /// <summary>
        /// Holds the one open Frm_TagCode window. Case 53 handles it the same way: it creates the
        /// window when the field is null and activates it otherwise.
        /// </summary>
        internal Frm_TagCode m_ft = null;
        /// <summary>
        /// 是否真实退出系统
        /// </summary>
        internal bool m_isRealClose = false;

        /// <summary>
        /// 离开标记。未离开：false；离开：true
        /// </summary>
        private bool IsawayFlag = false;
        /// <summary>
        /// 发离开定时器,即没有鼠标和键盘行为，1分30秒定时达式离开状态
        /// </summary>
        private long waittime = -1;

        #region 离线下载文件列表
        /// <summary>
        /// 离线下载文件列表
        /// </summary>
        private Frm_DownloadFileList m_fdl = null;
        #endregion
        #region 使用超时设置
        /// <summary>
        /// 使用超时设置：外部联系允许
        /// </summary>
        public string cfgAllowDepartureTime = String.Empty;
        /// <summary>
        /// 座席设置 (广播超时)
        /// </summary>
        public int cfgDepartureTime = 0;
        #endregion
        #region 聚合通信
        private int currLeaveWordNum = 0;
        #endregion

        /// <summary>
        /// 是否更新状态
        /// </summary>
        public bool isUpdateStatus = true;
        /// <summary>
        /// 服务点列表窗口
        /// </summary>
        private Frm_ServicePointList fSPL = null;
        /// <summary>
        /// 短信绑定帐号窗口
        /// </summary>
        private frm_BindAccount frmSmsBindAcc = null;
        /// <summary>
        /// 菜单项与处理序号对照
        /// </summary>
        private static Dictionary<String, int> dicMenuClickFuns = null;


        /// <summary>
        /// Builds the form in stages, and each stage updates the login form's caption.
        /// InitializeComponent runs first so that the designer controls exist before the helpers
        /// receive this form. fl and notifyIcon are dereferenced at once, so neither may be null.
        /// </summary>
        public Frm_Main(Frm_Login fl, NotifyIcon notifyIcon)
        {
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
            // The login window stays up during loading, and its caption acts as the progress
            // display. Every later stage here and in Frm_Main_Load writes to it the same way.
            fl.SetCaption("正在加载主程序,请稍候");

            InitializeComponent();
            #region 2009/07/20 托盘登录图标响应
            // The tray icon comes from the caller. The form stores it and subscribes to its
            // mouse-move, mouse-up and double-click events, so tray interaction is handled by this
            // form from now on.
            m_NotifyIcon = notifyIcon;
            m_NotifyIcon.MouseMove += new MouseEventHandler(m_NotifyIcon_MouseMove);
            m_NotifyIcon.MouseUp += new MouseEventHandler(m_NotifyIcon_MouseUp);
            m_NotifyIcon.MouseDoubleClick += new MouseEventHandler(m_NotifyIcon_DoubleClick);
            #endregion

            //加载登录窗体
            m_Fl = fl;

            //需要在InitializeComponent（）方法之后加载以下方法
            fl.SetCaption("初始化组件控制器");
            // The component helper is created first and receives this form. Later steps reach into
            // its message control, call manager and IM plug-ins, so it must exist before them.
            m_ComOperation = new MineTia.Operation.ComOperation(this);
            // Its display event drives m_ComOperation_onComDisplay, which shows or hides the side
            // navigation bar and its splitter.
            m_ComOperation.onComDisplay += new MineTia.Operation.ComOperation.DisplayHandler(m_ComOperation_onComDisplay);

            // The public helper is created right after the component helper. The next step uses it
            // to reset the data store, and later steps use it for sound, options and skins.
            m_PublicOperation = new MineTia.Operation.PublicOperation(this);

            fl.SetCaption("初始化数据管理器");
            // Resets the local data store before the presence, roster and connection managers are
            // built on top of it.
            m_PublicOperation.RestInitDB();

            //出席管理器初始化
            fl.SetCaption("初始化出席管理器");
            // Creates the presence manager on its own, without a reference to this form.
            m_PresenceManager = new Faq800PresenceManager();

            //好友管理器初始化
            fl.SetCaption("初始化好友管理器");
            // The roster helper receives this form and is built before the message control sets up
            // its account on the next line.
            m_RosterOperation = new MineTia.Operation.RosterOperation(this);

            // Account setup on the message control happens after the roster helper exists and
            // before the connection helper is created.
            m_ComOperation.ComMessageMain.UserControl_MsgMain.InitAccount();

            //连接管理器初始化
            fl.SetCaption("初始化连接管理器");
            // Connection helper. Frm_Main_Load later calls its GetMyID, and the group-room cases
            // in subMenu_Click read its lstAdminList.
            m_AgsOperation = new MineTia.Operation.AgsOperation(this);

            //为声音对象赋值
            fl.SetCaption("初始化声音");
            // Loads the sounds through the public helper, once the data store and managers exist.
            m_PublicOperation.InitSound();

            // Caption for the system-settings stage. InitOtherItem below loads the remaining
            // options.
            fl.SetCaption("初始化系统设置");
            //初始化其他选项
            m_PublicOperation.InitOtherItem();

            #region 注册Voip
            // Registers the call manager on the component helper during construction, before the
            // form is shown.
            m_ComOperation.InitCallNormalManage();
            #endregion

            #region 字体
            // Fonts are set up once, through the shared Util class.
            Util.InitFont();
            #endregion


            #region 快捷键注册

            fl.SetCaption("注册快捷键");
            // Hotkeys are registered during construction, so they exist before the form loads.
            RegHotKey();

            #endregion
            //由于程序无法获得焦点，又得前置显示
            m_Fl.TopMost = true;

            fl.SetCaption("注册皮肤组件");
            // Skin setup is the last construction step. Load then reports applying it, under the
            // skin caption.
            m_PublicOperation.InitSkin();
        }
        #endregion
        /// <summary>
        /// 获取最后离开的时间
        /// </summary>
        /// <returns>相差的时间</returns>
        private static long GetLastInputTime()
        {
            // Fills LASTINPUTINFO and sets cbSize to the struct's marshalled size, which the Win32
            // GetLastInputInfo call requires. Both counts are milliseconds of uptime. With
            // TickCount 500000 and a last-input dwTime of 410000, the result is 90000, which
            // equals the 1 min 30 s span described at waittime.
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            // When the Win32 call fails, the method returns 0. A caller cannot tell this from
            // input that happened just now.
            if (!GetLastInputInfo(ref vLastInputInfo)) return 0;
            // dwTime is cast to long before the subtraction, so the difference is computed in 64
            // bits.
            return Environment.TickCount - (long)vLastInputInfo.dwTime;
        }


        #region 事件
        /// <summary>
        /// Handler for the component helper's display event. The Centre display type hides the info
        /// navigation bar and its splitter, and every other type makes both visible again.
        /// </summary>
        internal void m_ComOperation_onComDisplay(MineTia.Operation.ComDisplayType displayType)
        {
            navBarControlInfos.Visible = !(displayType == MineTia.Operation.ComDisplayType.Centre);
            splitterControlB.Visible = !(displayType == MineTia.Operation.ComDisplayType.Centre);
        }

        /// <summary>
        /// Second loading stage, run when the form loads, and it still reports progress on the
        /// login form. It sets up the menu, toolbar and status, shows the default panels, and then
        /// checks the identity before starting the plug-ins.
        /// </summary>
        private void Frm_Main_Load(object sender, EventArgs e)
        {
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
            //设置菜单区域宽度和账户区域宽度
            SetNavWidth();
            //创建菜单
            m_Fl.SetCaption("正在实例化菜单");
            // Shows only the menu items whose Tag contains "instant" and hides the others.
            // CreateMenu and SetMenu apply this filter recursively.
            CreateMenu("instant");

            //设置默认显示窗体
            m_Fl.SetCaption("设置默认显示窗体");
            // Records the instant view as current. Case 4 of subMenu_Click checks this value, so
            // linkman import does nothing until the linkman type is current.
            m_cullMenuType = menuType.Instant;

            m_Fl.SetCaption("正在设置工具栏");
            // The toolbar is set for the same instant view that the menu was filtered for.
            m_PublicOperation.SetTool(menuType.Instant);

            //自动登录
            isUpdateStatus = false;
            // isUpdateStatus is false only while the status editor, the status caption and the
            // tray icon are filled from the stored status, and it is set back to true on the next
            // lines.
            barEditItemState.EditValue = Util.GetState(Util.CruuStatus);
            // The caption uses the same text as the editor, both from
            // Util.GetState(Util.CruuStatus).
            barStaticItemState.Caption = "状态：" + Util.GetState(Util.CruuStatus);
            // The tray icon gets the status text and the status value. The final false is passed
            // through to SetNotifyIcon.
            m_PublicOperation.SetNotifyIcon(Util.GetState(Util.CruuStatus), Util.CruuStatus, false);
            isUpdateStatus = true;

            #region 导入即时聊天图标
            //显示即时聊天窗口
            m_Fl.SetCaption("显示即时聊天窗口");
            // Shows the instant chat panel first and the history/info panel second, both through
            // the component helper.
            m_ComOperation.ShowCom(MineTia.Operation.ComType.DisplayInstant);

            //显示信息窗体
            m_Fl.SetCaption("显示信息窗口");
            m_ComOperation.ShowCom(MineTia.Operation.ComType.HistoryRecordInfo);

            #endregion

            m_Fl.SetCaption("加载并应用皮肤");
            // Overwrites the status caption with the text for ShowType -1, parsed from the string
            // "-1". Enum.Parse accepts a numeric string even if no named member has that value.
            barStaticItemState.Caption = "状态：" + Util.GetState((ShowType)Enum.Parse(typeof(ShowType), "-1"));

            m_Fl.SetCaption("正在获取身份,验证帐号......");
            // Asks the connection helper for this account's identity. false means the interface
            // call failed.
            bool acc = m_AgsOperation.GetMyID();
            //接口调用失败退出
            if (acc==false)
            {
                // On failure the application is asked to exit.
                Application.Exit();
            }

            // The other IM networks: the gateways' contact lists, the bound QQ numbers and Skype.
            m_Fl.SetCaption("正在加载即时通讯插件");
            // The three plug-ins start in this order, only after the identity step.
            m_ComOperation.ComIM.IM.InitIm();
            m_ComOperation.ComQQ.InItQQ();
            m_ComOperation.ComSkype.InitSkype();

            // Writes a login line to the log with the current time and the current connection's
            // user name.
            Util.WriterLog("登录，请求获取身份， " + DateTime.Now.ToString() + " ，座席：" + IxdaVia.AgsConnection.CurrentAgsConnection.UserName+" ");
            string userNameTmp = IxdaVia.AgsConnection.CurrentAgsConnection.UserName;
            {
                // Records the signed-in user name with a new AccountHandler. The extra braces only
                // limit the scope of ah.
                AccountHandler ah = new AccountHandler();
                ah.AddAccount(userNameTmp);
            }
        }
        #region
        /// <summary>
        /// 创建菜单
        /// </summary>
        /// <param name="operationClass">操作类别</param>
        private void CreateMenu(string operationClass)
        {
            // Walks the main menu bar's top-level links and passes each one to SetMenu.
            // operationClass is matched as a substring of each item's Tag, so "instant" also
            // matches a tag such as "instant,mail".
            for (int i = 0; i < barMainMenu.LinksPersistInfo.Count; i++)
            {
                LinkPersistInfo info = barMainMenu.LinksPersistInfo[i];
                SetMenu(info, operationClass);
            }
        }
        #region SetMenu
        /// <summary>
        /// 设置菜单
        /// </summary>
        /// <param name="info">菜单对象</param>
        /// <param name="operationClass">操作类别</param>
        internal void SetMenu(LinkPersistInfo info, string operationClass)
        {
            // Submenus are detected by comparing the full type name string, so an item of a type
            // derived from BarSubItem takes the leaf branch. A submenu's Tag must not be null,
            // because ToString is called on it directly.
            if (info.Item.GetType().ToString().Equals("DevExpress.XtraBars.BarSubItem"))
            {
                BarSubItem barSubItem_Tmp = (BarSubItem)info.Item;
                string tag_Tmp = barSubItem_Tmp.Tag.ToString();
                // A submenu that does not match is hidden and the method returns at once. Its
                // children keep their current visibility, and only the children of visible
                // submenus are filtered.
                if (tag_Tmp.Contains(operationClass)) barSubItem_Tmp.Visibility = BarItemVisibility.Always;
                else
                {
                    barSubItem_Tmp.Visibility = BarItemVisibility.Never;
                    return;
                }
                // The recursion goes through each level of nested submenus, with the same
                // operationClass at every level.
                for (int i = 0; i < barSubItem_Tmp.LinksPersistInfo.Count; i++)
                {
                    LinkPersistInfo infoSub = barSubItem_Tmp.LinksPersistInfo[i];
                    SetMenu(infoSub, operationClass);
                }
            }
            else
            {
                // Leaf items with a null Tag are skipped and keep whatever visibility they had.
                if (info.Item.Tag != null)
                {
                    string tag_Tmp = info.Item.Tag.ToString();
                    if (tag_Tmp.Contains(operationClass)) info.Item.Visibility = BarItemVisibility.Always;
                    else
                    {
                        info.Item.Visibility = BarItemVisibility.Never;
                    }
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// 绑定子菜单
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">单击事件参数 </param>
        private void subMenu_Click(object sender, ItemClickEventArgs e)
        {
            // Shared handler for the submenu items. The clicked item's Name selects the action,
            // and a null name or a name missing from the table does nothing.
            string barItemName = e.Item.Name;

            // The table is static and built on the first click rather than at construction. Every
            // later click and every Frm_Main instance then reuses the same table.
            if (dicMenuClickFuns == null)
            {
                // Holds 72 entries, indexes 0 to 71 in insertion order, and the initial capacity
                // equals that count. Dictionary.Add throws on a repeated key, so each item name
                // may appear only once.
                dicMenuClickFuns = new Dictionary<String, int>(72);
                dicMenuClickFuns.Add("b100021", 0);
                dicMenuClickFuns.Add("b30015", 1);
                dicMenuClickFuns.Add("b100022", 2);
                dicMenuClickFuns.Add("b30010", 3);
                dicMenuClickFuns.Add("b10003", 4);
                dicMenuClickFuns.Add("b10004", 5);
                dicMenuClickFuns.Add("b10005", 6);
                dicMenuClickFuns.Add("b20001", 7);
                dicMenuClickFuns.Add("b20002", 8);
                dicMenuClickFuns.Add("b20003", 9);
                dicMenuClickFuns.Add("b20004", 10);
                dicMenuClickFuns.Add("b20005", 11);

                dicMenuClickFuns.Add("b20006", 12);
                dicMenuClickFuns.Add("b20007", 13);
                dicMenuClickFuns.Add("b30001", 14);
                dicMenuClickFuns.Add("b30002", 15);
                dicMenuClickFuns.Add("b30003", 16);

                dicMenuClickFuns.Add("b30004", 17);
                dicMenuClickFuns.Add("b30005", 18);
                dicMenuClickFuns.Add("b30006", 19);
                dicMenuClickFuns.Add("b30007", 20);
                dicMenuClickFuns.Add("b30008", 21);

                dicMenuClickFuns.Add("b30009", 22);
                dicMenuClickFuns.Add("b300111", 23);
                dicMenuClickFuns.Add("b300112", 24);
                dicMenuClickFuns.Add("b30012", 25);
                dicMenuClickFuns.Add("b30013", 26);

                dicMenuClickFuns.Add("b30014", 27);
                dicMenuClickFuns.Add("b30016", 28);
                dicMenuClickFuns.Add("b300171", 29);
                dicMenuClickFuns.Add("b300172", 30);
                dicMenuClickFuns.Add("b30018", 31);

                dicMenuClickFuns.Add("b30020", 32);
                dicMenuClickFuns.Add("b30021", 33);
                dicMenuClickFuns.Add("b30022", 34);
                dicMenuClickFuns.Add("b30024", 35);
                dicMenuClickFuns.Add("b30025", 36);

                dicMenuClickFuns.Add("b30026", 37);
                dicMenuClickFuns.Add("b30028", 38);
                dicMenuClickFuns.Add("b400011", 39);
                dicMenuClickFuns.Add("b400012", 40);
                dicMenuClickFuns.Add("b400021", 41);

                dicMenuClickFuns.Add("b400022", 42);
                dicMenuClickFuns.Add("b400023", 43);
                dicMenuClickFuns.Add("b400024", 44);
                dicMenuClickFuns.Add("b400025", 45);
                dicMenuClickFuns.Add("b400026", 46);

                dicMenuClickFuns.Add("b400027", 47);
                dicMenuClickFuns.Add("b40003", 48);
                dicMenuClickFuns.Add("b40004", 49);

                dicMenuClickFuns.Add("b50001", 50);
                dicMenuClickFuns.Add("b50002", 51);
                dicMenuClickFuns.Add("b500031", 52);
                dicMenuClickFuns.Add("b500032", 53);
                dicMenuClickFuns.Add("b50004", 54);


                dicMenuClickFuns.Add("b50005", 55);

                dicMenuClickFuns.Add("b500061", 56);//绩效查看
                dicMenuClickFuns.Add("b500062", 57);//请求记录
                dicMenuClickFuns.Add("b500063", 58);//快捷用语及网络文件
                dicMenuClickFuns.Add("b500064", 59);//负责人日报表
                dicMenuClickFuns.Add("b50010", 60);
                dicMenuClickFuns.Add("b50011", 61);
                dicMenuClickFuns.Add("b500121", 62);
                dicMenuClickFuns.Add("b500122", 63);
                dicMenuClickFuns.Add("b500123", 64);
                dicMenuClickFuns.Add("b500124", 65);
                dicMenuClickFuns.Add("b60001", 66);

                dicMenuClickFuns.Add("b60002", 67);
                dicMenuClickFuns.Add("b60003", 68);
                dicMenuClickFuns.Add("b60004", 69);

                dicMenuClickFuns.Add("b60006", 70);
                // The help button is the last entry, index 71.
                dicMenuClickFuns.Add("barButtonItemHelp", 71);

            }
            int funcIndex;
            // A missing key leaves funcIndex unused, and the switch is skipped.
            if (barItemName != null && dicMenuClickFuns.TryGetValue(barItemName, out funcIndex))
            {
                // Each case number must equal the index given to its item above. Adding a menu
                // item means adding a table entry and a matching case.
                switch (funcIndex)
                {
                    #region 联系人
                    // Indexes 0 and 1 both open the add-linkman dialog of the linkman helper.
                    case 0:
                        #region 邮件联系人
                        m_ComOperation.ComLinkmen.Linkmen.AddLinkman();
                        #endregion
                        break;
                    case 1:
                        #region 手机联系人
                        m_ComOperation.ComLinkmen.Linkmen.AddLinkman();
                        #endregion
                        break;
                    #endregion
                    #region 邮件
                    // Indexes 2 and 3 both open the write-mail window of the mail helper.
                    case 2:
                        #region 写邮件
                        m_ComOperation.ComEmails.Emails.WriteEmails();
                        #endregion
                        break;
                    case 3:
                        #region 草稿
                        m_ComOperation.ComEmails.Emails.WriteEmails();
                        #endregion
                        break;
                    #endregion
                    #region 系统
                    case 4:
                        #region 导入联系人
                        // Import/export runs only while the linkman menu type is current. In any
                        // other view this item does nothing.
                        if (m_cullMenuType == menuType.LinkMen) m_ComOperation.ComLinkmen.Linkmen.ImportExport();
                        #endregion
                        break;
                    case 5:
                        #region 注销登录
                        // Logout and exit reuse the popup handlers and pass null for both the
                        // sender and the arguments.
                        popuLogon_ItemClick(null, null);
                        #endregion
                        break;
                    case 6:
                        popuExit_ItemClick(null, null);
                        break;
                    #endregion
                    #region 显示相关控件
                    case 7:
                        #region 即时
                        // Cases 7–10, 12 and 13 only expand a navigation group. Case 11 starts the
                        // knowledge search instead.
                        navBarGroupInstant.Expanded = true;
                        #endregion
                        break;
                    case 8:
                        #region 便签 
                        navBarGroupNote.Expanded = true;
                        #endregion
                        break;
                    case 9:
                        #region 邮箱
                        navBarGroupMail.Expanded = true;
                        #endregion
                        break;
                    case 10:
                        #region 联系人
                        navBarGroupLinkMan.Expanded = true;
                        #endregion
                        break;
                    case 11:
                        #region 知识搜索
                        m_PublicOperation.StartManagerKBS();
                        #endregion
                        break;
                    case 12:
                        #region 任务
                        navBarGroupTask.Expanded = true;
                        #endregion
                        break;
                    case 13:
                        #region 短信
                        navBarGroupMessage.Expanded = true;
                        #endregion
                        break;
                    #endregion
                    #region 即时
                    case 14:
                        #region 回复
                        // Cases 14–19 forward to the instant-display control that the component
                        // helper holds.
                        m_ComOperation.ComDisplayInstant.UcDisPlayInstant.Lbl_Response();
                        #endregion
                        break;
                    case 15:
                        #region 关闭
                        m_ComOperation.ComDisplayInstant.UcDisPlayInstant.Main_Menu_Close();
                        #endregion
                        break;
                    case 16:
                        #region 转发
                        m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ForwordUser();
                        #endregion
                        break;
                    case 17:
                        #region 查看历史
                        m_ComOperation.ComDisplayInstant.UcDisPlayInstant.HistorySee();
                        #endregion
                        break;
                    case 18:
                        #region 文件传输
                        m_ComOperation.ComDisplayInstant.UcDisPlayInstant.FileTransfer();
                        #endregion
                        break;
                    case 19:
                        #region 音视频                        
                        m_ComOperation.ComDisplayInstant.UcDisPlayInstant.AudioDV();
                        #endregion
                        break;
                    case 20:
                        //客服不能拉用户
                        break;
                    case 21:
                        break;
                    case 22:
                        break;
                    #endregion
                    #region 邮件
                    case 23:
                        break;
                    case 24:
                        #region 收取
                        // Fetches new mail through the mail helper.
                        m_ComOperation.ComEmails.Emails.InceptEmails();
                        #endregion
                        break;
                    case 25:
                        break;
                    case 26:
                        #region 转发
                        // Forward and reply act on the EmailId that the mail helper holds at the
                        // moment of the click.
                        m_ComOperation.ComEmails.Emails.TransmitEmail(m_ComOperation.ComEmails.Emails.EmailId);
                        #endregion
                        break;
                    case 27:
                        #region 回复
                        m_ComOperation.ComEmails.Emails.RevertEmail(m_ComOperation.ComEmails.Emails.EmailId);
                        #endregion
                        break;
                    #endregion
                    case 28:
                        #region 保存消息
                        // Passes a new object as the sender and null as the arguments to the save
                        // handler.
                        barButtonItem2_ItemClick(new object(), null);
                        #endregion
                        break;
                    #region 联系人
                    case 29:
                        #region 发送邮件
                        // Cases 29 and 30 hand the selected linkmen to the public helper, for mail
                        // and for instant messages.
                        m_PublicOperation.LinkMenSendMail();
                        #endregion
                        break;
                    case 30:
                        #region 发送即时显示
                        m_PublicOperation.LinkMenInstant();
                        #endregion
                        break;
                    case 31:
                        #region  查看信息
                        // Shows the details of the linkman id that the linkman helper currently
                        // holds.
                        m_ComOperation.ComLinkmen.Linkmen.ViewLinkmanInfo(m_ComOperation.ComLinkmen.Linkmen.LinkmanId);
                        #endregion
                        break;

                    #endregion
                    #region 任务
                    case 32:
                        #region 添加任务
                        // Cases 32–34 add, change and delete tasks through the task-list helper.
                        m_ComOperation.ComTaskList.TaskList.AddTask();
                        #endregion
                        break;
                    case 33:
                        #region 修改任务
                        m_ComOperation.ComTaskList.TaskList.UpdateTask();
                        #endregion
                        break;
                    case 34:
                        #region 删除任务
                        m_ComOperation.ComTaskList.TaskList.DeleteTask();
                        #endregion
                        break;
                    #endregion
                    #region 短信
                    case 35:
                        #region 定时短信
                        // The SMS items call their own click handlers with the original sender and
                        // click arguments.
                        barTimeMsg_ItemClick(sender, e);
                        #endregion
                        break;
                    case 36:
                        #region 常用语
                        barOftenMsg_ItemClick(sender, e);
                        #endregion
                        break;
                    case 37:
                        #region 已发送
                        barSendedMsg_ItemClick(sender, e);
                        #endregion
                        break;

                    #endregion
                    case 38:
                        #region 离线下载文件
                        // The offline file list exists once. It is created with this connection's
                        // JID when m_fdl is null and activated otherwise. The field returns to
                        // null only if m_fdl_onCloseWindow clears it, and until then later clicks
                        // activate the stored window.
                        if (m_fdl == null)
                        {
                            // The current connection's JID is converted to text for the window's
                            // constructor.
                            string siteJID = AgsConnection.CurrentAgsConnection.MyJid.ToString();

                            m_fdl = new Frm_DownloadFileList(siteJID);
                            m_fdl.onCloseWindow += new EventHandler(m_fdl_onCloseWindow);
                            m_fdl.Show();
                        }
                        else
                        {
                            m_fdl.Activate();
                        }
                        #endregion
                        break;
                    #region 系统
                    #region 设置
                    case 39:
                        #region 个人设置
                        // Opens personal settings modally on page 0 for the current user, cast
                        // with as to Model.Agent, so a non-Agent user gives null. Case 40 opens
                        // page 1, the password page.
                        Frm_PrivateSetting fps = new Frm_PrivateSetting((Util.MyUser as Model.Agent), 0);
                        // Only the personal-settings variant subscribes to user-info changes.
                        fps.onModifUserInfo += new Frm_PrivateSetting.ModifUserInfoHandler(fps_onModifUserInfo);
                        fps.ShowDialog();
                        #endregion
                        break;
                    case 40:
                        #region 设置密码
                        Frm_PrivateSetting fps1 = new Frm_PrivateSetting((Util.MyUser as Model.Agent), 1);
                        fps1.ShowDialog();
                        #endregion
                        break;
                    #endregion
                    #region 首选项
                    case 41:
                        #region 常规
                        // Cases 41–44, 46 and 47 each build a new modal Frm_SystemSetting with the
                        // current IsUserFaq, owned by this form and wired to SetDepartureTime.
                        // They differ only in the page shown, and case 46 also wires OnKc.
                        Frm_SystemSetting fKBS = new Frm_SystemSetting(IsUserFaq);
                        fKBS.Owner = this;
                        fKBS.OnChangeDepartureTime += new Frm_SystemSetting.DepartureTimeHandler(SetDepartureTime);
                        fKBS.SetDisplayPaeg(Frm_SystemSetting.ItemType.Generality);
                        fKBS.ShowDialog();
                        #endregion
                        break;
                    case 42:
                        #region 即时访问
                        Frm_SystemSetting fs = new Frm_SystemSetting(IsUserFaq);
                        fs.Owner = this;
                        fs.OnChangeDepartureTime += new Frm_SystemSetting.DepartureTimeHandler(SetDepartureTime);
                        fs.SetDisplayPaeg(Frm_SystemSetting.ItemType.RealTimeWeb);
                        fs.ShowDialog();
                        #endregion
                        break;
                    case 43:
                        #region 即时聊天
                        Frm_SystemSetting fss = new Frm_SystemSetting(IsUserFaq);
                        fss.Owner = this;
                        fss.OnChangeDepartureTime += new Frm_SystemSetting.DepartureTimeHandler(SetDepartureTime);
                        fss.SetDisplayPaeg(Frm_SystemSetting.ItemType.RealTimeChat);
                        fss.ShowDialog();
                        #endregion
                        break;
                    case 44:
                        #region 闪客
                        Frm_SystemSetting fasd = new Frm_SystemSetting(IsUserFaq);
                        fasd.Owner = this;
                        fasd.OnChangeDepartureTime += new Frm_SystemSetting.DepartureTimeHandler(SetDepartureTime);
                        fasd.SetDisplayPaeg(Frm_SystemSetting.ItemType.ShanCommunication);
                        fasd.ShowDialog();
                        #endregion
                        break;
                    case 45:
                        #region 电子邮件
                        // Case 45 opens the mail account setup of the mail helper instead of a
                        // settings page.
                        m_ComOperation.ComEmails.Emails.SetEmailAccount();
                        #endregion
                        break;
                    case 46:
                        #region 知识搜索
                        Frm_SystemSetting fs1 = new Frm_SystemSetting(IsUserFaq);
                        // Only the knowledge-search page subscribes to OnKc. That event reopens
                        // the knowledge panel through fKBS_OnKc.
                        fs1.OnKc += new Frm_SystemSetting.Kc(fKBS_OnKc);
                        fs1.OnChangeDepartureTime += new Frm_SystemSetting.DepartureTimeHandler(SetDepartureTime);
                        fs1.Owner = this;
                        fs1.SetDisplayPaeg(Frm_SystemSetting.ItemType.KBS);
                        fs1.ShowDialog();
                        #endregion
                        break;
                    case 47:
                        #region 在线服务
                        Frm_SystemSetting fs2 = new Frm_SystemSetting(IsUserFaq);
                        fs2.Owner = this;
                        fs2.OnChangeDepartureTime += new Frm_SystemSetting.DepartureTimeHandler(SetDepartureTime);
                        fs2.SetDisplayPaeg(Frm_SystemSetting.ItemType.OLServer);
                        fs2.ShowDialog();
                        #endregion
                        break;
                    #endregion
                    case 48:
                        #region 快捷用语
                        // Cases 48 and 49 call the same data-control editor, once for phrases and
                        // once for network files.
                        m_ComOperation.ComXDataControl._xDataControl_onEditPhraseAndNetWorkEvent(Model.OftenType.Phrase);
                        #endregion
                        break;
                    case 49:
                        #region 网络文件
                        m_ComOperation.ComXDataControl._xDataControl_onEditPhraseAndNetWorkEvent(Model.OftenType.NetWorkFile);
                        #endregion
                        break;
                    #endregion
                    #region 信息
                    case 50:
                        #region 负责人日志表
                        // Uses the first node of the instant tree, so the tree needs at least one
                        // node or the indexing throws.
                        m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowLeaderReport(treeViewInstant.Nodes[0]);
                        #endregion
                        break;
                    case 51:
                        #region 服务评分
                        if (m_fs == null)
                        {
                            // The scoring window exists once. It is built from the first tree node
                            // and the tree image list, and its close goes to m_fs_onCloseWindow.
                            m_fs = new Frm_Scrutiny(treeViewInstant.Nodes[0], imageListTree);
                            m_fs.onCloseWindow += new EventHandler(m_fs_onCloseWindow);
                            m_fs.Show();
                        }
                        else
                        {
                            m_fs.Activate();
                        }
                        #endregion
                        break;
                    case 52:
                        #region 标记代码
                        if (m_tagCodeList == null)
                        {
                            m_tagCodeList = new Frm_TagCodeList();
                            // The company's skills, as the service-point editor has them.
                            DataHandler.ServerWeb.ModSkill[] skills = DataHandler.DataAssembly.ServersHandler.GetAllSkill() ?? new DataHandler.ServerWeb.ModSkill[0];
                            // A null result from GetAllSkill becomes an empty array, so
                            // InitialSkill gets an empty list, not null. Each skill's numeric id
                            // becomes a string: SkillID 12 turns into SkillId "12", and Skill
                            // becomes SkillName.
                            m_tagCodeList.InitialSkill(new List<DataHandler.ServerWeb.ModSkill>(skills).ConvertAll(s => new Model.Skill { SkillId = s.SkillID.ToString(), SkillName = s.Skill }));
                            m_tagCodeList.onCloserEvent += new EventHandler(m_tagCodeList_onCloserEvent);
                            m_tagCodeList.Show();
                        }
                        else
                        {
                            m_tagCodeList.Activate();
                        }
                        #endregion
                        break;
                    case 53:
                        #region FAQ调用代码
                        if (m_ft == null)
                        {
                            // The FAQ code window exists once, like the tag list. Its close goes
                            // to m_ft_onCloserEvent.
                            m_ft = new Frm_TagCode();
                            m_ft.onCloserEvent += new EventHandler(m_ft_onCloserEvent);
                            m_ft.Show();
                        }
                        else
                        {
                            m_ft.Activate();

                        }
                        #endregion
                        break;
                    case 54:
                        #region 高级查询

                        // GetInstance(true) supplies the advanced query window, which is shown
                        // non-modally.
                        frm_AdvancedQuery aq = frm_AdvancedQuery.GetInstance(true);
                        aq.Show();
                        #endregion
                        break;
                    case 55:
                        #region 下载文件记录
                        // A new download-record window is created and shown on every click.
                        Frm_DownloadFileNote f = new Frm_DownloadFileNote();
                        f.Show();
                        #endregion
                        break;
                    case 56:
                        #region 绩效查看

                        // Both record items get their window from Frm_RequestRecord.GetFrm. Case
                        // 56 uses the parameterless overload, and case 57 passes an empty string
                        // and 0.
                        Frm_RequestRecord fs3 = Frm_RequestRecord.GetFrm();
                        fs3.Show();
                        #endregion
                        break;
                    case 57:
                        #region 请求记录

                        Frm_RequestRecord fs4 = Frm_RequestRecord.GetFrm("", 0);
                        fs4.Show();
                        #endregion
                        break;
                    case 58:
                        #region 快捷用语及网络文件
                        // Index 58 only expands the note group, the same as index 8.
                        navBarGroupNote.Expanded = true;
                        #endregion
                        break;
                    case 59:
                        #region 负责人日报表
                        // Passes the current agent's CompanyID to the report factory as a string.
                        // MyUser must be a Model.Agent, or reading CompanyID throws.
                        int LevelType = (Util.MyUser as Model.Agent).CompanyID;
                        AgentReports.AgentReports.GetForm(LevelType.ToString());
                        #endregion
                        break;
                    case 60:
                        #region 公告管理
                        
                        // The bulletin window is stored on the history helper, not on this form.
                        // Closing it calls that helper's CloseBulletinManage, and a successful
                        // publish rebinds the bulletin list.
                        if (m_ComOperation.ComHistoryRecordInfo.m_Frm_Bulletin == null)
                        {
                            m_ComOperation.ComHistoryRecordInfo.m_Frm_Bulletin = new Frm_Bulletin();
                            m_ComOperation.ComHistoryRecordInfo.m_Frm_Bulletin.
                                onCloseWindow
                                +=
                                 new EventHandler(
                                    m_ComOperation.ComHistoryRecordInfo.CloseBulletinManage);

                            //发布公告成功，刷新公告。
                            m_ComOperation.ComHistoryRecordInfo.m_Frm_Bulletin.onPubBulletin +=
                                new Frm_Bulletin.PubBulletin(
                                    m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.BindBulletin);

                            m_ComOperation.ComHistoryRecordInfo.m_Frm_Bulletin.StartPosition = FormStartPosition.CenterParent;
                            m_ComOperation.ComHistoryRecordInfo.
                                m_Frm_Bulletin.Show();
                        }
                        else
                        {
                            m_ComOperation.ComHistoryRecordInfo.
                                m_Frm_Bulletin.Activate();
                        }

                        #endregion
                        break;
                    //增加匿名访问用户列表【聊天室】
                    case 61:
                        #region 匿名访客
                        //匿名访客
                        JALLEVIO.Chat.Frm_WebUserList frmWebUser = JALLEVIO.Chat.Frm_WebUserList.GetFrm();

                        // The anonymous visitor list comes from GetFrm and is centred on the
                        // screen before it is shown.
                        frmWebUser.StartPosition = FormStartPosition.CenterScreen;
                        frmWebUser.Show();
                        #endregion
                        break;
                    case 62:
                        #region 服务点
                        // The service point list exists once and is centred on the screen. Its
                        // close goes to fSPL_onCloseWindow.
                        if (fSPL == null)
                        {
                            fSPL = new Frm_ServicePointList();

                            fSPL.StartPosition = FormStartPosition.CenterScreen;
                            fSPL.onCloseWindow += new EventHandler(fSPL_onCloseWindow);
                            fSPL.Show();
                        }
                        else
                        {
                            fSPL.Activate();
                        }
                        #endregion
                        break;
                    case 63:
                        #region 数字名片
                        // The invite list is opened through its own static method, which decides
                        // whether to create or reuse a window.
                        Frm_SiteInviteList.OpenFrmSiteInviteList();

                        #endregion
                        break;
                    #region 服务监管组聊
                    case 64:
                        #region 组聊 - 会话监管的服务监管组聊
                        // Both group-room windows are stored on the group-room helper and receive
                        // the connection helper's admin list. Each has its own close handler, and
                        // both send their login event to frmSNSSList_onLoginGroupRoom.
                        if (m_ComOperation.ComSiteIMGroupRoom.frmSNSSList == null)
                        {
                            m_ComOperation.ComSiteIMGroupRoom.frmSNSSList = new Frm_SNSSList(m_AgsOperation.lstAdminList);

                            m_ComOperation.ComSiteIMGroupRoom.frmSNSSList.StartPosition = FormStartPosition.CenterScreen;
                            //登录处理事件
                            m_ComOperation.ComSiteIMGroupRoom.frmSNSSList.onCloseWindow
                                +=
                                new EventHandler(m_ComOperation.ComSiteIMGroupRoom.frmSNSSList_onCloseWindow);

                            m_ComOperation.ComSiteIMGroupRoom.frmSNSSList.onLoginGroupRoom
                               +=
                                new Frm_SNSSList.LoginGroupRoomHandler(m_ComOperation.ComSiteIMGroupRoom.frmSNSSList_onLoginGroupRoom);

                            m_ComOperation.ComSiteIMGroupRoom.frmSNSSList.Show();
                        }
                        else
                        {
                            m_ComOperation.ComSiteIMGroupRoom.frmSNSSList.Activate();
                        }
                        #endregion
                        break;
                    case 65:
                        #region 内部讨论 - 会话监管的内部讨论
                        if (m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf == null)
                        {
                            m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf = new Frm_ChatRoomsInf(m_AgsOperation.lstAdminList);

                            m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf.StartPosition = FormStartPosition.CenterScreen;
                            //登录处理事件
                            m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf.onCloseWindow
                                +=
                                new EventHandler(m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf_onCloseWindow);

                            m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf.onLoginGroupRoom
                               +=
                                new Frm_ChatRoomsInf.LoginGroupRoomHandler(m_ComOperation.ComSiteIMGroupRoom.frmSNSSList_onLoginGroupRoom);

                            m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf.Show();
                        }
                        else
                        {
                            m_ComOperation.ComSiteIMGroupRoom.frmChatRoomsInf.Activate();
                        }
                        #endregion
                        break;
                    #endregion
                    //不打开TM聊天室【聊天室】
                    case 66:
                        break;
                    case 67:                       
                        break;
                    case 68:
                        #region 关于UCCentre
                        // Cases 68 and 69 open the about and agreement windows modally.
                        Frm_About fAbout = new Frm_About();
                        fAbout.ShowDialog();
                        #endregion
                        break;
                    case 69:
                        #region 服务协议
                        Frm_Agreement fA = new Frm_Agreement();
                        fA.ShowDialog();
                        #endregion
                        break;
                    case 70:
                        #region UC帮助
                        string fUC="";
                        try
                        {
                            // Reads the UCDeskServiceURL key from EP.Data under the app path and
                            // passes it to the shell to open. Any failure, in reading or in
                            // launching, is logged to error.log with the URL read so far, which is
                            // empty if the read failed.
                            fUC = JALLEVIO.Login.XmlUpdate.GetXmlString(Util.AppPath + "EP.Data", "UCDeskServiceURL", null, false);
                            System.Diagnostics.Process.Start(fUC);
                        }
                        catch (Exception ex_UCDeskService)
                        {
                            Util.WriterLog("[" + DateTime.Now.ToString() + "]打开在线服务网址失败！网址：" + fUC
                                + "。错误信息：" + ex_UCDeskService.Message, "error.log");
                        }
                        #endregion
                        break;
                    case 71:
                        #region 帮助
                        // Index 71, the help button, does the same lookup, launch and logging as
                        // index 70.
                        string fHelp = string.Empty;
                        try
                        {
                            fHelp = JALLEVIO.Login.XmlUpdate.GetXmlString(Util.AppPath + "EP.Data", "UCDeskServiceURL", null, false);
                            System.Diagnostics.Process.Start(fHelp);
                        }
                        catch (Exception ex_UCDeskService)
                        {
                            Util.WriterLog("[" + DateTime.Now.ToString() + "]打开在线服务网址失败！网址：" + fHelp
                                + "。错误信息：" + ex_UCDeskService.Message, "error.log");
                        }



                        #endregion
                        break;
                }
            }
        }
        /// <summary>
        /// Adds or edits a link in the navBarGroupAPP group. It returns true only when the XML
        /// store and the navigation bar were both updated. With ism true it edits, and oldt names
        /// the entry to replace. With ism false, title and url form a new link.
        /// </summary>
        private bool fAPP_OnAddNav(string title, string url, string oldt, string oldu, bool ism)
        {
            if (ism)
            {
                #region 在navBarControlNavigate.Groups["navBarGroupAPP"]中修改链接
                // The XML store is updated first. If it reports failure, the bar is left
                // unchanged.
                if (!m_ComOperation.ComAPP.ModifyAPPToXML(title, oldt, url))
                {
                    return false;
                }
                else
                {
                    //当前选中的链接即为要修改的链接
                    if (navBarControlNavigate.Groups["navBarGroupAPP"].SelectedLink == null)
                        return false;
                    //指向原来的网址，则需要重名
                    navBarControlNavigate.Groups["navBarGroupAPP"].SelectedLink.Item.Caption = title;
                    // The selected link's caption becomes the new title and its Tag the new URL,
                    // the same layout that new links get below.
                    navBarControlNavigate.Groups["navBarGroupAPP"].SelectedLink.Item.Tag = url;
                    #region 修改弹出层中的导航数据
                    // The popup browser's navigation entry named oldt is then renamed to title and
                    // pointed at url.
                    m_ComOperation.ComAPP.WebBrowser.ModifyWebURL(oldt, title, url);
                    #endregion
                    return true;
                }
                #endregion
            }
            else
            {
                #region 在navBarControlNavigate.Groups["navBarGroupAPP"]中添加新链接
                if (!m_ComOperation.ComAPP.AddAPPToXML(title, url))
                {
                    return false;
                }
                else
                {
                    // The new bar item gets the title as its caption, the URL as its Tag and small
                    // image 15. It uses the group's link-click handler and is added to
                    // navBarGroupAPP.
                    NavBarItem navBarItem = navBarControlNavigate.Items.Add();
                    navBarItem.Caption = title;
                    navBarItem.Tag = url;
                    navBarItem.SmallImageIndex = 15;

                    navBarItem.LinkClicked += new NavBarLinkEventHandler(navBarGroupAPP_ItemLinkClicked);
                    navBarControlNavigate.Groups["navBarGroupAPP"].ItemLinks.Add(navBarItem);
                    return true;
                }
                #endregion
            }
        }
        /// <summary>
        /// Handler for the knowledge-search settings page's OnKc event. It reopens the knowledge
        /// search on the history helper, passing true.
        /// </summary>
        private void fKBS_OnKc()
        {
            m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.OpenKbs(true);
        }
       
        #endregion
        #endregion
    }
}
