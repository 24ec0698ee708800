/*
 * Runs the login window. The constructor checks that the system and proxy config files exist and
 * carry the expected versions, and stops the thread if they do not. Otherwise SetInit rewrites the
 * per-user personal config, and the form subscribes to the shared AgsConnection's login,
 * auth-error and network-error events. On load, ReadConfig fills the fields and controls from the
 * files and may start a login at once, or AutoLogin runs a countdown. A login first calls a web
 * check on a pool thread, then on the UI thread it saves both config files, ends a duplicate Agent
 * process and starts the XMPP login. A socket error moves to the next connectServerN and finally
 * to the master server; hasTryLogin blocks a second attempt until an outcome arrives.
 */
using agsXMPP.Xml.Dom;
using IxdaVia;
using IxdaVia.UI;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using ShowType = agsXMPP.protocol.client.ShowType;
namespace JALLEVIO.Login
{
    /// <summary>
    /// Login form tied to a tray icon handed in by its host. The host learns of success through
    /// onLoginOk and can call SetInit again to reuse the form after a logoff.
    /// </summary>
    public class Frm_Login : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each Version constant must equal the Version tag of its file exactly: ValidateConfig
        /// rejects system and proxy files that differ, and CheckLoginIsOK recreates a personal
        /// config whose version differs.
        /// </summary>
        private const string SystemConfigName = "SystemConfig.Data";
        private const string SystemConfigVersion = "1.0.0.21";
        private const string ProxyConfigName = "ProxyConfig.Data";
        private const string ProxyConfigVersion = "1.0.0.20";
        private const string PersonalmConfigName = "PersonalConfig.Data";
        private const string PersonalmConfigVersion = "1.0.0.22";
        //Define Delegate and Events
        public delegate void LoginOkHander();
        /// <summary>
        /// Raised only from _faqCon_OnLogin, after that handler has moved itself onto the UI
        /// thread.
        /// </summary>
        public event LoginOkHander onLoginOk;
        private System.Threading.Thread m_thread;
        /// <summary>
        /// Read from the MasterServer tag in ReadConfig. It is used as the JID domain and as the
        /// last connect target in ReConnectServer.
        /// </summary>
        private string _masterServerAddress;
        /// <summary>
        /// The four connect server fields are set by ReadConfig only when their tag is non-empty,
        /// so a blank tag keeps whatever value the field held before.
        /// </summary>
        private string _connectServer1;
        private string _connectServer2;
        private string _connectServer3;
        private string _connectServer4;
        private string _resource;
        /// <summary>
        /// Taken from the Priority tag of the personal config in ReadConfig. It stays 0 when that
        /// file is absent or its version differs, because ReadConfig returns before reading it.
        /// </summary>
        private int _priority;
        /// <summary>
        /// Set from the system config Port tag. Login overwrites it with 5223 when SSL is on, and
        /// the later retries in ReConnectServer keep that value.
        /// </summary>
        private int _port;
        /// <summary>
        /// Staff account and company account joined with '_'. It also names the user's folder under
        /// AppPath that holds the personal config, message.data and ReceiveFile.
        /// </summary>
        private string _userName;
        /// <summary>
        /// Static, so it outlives a single form instance. SetInit replaces it only with a non-null
        /// argument, and timAutoLogin_Tick copies it back into the password box before logging in.
        /// </summary>
        private static string _pwd;
        private static string SystemConfigPath;//系统配置文件路径（不包含文件名）
        /// <summary>
        /// Set once in SetInit from the user name known at that moment. WritePersonalConfig always
        /// saves to this path, even after btnLogin_Click has changed _userName.
        /// </summary>
        private string userXMLFilePath;
        private string SystemXMLFilePath;
        //Get Set Proprety
        public string MasterServerAddress
        {
            get { return _masterServerAddress; }
        }
        public string ConnectServer1
        {
            get { return _connectServer1; }
            set { _connectServer1 = value; }
        }
        public string ConnectServer2
        {
            get { return _connectServer2; }
            set { _connectServer2 = value; }
        }
        public string ConnectServer3
        {
            get { return _connectServer3; }
            set { _connectServer3 = value; }
        }
        public string ConnectServer4
        {
            get { return _connectServer4; }
            set { _connectServer4 = value; }
        }
        public string Resource
        {
            get { return _resource; }
        }
        public int Priority
        {
            get { return _priority; }
        }
        public int Port
        {
            get { return _port; }
        }
        public string UserName
        {
            get { return _userName; }
        }
        public static string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        /// <summary>
        /// Holds the personal settings between isElementPersonalConfig and WritePersonalConfig. The
        /// SortedList orders keys by their letter prefix, which fixes the order of written tags.
        /// The tag name is the key minus its first two characters, so "g_WindowControl" becomes the
        /// tag WindowControl.
        /// </summary>
        private System.Collections.SortedList ht_PersonalConfig = new System.Collections.SortedList();
        /// <summary>
        /// Seconds left before an automatic login. AutoLogin resets it to 15, or to 30 after a
        /// forced login, and each timAutoLogin tick lowers it by one.
        /// </summary>
        private int m_LoginCounter = 15;//自动登录倒数时间（秒）
        /// <summary>
        /// 通知栏图标
        /// </summary>
        private NotifyIcon m_NotifyIcon;
        /// <summary>
        /// 二次连接服序号
        /// </summary>
        private int thisconnectServer = 1;
        /// <summary>
        /// 二次连接服务器尝试标记
        /// </summary>
        private bool useCMConnect = true;
        /// <summary>
        /// hasLoginInfo true:已保存用户信息 false: 没有保存用户信息
        /// </summary>
        private bool hasLoginInfo;
        /// <summary>
        /// 防止二次登陆标志
        /// </summary>
        private bool hasTryLogin;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnExit;
        /// <summary>
        /// Its SaveInfo must return true before a login proceeds. ReadInfo fills it on load, and it
        /// is only visible when AdjustWindows expands the form.
        /// </summary>
        private UCAgencySet ucAgencySet;
        private PictureBox pictureBox1;
        /// <summary>
        /// Ticks every 200 ms while a login runs and alternates the tray icon.
        /// </summary>
        private Timer timerNotify;
        private ContextMenuStrip contextMenuNotify;
        private ToolStripMenuItem 退出系统ToolStripMenuItem;
        /// <summary>
        /// Ticks once a second during the AutoLogin countdown.
        /// </summary>
        private Timer timAutoLogin;
        internal ImageList imageListMenu;
        private GroupControl groupBox1;
        private PictureBox picLoading;
        private ImageComboBoxEdit icbxEditState;
        private SimpleButton btnOption;
        private LabelControl labelControl1;
        private Label lblLoginInfo;
        private CheckEdit cbxAutoExe;
        private LabelControl labelControl2;
        private SimpleButton btnLogin;
        private LabelControl labelControl3;
        private LinkLabel lnkLblRegCompany;
        private CheckEdit cbxAutoLogin;
        private TextEdit txtCJID;
        private TextEdit txtPassWord;
        private LabelControl labelControl4;
        private TextEdit txtUJID;
        /// <summary>
        /// Construct Method
        /// </summary>
        public Frm_Login(NotifyIcon notifyIcon, string passWrod)
        {
            // Must run first: SetInit and ReadConfig use the controls and the context menu it
            // creates.
            InitializeComponent();

            // Must be set before ValidateConfig, which is static and builds its paths from this
            // field.
            SystemConfigPath = Util.AppPath;
            if (!ValidateConfig())
            {
                // ExitThread ends this thread's message loop. The return skips the event
                // subscriptions and the skin setup.
                Application.ExitThread();
                return;
            }
            SetInit(notifyIcon, passWrod);
            // AgsConnection is a shared instance, and these events may fire on other threads. Each
            // handler therefore re-posts itself to the UI thread before touching controls.
            AgsConnection.CurrentAgsConnection.OnNetWorkError += new AgsConnection.SocketErrorHandler(_faqCon_OnSocketError);
            AgsConnection.CurrentAgsConnection.OnLoginOk += new AgsConnection.LoginOk(_faqCon_OnLogin);
            AgsConnection.CurrentAgsConnection.OnUserPassWordError += new AgsConnection.UserPassWordErrorHandler(_faqCon_OnAuthError);

            //注册换肤
            OfficeSkins.Register();
            // The skin packages are registered before SetSkinStyle so that the named skin can be
            // found.
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            UserLookAndFeel.Default.SetSkinStyle("Office 2007 Blue");
        }

        public void SetInit(NotifyIcon notif, string passWord)
        {
            // A null argument keeps the previous static password, so a caller that returns after a
            // logoff can pass null.
            _pwd = passWord != null ? passWord : _pwd;
            // Presence lists left over from a previous session are emptied before a new login.
            AgsConnection.CurrentAgsConnection.AgentPresence.Clear();
            AgsConnection.CurrentAgsConnection.IMPresence.Clear();
            _userName = ToolBox.GetAutoLoginUserName();
            // 255 is the collapsed height; AdjustWindows switches between 255 and 465.
            this.Height = 255;
            m_NotifyIcon = notif;
            m_NotifyIcon.ContextMenuStrip = contextMenuNotify;
            m_NotifyIcon.DoubleClick += new EventHandler(m_NotifyIcon_DoubleClick);
            // "F" is the starting state of the blink toggle read in timerNotify_Tick. Without a
            // Tag, ToString there would fail.
            m_NotifyIcon.Tag = "F";
            // For example, user "u1_c1" gives AppPath + "u1_c1\\PersonalConfig.Data".
            userXMLFilePath = Util.AppPath + _userName + "\\" + PersonalmConfigName;
            SystemXMLFilePath = SystemConfigPath + SystemConfigName;
            // Rewrites the personal config from its current values, then makes sure the system
            // config has an UpdateServer tag.
            isElementPersonalConfig();
            this.CheckSystemConfig();
            // Back from the main window (logoff), the window is ready for a login again.
            SetCon(true);
        }

        private void m_NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// 创建个人Config_XML文件
        /// </summary>
        private void CreatePersonaConfig()
        {
            // Writes a fresh personal config with default values and empty encrypted credentials,
            // and overwrites any existing file. The tag names match the keys that
            // isElementPersonalConfig reads back.
            string filePath = Util.AppPath + _userName + "\\" + PersonalmConfigName;
            Document doc = new Document();
            Element root = new Element();
            //个人配置信息设置
            root = new Element("PersonalConfig");
            //添加版本号信息
            root.AddChild(new Element("Version", PersonalmConfigVersion));
            // Credentials are stored in the DesEncrypt form, because ReadConfig and
            // isElementPersonalConfig always pass these tags through DesDecrypt.
            root.AddChild(new Element("JID", Util.DesEncrypt("")));
            root.AddChild(new Element("Password", Util.DesEncrypt("")));
            root.AddChild(new Element("Skin", "Office 2007 Blue"));
            root.AddChild(new Element("Priority", "10"));
            root.AddChild(new Element("State", "0"));
            root.AddChild(new Element("SaveFileDir", Util.AppPath + _userName + "\\ReceiveFile"));

            //热键配置信息
            Element hotKey = new Element("HotKey");
            root.AddChild(hotKey);
            hotKey.AddChild(new Element("WindowControl", "Alt+F1"));//恢复或隐藏主界面的热键
            hotKey.AddChild(new Element("ServiceKey", "Alt+N"));//接起第一个等待咨询请求的热键
            hotKey.AddChild(new Element("CutScreen", "Ctrl+Shift+A"));//截图

            root.AddChild(new Element("IsSavePassWord", "0"));
            root.AddChild(new Element("IsAutoLogin", "0"));
            root.AddChild(new Element("IsNetBreakAutoLink", "1"));
            root.AddChild(new Element("Enter", "0"));
            root.AddChild(new Element("OpenKB", "0"));
            root.AddChild(new Element("IsAutoLoginKBS", "0"));
            root.AddChild(new Element("KBSUserName", Util.DesEncrypt("")));
            root.AddChild(new Element("KBSPassWord", Util.DesEncrypt("")));
            root.AddChild(new Element("DepartureTime", "5"));
            root.AddChild(new Element("AllowDepartureTime", "TRUE"));
            root.AddChild(new Element("IsCallEnable", "FALSE"));
            root.AddChild(new Element("IsPopCallMessage", "TRUE"));
            root.AddChild(new Element("CommonConfigURL", ""));
            root.AddChild(new Element("AltitudeClassURL", ""));
            root.AddChild(new Element("IsSetToBusy", "TRUE"));
            root.AddChild(new Element("IsSetToNormal", "TRUE"));
            root.AddChild(new Element("LastPID", "0"));

            // The folder must exist before the message copy and the Save below.
            // Directory.CreateDirectory does nothing if the folder is already there.
            CreateDirectory(Util.AppPath + _userName);

            //如果message.data不存在，则创建
            if (System.IO.File.Exists(Util.AppPath + "message_dot.data") && !System.IO.File.Exists(Util.AppPath + _userName + "\\message.data"))
            {
                System.IO.File.Copy(Util.AppPath + "message_dot.data", Util.AppPath + _userName + "\\message.data");
            }
            // Clearing first leaves the document with exactly one root element.
            doc.ChildNodes.Clear();
            doc.ChildNodes.Add(root);
            doc.Save(Util.AppPath + _userName + "\\" + PersonalmConfigName);
        }

        /// <summary>
        /// 判断必要个人信息是否存在
        /// </summary>
        private void isElementPersonalConfig()
        {
            // Does nothing when the file is missing. Otherwise it reads every known tag into
            // ht_PersonalConfig, decrypting the four credential tags, and saves the file again.
            // Only keys added here survive the rewrite; the State tag that CreatePersonaConfig
            // writes is not among them, so it is not written back.
            if (System.IO.File.Exists(userXMLFilePath))
            {
                Document doc = new Document();
                doc.LoadFile(userXMLFilePath);
                Element root = new Element();
                root = doc.RootElement;
                // SortedList.Add throws on a duplicate key, so the list is emptied before it is
                // refilled on a second SetInit.
                if (ht_PersonalConfig.Count > 0)
                {
                    ht_PersonalConfig.Clear();
                }
                ht_PersonalConfig.Add("a_JID", Util.DesDecrypt(root.GetTag("JID")));
                ht_PersonalConfig.Add("b_Password", Util.DesDecrypt(root.GetTag("Password")));
                ht_PersonalConfig.Add("c_Skin", root.GetTag("Skin"));
                ht_PersonalConfig.Add("d_Priority", root.GetTag("Priority"));
                ht_PersonalConfig.Add("e_SaveFileDir", root.GetTag("SaveFileDir"));

                Element hotKey;
                hotKey = root.SelectSingleElement("HotKey");
                // Placeholder with a null value. In WritePersonalConfig it falls to the default
                // case and writes nothing, since the HotKey element is built separately.
                ht_PersonalConfig.Add("f_HotKey", null);
                ht_PersonalConfig.Add("g_WindowControl", hotKey.GetTag("WindowControl"));
                ht_PersonalConfig.Add("h_ServiceKey", hotKey.GetTag("ServiceKey"));
                ht_PersonalConfig.Add("i_CutScreen", hotKey.GetTag("CutScreen"));

                ht_PersonalConfig.Add("j_IsSavePassWord", root.GetTag("IsSavePassWord"));
                ht_PersonalConfig.Add("k_IsAutoLogin", root.GetTag("IsAutoLogin"));
                ht_PersonalConfig.Add("l_Enter", root.GetTag("Enter"));
                ht_PersonalConfig.Add("m_OpenKB", root.GetTag("OpenKB"));
                ht_PersonalConfig.Add("n_IsNetBreakAutoLink", root.GetTag("IsNetBreakAutoLink"));

                ht_PersonalConfig.Add("o_IsAutoLoginKBS", root.GetTag("IsAutoLoginKBS"));
                ht_PersonalConfig.Add("p_KBSUserName", Util.DesDecrypt(root.GetTag("KBSUserName")));
                ht_PersonalConfig.Add("q_KBSPassWord", Util.DesDecrypt(root.GetTag("KBSPassWord")));

                ht_PersonalConfig.Add("r_DepartureTime", root.GetTag("DepartureTime"));
                ht_PersonalConfig.Add("s_AllowDepartureTime", root.GetTag("AllowDepartureTime"));
                ht_PersonalConfig.Add("t_IsCallEnable", root.GetTag("IsCallEnable"));
                ht_PersonalConfig.Add("u_IsPopCallMessage", root.GetTag("IsPopCallMessage"));
                ht_PersonalConfig.Add("v_CommonConfigURL", root.GetTag("CommonConfigURL"));
                ht_PersonalConfig.Add("w_AltitudeClassURL", root.GetTag("AltitudeClassURL"));
                ht_PersonalConfig.Add("x_IsSetToBusy", root.GetTag("IsSetToBusy"));
                ht_PersonalConfig.Add("y_IsSetToNormal", root.GetTag("IsSetToNormal"));
                ht_PersonalConfig.Add("z_LastPID",root.GetTag("LastPID"));
                // Saving right away writes defaults for any null values and re-encrypts the
                // credentials.
                WritePersonalConfig();
            }
        }

        /// <summary>
        /// 写个人配置文件
        /// </summary>
        private void WritePersonalConfig()
        {
            // Builds the file from ht_PersonalConfig. HotKey comes first, then Version, then each
            // key in sorted order.
            Document doc = new Document();
            Element root = new Element("PersonalConfig");
            Element hotKey = new Element("HotKey");
            root.AddChild(hotKey);
            //添加版本号信息
            root.AddChild(new Element("Version", PersonalmConfigVersion));
            foreach (string key in ht_PersonalConfig.Keys)
            {
                // The four credential keys are always written encrypted. A null or whitespace-only
                // value becomes the encrypted empty string, so the tag always exists.
                if (key.Equals("a_JID")
                    || key.Equals("b_Password")
                    || key.Equals("q_KBSPassWord")
                    || key.Equals("p_KBSUserName"))
                {
                    if (ht_PersonalConfig[key] != null && ht_PersonalConfig[key].ToString().Trim().Length > 0)
                    {
                        root.AddChild(new Element(key.Substring(2), Util.DesEncrypt(ht_PersonalConfig[key].ToString())));
                    }
                    else
                    {
                        root.AddChild(new Element(key.Substring(2), Util.DesEncrypt("")));
                    }
                }
                else
                {
                    // Non-null values are written unchanged. The three hot-key keys go under
                    // HotKey and all others go under the root.
                    if (ht_PersonalConfig[key] != null)
                    {
                        if (key.Equals("g_WindowControl")
                            || key.Equals("h_ServiceKey")
                            || key.Equals("i_CutScreen"))
                        {
                            hotKey.AddChild(new Element(key.Substring(2), ht_PersonalConfig[key].ToString()));
                        }
                        else
                        {
                            root.AddChild(new Element(key.Substring(2), ht_PersonalConfig[key].ToString()));
                        }
                    }
                    else
                    {
                        // A null value means the tag was missing, and each key gets a default.
                        // These match CreatePersonaConfig except IsSavePassWord, which defaults to
                        // "1" here but is "0" in a freshly created file.
                        switch (key)
                        {
                            case "c_Skin":
                                root.AddChild(new Element(key.Substring(2), "Office 2007 Blue"));
                                break;
                            case "d_Priority":
                                root.AddChild(new Element(key.Substring(2), "10"));
                                break;
                            case "e_SaveFileDir":
                                root.AddChild(new Element(key.Substring(2), Util.AppPath + _userName + "\\ReceiveFile"));
                                break;
                            case "g_WindowControl":
                                hotKey.AddChild(new Element(key.Substring(2), "Alt+F1"));
                                break;
                            case "h_ServiceKey":
                                hotKey.AddChild(new Element(key.Substring(2), "Alt+N"));
                                break;
                            case "i_CutScreen":
                                hotKey.AddChild(new Element(key.Substring(2), "Ctrl+Shift+A"));
                                break;
                            case "j_IsSavePassWord":
                                root.AddChild(new Element(key.Substring(2), "1"));
                                break;
                            case "k_IsAutoLogin":
                                root.AddChild(new Element(key.Substring(2), "0"));
                                break;
                            case "n_IsNetBreakAutoLink":
                                root.AddChild(new Element(key.Substring(2), "1"));
                                break;
                            case "l_Enter":
                                root.AddChild(new Element(key.Substring(2), "0"));
                                break;
                            case "m_OpenKB":
                                root.AddChild(new Element(key.Substring(2), "0"));
                                break;
                            case "o_IsAutoLoginKBS":
                                root.AddChild(new Element(key.Substring(2), "0"));
                                break;
                            case "r_DepartureTime":
                                root.AddChild(new Element(key.Substring(2), "5"));
                                break;
                            case "s_AllowDepartureTime":
                                root.AddChild(new Element(key.Substring(2), "TRUE"));
                                break;
                            case "t_IsCallEnable":
                                root.AddChild(new Element(key.Substring(2), "FALSE"));
                                break;
                            case "u_IsPopCallMessage":
                                root.AddChild(new Element(key.Substring(2), "TRUE"));
                                break;
                            case "v_CommonConfigURL":
                                root.AddChild(new Element(key.Substring(2), ""));
                                break;
                            case "w_AltitudeClassURL":
                                root.AddChild(new Element(key.Substring(2), ""));
                                break;
                            case "x_IsSetToBusy":
                                root.AddChild(new Element(key.Substring(2), "TRUE"));
                                break;
                            case "y_IsSetToNormal":
                                root.AddChild(new Element(key.Substring(2), "TRUE"));
                                break;
                            case "z_LastPID":
                                root.AddChild(new Element(key.Substring(2), "0"));
                                break;
                            // Reached by f_HotKey and by any key without a case, which writes no
                            // tag.
                            default:
                                break;
                        }
                    }
                }
            }
            doc.ChildNodes.Clear();
            doc.ChildNodes.Add(root);
            doc.Save(userXMLFilePath);
        }

        /// <summary>
        /// 验证公共UpdateServer是否存在于Config_XML文件内
        /// </summary>
        private void CheckSystemConfig()
        {
            // Adds an empty UpdateServer tag and saves only when the tag is absent. A missing file
            // is left alone.
            if (System.IO.File.Exists(SystemXMLFilePath))
            {
                Document doc = new Document();
                doc.LoadFile(SystemXMLFilePath);
                if (!doc.RootElement.HasTag("UpdateServer"))
                {
                    doc.RootElement.AddTag("UpdateServer", "");
                    doc.Save(SystemXMLFilePath);
                }
            }
        }

        /// <summary>
        /// 验证配置文件
        /// </summary>
        /// <returns></returns>
        private static bool ValidateConfig()
        {
            Document doc = new Document();
            Element root = new Element();
            //判断程序版本和系统配置文件是否一致
            if (!System.IO.File.Exists(SystemConfigPath + SystemConfigName))
            {
                MessageBox.Show("系统配置文件SystemConfig.Data丢失，请重新下载程序包！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            doc.LoadFile(SystemConfigPath + SystemConfigName);
            root = doc.RootElement;
            if (root.GetTag("Version") != SystemConfigVersion)
            {
                MessageBox.Show("系统配置文件SystemConfig.Data版本和程序版本不相符！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            Document doc2 = new Document();
            Element root2 = new Element();
            if (!System.IO.File.Exists(SystemConfigPath + ProxyConfigName))
            {
                MessageBox.Show("没有发现代理配置文件ProxyConfig.Data！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            doc2.LoadFile(SystemConfigPath + ProxyConfigName);
            root2 = doc2.RootElement;
            if (root2.GetTag("Version") != ProxyConfigVersion)
            {
                MessageBox.Show("代理配置文件ProxyConfig.Data版本和程序版本不相符！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取配置文件信息
        /// </summary>
        private void ReadConfig()
        {
            // Reads the master server, connect servers, resource and port into the fields. It then
            // reads the auto-run flag, the login state and the last user name, and uses that
            // user's personal config for priority, saved password and auto-login.
            Document doc = new Document();
            Element root = new Element();
            doc.LoadFile(SystemConfigPath + SystemConfigName);
            root = doc.RootElement;
            _masterServerAddress = root.GetTag("MasterServer").Trim();
            bool isbl = false;
            if (!string.IsNullOrEmpty(root.GetTag("connectServer1")))
            {
                _connectServer1 = root.GetTag("connectServer1").Trim();
                isbl = true;
            }
            if (!string.IsNullOrEmpty(root.GetTag("connectServer2")))
            {
                _connectServer2 = root.GetTag("connectServer2").Trim();
                isbl = true;
            }
            if (!string.IsNullOrEmpty(root.GetTag("connectServer3")))
            {
                _connectServer3 = root.GetTag("connectServer3").Trim();
                isbl = true;
            }
            if (!string.IsNullOrEmpty(root.GetTag("connectServer4")))
            {
                _connectServer4 = root.GetTag("connectServer4").Trim();
                isbl = true;
            }
            // If no connect server is set, it only logs a warning, and GetConnectServer then
            // returns an empty string.
            if (!isbl)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]connectServer没有配置,系统将直接连接主服务器", "warning.log");
            }
            _resource = root.GetTag("Resource").Trim();
            // A Port value that is not a whole number makes Convert.ToInt32 throw.
            _port = Convert.ToInt32(root.GetTag("Port").Trim());
            if (ToolBox.GetProxyElement().GetTag("IsAutoRun").Trim() == "1")
            {
                cbxAutoExe.Checked = true;
            }
            else
            {
                cbxAutoExe.Checked = false;
            }
            icbxEditState.SelectedIndex = ToolBox.GetAutoLoginState();
            if (ToolBox.GetProxyElement().GetTag("AutoLoginUserName") != "")
            {
                string auth_userName = ToolBox.GetProxyElement().GetTag("AutoLoginUserName").Trim();
                string[] authuser;
                // Staff id, then company id (which may itself hold '_'), as btnLogin_Click joins them.
                authuser = auth_userName.Split(new char[] { '_' }, 2);
                // Only a name with a '_' fills the two account boxes; "1001_c1_x" gives staff 1001
                // and company c1_x. A name without '_' leaves the boxes as they are but still
                // becomes _userName.
                if (authuser != null && authuser.Length == 2)
                {
                    txtCJID.Text = authuser[1];
                    txtUJID.Text = authuser[0];
                    txtPassWord.Select();
                }
                _userName = auth_userName;
                // SystemConfigPath equals Util.AppPath (set in the constructor), so this is the
                // same per-user file that other methods open through Util.AppPath.
                if (System.IO.File.Exists(SystemConfigPath + _userName + "\\" + PersonalmConfigName))
                {
                    Element pRoot = new Element();
                    Document pdoc = new Document();
                    pdoc.LoadFile(SystemConfigPath + _userName + "\\" + PersonalmConfigName);
                    pRoot = pdoc.RootElement;
                    // On a version mismatch it returns before priority, the auto-login box and the
                    // password are loaded.
                    if (pRoot.GetTag("Version") != PersonalmConfigVersion)
                    {
                        return;
                    }
                    _priority = Convert.ToInt32(pRoot.GetTag("Priority").ToString());
                    if (pRoot.GetTag("IsAutoLogin").Trim() == "1")
                    {
                        cbxAutoLogin.Checked = true;

                    }
                    else
                    {
                        cbxAutoLogin.Checked = false;
                    }
                    // When passwords are not saved, the password box stays empty and no automatic
                    // login can start.
                    if (pRoot.GetTag("IsSavePassWord").Trim() == "0")
                    {
                        return;
                    }
                    txtPassWord.Text = Util.DesDecrypt(pRoot.GetTag("Password").ToString());
                    // Logs in at once only when auto-login is on, the last close was not a program
                    // exit, and all three boxes are filled. It calls the click handler with null
                    // arguments, which it never reads.
                    if (pRoot.GetTag("IsAutoLogin").Trim() == "1" && Util.CloseType != Close_Type.程序退出)
                    {
                        if (txtCJID.Text != "" && txtUJID.Text != "" && txtPassWord.Text.Trim() != "")
                        {
                            btnLogin_Click(null, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新配置文件
        /// </summary>
        private void UpdateConfig()
        {
            // Saves the login choices. The proxy config gets the user name, state index and
            // auto-run flag. The personal config gets the encrypted JID and password and the
            // auto-login flag. The personal file must already exist; CheckLoginIsOK creates it
            // first when needed. The personal file is saved before the proxy file.
            Document doc = new Document();
            Element root = new Element();
            doc.LoadFile(SystemConfigPath + ProxyConfigName);
            root = doc.RootElement;
            // Joined as staff_company, the same format ReadConfig splits on the first '_'.
            root.SetTag("AutoLoginUserName", txtUJID.Text.Trim() + "_" + txtCJID.Text.Trim());
            root.SetTag("State", icbxEditState.SelectedIndex.ToString().Trim());

            if (cbxAutoExe.Checked)
            {
                root.SetTag("IsAutoRun", "1");
            }
            else
            {
                root.SetTag("IsAutoRun", "0");
            }

            Element root2 = new Element();
            Document doc2 = new Document();
            doc2.LoadFile(SystemConfigPath + _userName + "\\" + PersonalmConfigName);
            root2 = doc2.RootElement;
            // Sets the global Enter behaviour from the personal Enter tag, where "1" means true.
            Util.CtrlEnter = root2.GetTag("Enter").Equals("1");
            root2.SetTag("JID", Util.DesEncrypt(txtUJID.Text.Trim() + "_" + txtCJID.Text.Trim()));
            // The password is rewritten only when saving is enabled. Ticking auto-login turns
            // saving on and stores the password even if IsSavePassWord was "0".
            if (root2.GetTag("IsSavePassWord") == "1")
            {
                root2.SetTag("Password", Util.DesEncrypt(txtPassWord.Text.Trim()));
            }
            if (cbxAutoLogin.Checked)
            {
                root2.SetTag("IsAutoLogin", "1");
                root2.SetTag("IsSavePassWord", "1");
                root2.SetTag("Password", Util.DesEncrypt(txtPassWord.Text.Trim()));
            }
            else
            {
                root2.SetTag("IsAutoLogin", "0");
            }
            //保存个人配置信息
            doc2.ChildNodes.Clear();
            doc2.ChildNodes.Add(root2);
            doc2.Save(SystemConfigPath + _userName + "\\" + PersonalmConfigName);

            doc.ChildNodes.Clear();
            doc.ChildNodes.Add(root);
            doc.Save(SystemConfigPath + ProxyConfigName);
        }

        /// <summary>
        /// 写入设置程序开机运行
        /// </summary>
        /// <returns></returns>
        static public bool AuToExeRedEdit(RegType State)
        {
            // Works on the Run key under LocalMachine, whose value is the quoted path of the
            // executable. Read returns true only when the stored value matches exactly. Wrte
            // stores the value. delete removes it only if Read confirms the value is this
            // program's. Any exception is logged and gives false.
            try
            {
                Microsoft.Win32.RegistryKey regRun;
                regRun = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                string keyName = "JALLEVIO";
                string Value = "\"" + System.Windows.Forms.Application.ExecutablePath + "\"";

                switch (State)
                {
                    case RegType.Read:
                        if ((string)regRun.GetValue(keyName) == Value)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case RegType.Wrte:
                        regRun.SetValue(keyName, Value);
                        return true;
                    case RegType.delete:
                        // Calls itself with Read, which opens the key a second time before
                        // anything is deleted.
                        if (AuToExeRedEdit(RegType.Read))
                        {
                            regRun.DeleteValue(Convert.ToString(keyName));
                        }
                        return true;
                    // Reached only by a value outside 1 to 3, since the aliases share the values
                    // of Wrte and delete.
                    default:
                        System.Windows.Forms.MessageBox.Show("调用参数出错,请查看参数数值或修改函数体！"
                                    , "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return false;
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "设自动启动时，读写注册表失败，详细信息：" + ex.Message, "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 操作枚举 注册表操作类型
        /// </summary>
        public enum RegType
        {
            /// <summary>
            /// set and remove share the values of Wrte and delete, so AuToExeRedEdit(RegType.set)
            /// takes the Wrte branch.
            /// </summary>
            Read = 1,
            Wrte = 2,
            delete = 3,
            // The names the system settings use.
            set = Wrte,
            remove = delete
        }

        #region 界面事件处理

        private void btnLogin_Click(object sender, EventArgs e)
        {
            StackTrace st = new StackTrace();

            //Login logic:
            //1.Save login config information to config file
            //2.Invoke MaterServer's web service to login
            //3.Set user infomation
            //4.login to ConnectServer

            if (hasTryLogin)
            {
                // Enter, the countdown timer and ReadConfig all call this handler, so a second
                // call during a running attempt is ignored.
                return;
            }

            hasTryLogin = true;

            // Switches to the waiting layout before the checks; each check that fails switches
            // back and clears hasTryLogin.
            SetCon(false);
            this.Text = "登录八佰通";
            if (txtCJID.Text.Equals(""))
            {
                SetCon(true);
                txtCJID.Focus();
                MessageBox.Show("请输入企业帐号！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                hasTryLogin = false;
                return;
            }
            if (txtUJID.Text.Equals(""))
            {
                SetCon(true);
                txtUJID.Focus();
                MessageBox.Show("请输入员工帐号！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                hasTryLogin = false;
                return;
            }
            if (txtPassWord.Text.Equals(""))
            {
                SetCon(true);
                txtPassWord.Focus();
                MessageBox.Show("请输入密码！"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                hasTryLogin = false;
                return;
            }

            // The settings panel can refuse its input, and the login then stops with the form
            // editable again.
            if (!this.ucAgencySet.SaveInfo())
            {
                SetCon(true);
                hasTryLogin = false;
                return;
            }

            //验证
            _userName = txtUJID.Text.Trim() + "_" + txtCJID.Text.Trim();
            _pwd = txtPassWord.Text;

            // For example, staff 1001 and company c1 give "1001_c1@" followed by the MasterServer
            // value.
            string myJid = _userName + "@" + _masterServerAddress;
            GetCheckLoginValueDelegate del = new GetCheckLoginValueDelegate(getCheckByWeb);
            // Runs the web check on a pool thread. The delegate is passed as the state so that
            // CheckLoginAsyncBack can call EndInvoke on it.
            del.BeginInvoke(myJid, CheckLoginAsyncBack, del);
        }

        #region 验证时使用的委托
        /// <summary>
        /// Runs on the pool thread and returns the raw result string, which both callbacks split
        /// with GetResultArray.
        /// </summary>
        private string getCheckByWeb(string myJid)
        {
            string checkResult = DataHandler.DataAssembly.ServerUrlHandler.CheckLogin(myJid);
            return checkResult;
        }


        /// <summary>
        /// Runs on the pool thread. EndInvoke returns the result or rethrows an exception raised in
        /// getCheckByWeb. An empty result, or an empty first element, is reported, logged and ends
        /// the attempt; SetCon moves itself to the UI thread. Otherwise the raw string is posted to
        /// the UI thread for CheckLoginIsOK.
        /// </summary>
        public void CheckLoginAsyncBack(IAsyncResult ar)
        {
            GetCheckLoginValueDelegate del = ar.AsyncState as GetCheckLoginValueDelegate;
            string result = del.EndInvoke(ar);
            if (!string.IsNullOrEmpty(result))
            {
                string[] resultInfo = DataHandler.DataAssembly.GetResultArray(result);

                if (resultInfo == null || resultInfo[0] == null || resultInfo[0] == "")
                {
                    MessageBox.Show("服务器暂时无法提供服务,请稍候再试！"
                                        , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    hasTryLogin = false;
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]帐号验证接口CheckLogin异常,接口返回结果为空！ ", "error.log");
                    SetCon(true);
                    return;
                }

                CheckLoginIsOKDelegate checkdel = new CheckLoginIsOKDelegate(CheckLoginIsOK);
                this.BeginInvoke(checkdel, result);
            }
            else
            {
                MessageBox.Show("服务器暂时无法提供服务,请稍候再试！"
                                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                hasTryLogin = false;
                Util.WriterLog("[" + DateTime.Now.ToString() + "]帐号验证接口CheckLogin异常,接口返回结果为空！ ", "error.log");
                SetCon(true);
            }
        }

        /// <summary>
        /// Delegate types for the asynchronous web check and for the hop back to the UI thread.
        /// </summary>
        public delegate string GetCheckLoginValueDelegate(string myJid);
        public delegate void CheckLoginIsOKDelegate(string result);
        public delegate void CheckLoginOKDisPlaydelegate();

        /// <summary>
        /// Runs on the UI thread. Code "0" is success, and "-1", "-2" and "-3" get their own
        /// messages. Any other code is also logged, and every non-zero code ends the attempt. On
        /// success the second element becomes the agent ID, the personal config is created if
        /// missing or outdated, both config files are updated, and the XMPP login starts.
        /// </summary>
        private void CheckLoginIsOK(string result)
        {
            //*返回的帐号验证结果处理.
            string[] resultInfo = DataHandler.DataAssembly.GetResultArray(result);
            string resultCode = resultInfo[0].ToString();
            string mesg = "";
            if (resultCode != "0")
            {
                if (resultCode == "-1")
                {
                    mesg = "帐号或密码错误,请重新输入！";
                }
                else if (resultCode == "-2")
                {
                    mesg = "帐号停止使用,请确认帐号有效！";
                }
                else if (resultCode == "-3")
                {
                    mesg = "很抱歉，您没有购买足够的座席数量，无法登录座席！";
                }
                else
                {
                    mesg = "服务器暂时无法提供服务,请稍候再试！";
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]帐号验证接口CheckLogin异常,接口返回错误代码: " + resultCode, "error.log");
                }
                MessageBox.Show(mesg
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                hasTryLogin = false;
                SetCon(true);
                return;
            }
            Agent agent = new Agent();
            agent.AgentID = resultInfo[1].ToString();
            Util.MyUser = agent;

            AgsConnection.CurrentAgsConnection.AgentPresence.Clear();
            AgsConnection.CurrentAgsConnection.IMPresence.Clear();

            Document doc = new Document();
            Element root = new Element();
            doc.LoadFile(Util.AppPath + _userName + "\\" + PersonalmConfigName);
            root = doc.RootElement;
            // The file is recreated with defaults unless it exists and carries the current
            // personal config version.
            if (!(System.IO.File.Exists(SystemConfigPath + _userName + "\\" + PersonalmConfigName) && root.GetTag("Version") == PersonalmConfigVersion))
            {
                CreatePersonaConfig();
            }
            UpdateConfig();//保存配置文件信息

            //去除原来已经登录的相同的帐户
            CheckPID();//无论登录任何帐户，都需要验证PID，以免重复登录

            //登录成功后，保存PID，以便在重复登录时，登录方可以结束之前已登录方
            XmlUpdate.SetXmlString(Util.AppPath + _userName + "\\" + PersonalmConfigName, "LastPID", null,
                Process.GetCurrentProcess().Id.ToString(), false);

            // Keeps the inputs locked while the XMPP login runs; _faqCon_OnLogin or a failure
            // handler decides what comes next.
            SetCon(false);
            timAutoLogin.Enabled = false;
            Util.CloseType = Close_Type.None;
            timerNotify.Enabled = true;

            this.Login();
        }

        #endregion

        /// <summary>
        /// Ends an earlier process that logged in as the same user. It does nothing unless at least
        /// two "Agent" processes run. The stored LastPID must be non-zero, differ from the own PID
        /// and belong to one of those processes. For example, with processes 400 and 512, own PID
        /// 512 and LastPID 400, process 400 is killed; with LastPID 512 nothing happens. Parse and
        /// kill failures are only logged.
        /// </summary>
        private void CheckPID()
        {
            List<int> list = new List<int>();
            // Asked by name: under Mono the name of a process that ends while the list is read
            // throws, which lost the login now and then; GetProcessesByName passes over it.
            foreach (Process process in Process.GetProcessesByName("Agent"))
            {
                list.Add(process.Id);
            }
            if (list.Count < 2)//只有一个相同进程，表明没有重复登录
            {
                return;
            }

            string _tLastPID = XmlUpdate.GetXmlString(Util.AppPath + _userName + "\\" + PersonalmConfigName, "LastPID", null, false);
            if (!(string.IsNullOrEmpty(_tLastPID)))
            {
                try
                {
                    int __tLastPID = int.Parse(_tLastPID.Trim());
                    if (__tLastPID == 0)
                    {
                        return;
                    }
                    else
                    {
                        if (__tLastPID == Process.GetCurrentProcess().Id)//防止当前进程的PID与XML中保存的PID相同，则重复登录时，自己强行关闭自己
                        {
                            return;
                        }
                        else if (!list.Contains(__tLastPID))//防止XML中的PID不在进程列表中）
                        {
                            return;
                        }
                        Process _process = Process.GetProcessById(__tLastPID);
                        _process.Kill();
                    }
                }
                catch (Exception ex)
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]存在多个Agent在运行，结束其它进程时出现异常！异常信息：" + ex.Message, "warning.log");
                }

            }
        }

        /// <summary>
        /// 尝试登陆
        /// </summary>
        private void Login()
        {
            // Resets the connection, chooses SSL and port, turns the selected status into a
            // presence, then starts the asynchronous XMPP login. The result arrives through the
            // subscribed events.
            AgsConnection.CurrentAgsConnection.InitConnection();
            bool useSSL = false;
            if (ToolBox.GetUseSSL() == "1")
            {
                useSSL = true;
                _port = 5223;
            }

            ShowType show = ShowType.NONE;//登录时的默认状态

            // The four combo items, in order, map to NONE, dnd, away and xa. Text that matches
            // none of them keeps NONE.
            switch (icbxEditState.EditValue.ToString())
            {
                case "空闲":
                    show = ShowType.NONE;
                    break;
                case "忙碌":
                    show = ShowType.dnd;
                    break;
                case "离开":
                    show = ShowType.away;
                    break;
                case "离线":
                    show = ShowType.xa;
                    break;
                default:
                    break;
            }
            AgsConnection.CurrentAgsConnection.XmppCon.Show = show;
            Util.CruuStatus = show;
            // The password is taken from the text box, not from _pwd. An empty connect server
            // comes from GetConnectServer when none is configured.
            AgsConnection.CurrentAgsConnection.BeginLogin(_masterServerAddress, GetConnectServer(), _port, _userName, txtPassWord.Text, useSSL, _priority, XmppResourseType.Phone);
            timerNotify.Enabled = false;
            m_NotifyIcon.Icon = JALLEVIO.Login.Resource.offline;
        }

        /// <summary>
        /// 获取连接服务器地址
        /// </summary>
        /// <returns></returns>
        private string GetConnectServer()
        {
            // Returns the first non-empty connect server in order 1 to 4, or an empty string. For
            // example, with only 3 and 4 set, it returns connectServer3.
            if (!string.IsNullOrEmpty(_connectServer1))
            {
                return _connectServer1;
            }
            else if (!string.IsNullOrEmpty(_connectServer2))
            {
                return _connectServer2;
            }
            else if (!string.IsNullOrEmpty(_connectServer3))
            {
                return _connectServer3;
            }
            else if (!string.IsNullOrEmpty(_connectServer4))
            {
                return _connectServer4;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Login completed
        /// </summary>
        /// <param name="sender">Sender object</param>
        public void _faqCon_OnLogin(object sender)
        {
            // Moves itself to the UI thread first. It then resets the retry state, makes sure the
            // ReceiveFile folder exists, and on OS versions below 6.1 makes the registry Run entry
            // match the auto-run box before raising onLoginOk.
            StackTrace st = new StackTrace();
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new agsXMPP.ObjectHandler(_faqCon_OnLogin), sender);
                return;
            }
            hasTryLogin = false;

            thisconnectServer = 0;
            useCMConnect = true;

            if (!System.IO.Directory.Exists(Util.AppPath + _userName + "\\ReceiveFile\\"))
            {
                System.IO.Directory.CreateDirectory(Util.AppPath + _userName + "\\ReceiveFile\\");
            }

            if (Environment.OSVersion.Version < new Version(6, 1))
            {
                if (cbxAutoExe.Checked)
                {
                    AuToExeRedEdit(RegType.Wrte);//写入注册表，让系统启动后自动运行当前Agent
                }
                else
                {
                    AuToExeRedEdit(RegType.delete);//删除注册表中让系统启动后自动运行当前Agent的属性
                }
            }

            timerNotify.Enabled = false;

            //触发登陆成功事件
            if (onLoginOk != null)
            {
                onLoginOk();
            }
        }

        /// <summary>
        /// Auth error
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Element</param>
        public void _faqCon_OnAuthError(object sender, agsXMPP.Xml.Dom.Element e)
        {

            // Moves itself to the UI thread. It reports the rejected credentials, resets the retry
            // state and the tray icon, and returns the form to the editing layout.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new agsXMPP.XmppElementHandler(_faqCon_OnAuthError), sender, e);
                return;
            }
            MessageBox.Show("登录失败,请确定帐号密码是否正确!", "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            hasTryLogin = false;
            thisconnectServer = 0;
            useCMConnect = true;
            SetCon(true);
            timerNotify.Enabled = false;
            m_NotifyIcon.Icon = JALLEVIO.Login.Resource.offline;
            txtCJID.Focus();
        }

        /// <summary>
        /// Net work Error
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="ex">Exception</param>
        public void _faqCon_OnSocketError(object sender, Exception ex)
        {
            // Moves itself to the UI thread, logs the failure with the number of the server last
            // tried, and moves on to the next server.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new agsXMPP.ErrorHandler(_faqCon_OnSocketError), sender, ex);
                return;
            }
            Util.WriterLog("状态>>发生时间：" + DateTime.Now.ToString() + "；事件：连接服务器："
                + thisconnectServer.ToString() + "，网络连接失败，选择其它连接服务器登陆！异常信息："
                + ex.Message, "warning.log");
            ReConnectServer();
        }

        /// <summary>
        /// 重新连接服务器
        /// </summary>
        private void ReConnectServer()
        {
            // Rereads the system config on every retry. The presence of the next connectServerN
            // tag is enough, even with an empty value, unlike in ReadConfig. After the last
            // numbered tag comes one try against the master server with ConnectServer cleared.
            // After that the error is shown and all retry state is reset.
            Document doc = new Document();
            Element root = new Element();
            doc.LoadFile(SystemConfigPath + SystemConfigName);
            root = doc.RootElement;
            thisconnectServer += 1;
            bool useSSL = false;
            if (ToolBox.GetUseSSL() == "1")
            {
                useSSL = true;
            }

            if (root.HasTag("connectServer" + thisconnectServer.ToString()))
            {
                //再次尝试另一个连接服务器连接
                string connectServer = root.GetTag("connectServer" + thisconnectServer.ToString()).Trim();
                AgsConnection.CurrentAgsConnection.BeginLogin(_masterServerAddress, connectServer,
                    _port, _userName, txtPassWord.Text, useSSL, _priority, XmppResourseType.Phone);
            }
            else if (useCMConnect)
            {
                useCMConnect = false;
                AgsConnection.CurrentAgsConnection.XmppCon.ConnectServer = null;//再次尝试使用MasterServer连接
                AgsConnection.CurrentAgsConnection.BeginLogin(_masterServerAddress, "",
                    _port, _userName, txtPassWord.Text, useSSL, _priority, XmppResourseType.Phone);
            }
            else
            {
                MessageBox.Show("网络错误,无法连接到服务器!"
                    , "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                hasTryLogin = false;
                thisconnectServer = 0;
                useCMConnect = true;
                SetCon(true);
                timerNotify.Enabled = false;
                m_NotifyIcon.Icon = JALLEVIO.Login.Resource.offline;
            }
        }

        /// <summary>
        /// 登录提示处理
        /// </summary>
        /// <param name="caption">信息</param>
        public void SetCaption(string caption)
        {
            // Messages are pumped before and after the change so the label is painted at once,
            // even when the caller keeps the UI thread busy.
            System.Windows.Forms.Application.DoEvents();
            lblLoginInfo.Visible = true;
            lblLoginInfo.Text = caption;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// AutoLogin
        /// </summary>
        private void AutoLogin()
        {
            // The buttons stay visible while the inputs are locked, so the user can start the
            // login early with the relabelled button or wait for the countdown. A forced login
            // shows an offline notice and doubles the wait to 30 seconds.
            SetCon(true);
            m_LoginCounter = 15;
            //如果是强制登录，则特殊处理界面信息
            if (Util.CloseType == Close_Type.强制登录)
            {
                new IxdaVia.UI.MessageInfo("下线提示", "服务项目已离线\n无法再提供服务", AgsConnection.CurrentAgsConnection.MyJid, RemindType.None).Show();
                m_LoginCounter = 30;
            }
            Visible = true;
            Activate();
            SetControl(false);
            btnLogin.Text = "立即登录";
            timAutoLogin.Enabled = true;
        }

        /// <summary>
        /// timAutoLogin_Tick Auto login
        /// </summary>
        private void timAutoLogin_Tick(object sender, EventArgs e)
        {
            // The title shows the count before it is lowered. Starting from 15, the login fires on
            // the fifteenth tick, when the counter reaches 0.
            this.Text = "登录八佰通 [" + m_LoginCounter + "秒后开始自动登录]";
            m_LoginCounter -= 1;
            if (m_LoginCounter == 0)
            {
                timAutoLogin.Enabled = false;
                this.Text = "登录八佰通";
                txtPassWord.Text = _pwd;
                btnLogin_Click(null, null);
            }
        }

        #endregion

        /// <summary>
        /// 设置窗口伸缩
        /// </summary>
        private void AdjustWindows()
        {
            // Switches between the collapsed height 255 and the expanded height 465. Only the
            // expanded height shows the settings panel placed below y 238. Collapsing moves the
            // focus back to the company box.
            if (this.Height == 465)
            {
                this.Height = 255;
                txtCJID.Focus();
            }
            else
            {
                this.Height = 465;
            }

        }

        /// <summary>
        /// 设置登录界面连接控件是否可用
        /// </summary>
        /// <param name="BState"></param>
        private delegate void SetConHandler(bool BState);

        /// <summary>
        /// Can be called from the pool thread, so it re-posts itself to the UI thread. true gives
        /// the editing layout; false hides both buttons, locks the inputs and shows the spinner and
        /// status label.
        /// </summary>
        private void SetCon(bool BState)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetConHandler(SetCon), BState);
                return;
            }
            this.TopMost = false;
            btnLogin.Visible = BState;
            btnExit.Visible = BState;
            SetControl(BState);
            picLoading.Visible = !BState;
            lblLoginInfo.Visible = !BState;
            lblLoginInfo.Text = "请稍候:正在登录服务器";
        }

        /// <summary>
        /// Turns the account, password, status and option inputs and the settings panel on or off,
        /// without touching the login and cancel buttons.
        /// </summary>
        private void SetControl(bool isUse)
        {
            txtCJID.Enabled = isUse;
            txtUJID.Enabled = isUse;
            txtPassWord.Enabled = isUse;
            icbxEditState.Enabled = isUse;
            btnOption.Visible = isUse;
            cbxAutoLogin.Enabled = isUse;
            cbxAutoExe.Enabled = isUse;
            ucAgencySet.Enabled = isUse;
        }

        #region 界面设置
        private void CreateDirectory(string Path)
        {
            // Creates the folder and any missing parent folders; an existing folder is left as it
            // is.
            System.IO.Directory.CreateDirectory(Path);
        }

        public void Frm_Login_Load(object sender, EventArgs e)
        {
            StackTrace st = new StackTrace();
            // The tray icon starts offline until a login begins.
            this.m_NotifyIcon.Icon = JALLEVIO.Login.Resource.offline;
            this.m_NotifyIcon.Text = "登录八佰通 [未登录]";

            //被强制登录或长时间无任何操作时自动退出时，自动进入
            ucAgencySet.ReadInfo();
            // ReadConfig can already start a login here. A forced or inactive close with a stored
            // password then starts the countdown instead, and a program exit leaves the form
            // editable.
            ReadConfig();
            if (Util.CloseType == Close_Type.强制登录 || Util.CloseType == Close_Type.未活动下线)
            {
                if (_pwd != null)
                {
                    this.AutoLogin();
                }
            }
            else if (Util.CloseType == Close_Type.程序退出)
            {
                this.SetCon(true);
            }
        }

        private void Frm_Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form any way other than with DialogResult OK ends this thread's message
            // loop.
            if (this.DialogResult != DialogResult.OK)//取消
            {
                System.Windows.Forms.Application.ExitThread();
            }
        }

        private void 退出系统ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every message loop, not just this thread's.
            System.Windows.Forms.Application.Exit();
        }

        private void timerNotify_Tick(object sender, EventArgs e)
        {
            // Each tick flips Tag between "F" and "T" and shows the matching icon, so the icon
            // alternates every 200 ms while logging in.
            if (m_NotifyIcon.Tag.ToString().Equals("F"))
            {
                m_NotifyIcon.Icon = JALLEVIO.Login.Resource.Action;
                m_NotifyIcon.Tag = "T";
            }
            else
            {
                m_NotifyIcon.Icon = JALLEVIO.Login.Resource.offline;
                m_NotifyIcon.Tag = "F";
            }
            m_NotifyIcon.Text = "登录八佰通 [正在登录...]";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.ExitThread();
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            AdjustWindows();
        }

        private void Frm_Login_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter logs in only while the login button is visible, that is, not during a running
            // attempt. KeyPreview lets the form see the key before the focused control.
            if ((e.KeyCode == Keys.Enter) && (btnLogin.Visible))
            {
                btnLogin_Click(sender, e);
                e.Handled = true;
            }
        }
        #endregion

        private void lnkLblRegCompany_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string regCompanyURL = string.Empty;
            try
            {
                // The URL comes from the CompanyRegURL value in EP.Data and is opened with the
                // shell. Any failure is logged together with the URL that was read.
                regCompanyURL = XmlUpdate.GetXmlString(Util.AppPath + "EP.Data", "CompanyRegURL",
                    null, false);
                System.Diagnostics.Process.Start(regCompanyURL);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]打开注册网址失败！"
                    + "网址：" + regCompanyURL + "。错误信息：" + ex.Message, "error.log");
            }
        }

        #region 设计器Form
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, which include both timers, the image list and the
            // context menu.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Login));
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.icbxEditState = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
            this.btnOption = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLoginInfo = new System.Windows.Forms.Label();
            this.cbxAutoExe = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lnkLblRegCompany = new System.Windows.Forms.LinkLabel();
            this.cbxAutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.txtCJID = new DevExpress.XtraEditors.TextEdit();
            this.txtPassWord = new DevExpress.XtraEditors.TextEdit();
            this.timerNotify = new System.Windows.Forms.Timer(this.components);
            this.contextMenuNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.退出系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timAutoLogin = new System.Windows.Forms.Timer(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtUJID = new DevExpress.XtraEditors.TextEdit();
            this.ucAgencySet = new JALLEVIO.Login.UCAgencySet();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbxEditState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoExe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCJID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassWord.Properties)).BeginInit();
            this.contextMenuNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUJID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnExit.Location = new System.Drawing.Point(156, 26);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "取 消 (&C)";
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(347, 49);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox1.Controls.Add(this.labelControl4);
            this.groupBox1.Controls.Add(this.txtUJID);
            this.groupBox1.Controls.Add(this.picLoading);
            this.groupBox1.Controls.Add(this.icbxEditState);
            this.groupBox1.Controls.Add(this.btnOption);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.lblLoginInfo);
            this.groupBox1.Controls.Add(this.cbxAutoExe);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.btnLogin);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Controls.Add(this.lnkLblRegCompany);
            this.groupBox1.Controls.Add(this.cbxAutoLogin);
            this.groupBox1.Controls.Add(this.txtCJID);
            this.groupBox1.Controls.Add(this.txtPassWord);
            this.groupBox1.Location = new System.Drawing.Point(0, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 182);
            this.groupBox1.TabIndex = 2;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(80, 140);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(25, 25);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 50;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // icbxEditState
            // 
            this.icbxEditState.Cursor = System.Windows.Forms.Cursors.Default;
            this.icbxEditState.EditValue = "空闲";
            this.icbxEditState.Location = new System.Drawing.Point(91, 111);
            this.icbxEditState.Name = "icbxEditState";
            this.icbxEditState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.icbxEditState.Properties.Appearance.Options.UseBackColor = true;
            this.icbxEditState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.icbxEditState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbxEditState.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.icbxEditState.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("空闲", "空闲", 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("忙碌", "忙碌", 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("离开", "离开", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("离线", "离线", 2)});
            this.icbxEditState.Properties.LargeImages = this.imageListMenu;
            this.icbxEditState.Properties.LookAndFeel.SkinName = "Blue";
            this.icbxEditState.Size = new System.Drawing.Size(39, 16);
            this.icbxEditState.TabIndex = 14;
            // 
            // imageListMenu
            // 
            this.imageListMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenu.ImageStream")));
            this.imageListMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMenu.Images.SetKeyName(0, "离开2.ico");
            this.imageListMenu.Images.SetKeyName(1, "忙碌.ico");
            this.imageListMenu.Images.SetKeyName(2, "离线.ico");
            this.imageListMenu.Images.SetKeyName(3, "正常.ico");
            // 
            // btnOption
            // 
            this.btnOption.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnOption.Location = new System.Drawing.Point(20, 146);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(85, 23);
            this.btnOption.TabIndex = 17;
            this.btnOption.Text = "选项 (&O)↓";
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(44, 112);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 51;
            this.labelControl1.Text = "状态：";
            // 
            // lblLoginInfo
            // 
            this.lblLoginInfo.AutoSize = true;
            this.lblLoginInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInfo.Location = new System.Drawing.Point(104, 146);
            this.lblLoginInfo.Name = "lblLoginInfo";
            this.lblLoginInfo.Size = new System.Drawing.Size(143, 14);
            this.lblLoginInfo.TabIndex = 46;
            this.lblLoginInfo.Text = "请稍候:正在登录到服务器";
            this.lblLoginInfo.Visible = false;
            // 
            // cbxAutoExe
            // 
            this.cbxAutoExe.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cbxAutoExe.Location = new System.Drawing.Point(215, 111);
            this.cbxAutoExe.Name = "cbxAutoExe";
            this.cbxAutoExe.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbxAutoExe.Properties.Appearance.Options.UseBackColor = true;
            this.cbxAutoExe.Properties.Caption = "开机自动运行";
            this.cbxAutoExe.Size = new System.Drawing.Size(96, 19);
            this.cbxAutoExe.TabIndex = 16;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 47;
            this.labelControl2.Text = "企业帐号：";
            // 
            // btnLogin
            // 
            this.btnLogin.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnLogin.Location = new System.Drawing.Point(253, 146);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 18;
            this.btnLogin.Text = "登 录 (&L)";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(44, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 48;
            this.labelControl3.Text = "密码：";
            // 
            // lnkLblRegCompany
            // 
            this.lnkLblRegCompany.AutoSize = true;
            this.lnkLblRegCompany.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkLblRegCompany.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkLblRegCompany.Location = new System.Drawing.Point(275, 26);
            this.lnkLblRegCompany.Name = "lnkLblRegCompany";
            this.lnkLblRegCompany.Size = new System.Drawing.Size(55, 14);
            this.lnkLblRegCompany.TabIndex = 49;
            this.lnkLblRegCompany.TabStop = true;
            this.lnkLblRegCompany.Text = "注册企业";
            this.lnkLblRegCompany.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkLblRegCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblRegCompany_LinkClicked);
            // 
            // cbxAutoLogin
            // 
            this.cbxAutoLogin.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cbxAutoLogin.Location = new System.Drawing.Point(142, 111);
            this.cbxAutoLogin.Name = "cbxAutoLogin";
            this.cbxAutoLogin.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbxAutoLogin.Properties.Appearance.Options.UseBackColor = true;
            this.cbxAutoLogin.Properties.Caption = "自动登录";
            this.cbxAutoLogin.Size = new System.Drawing.Size(96, 19);
            this.cbxAutoLogin.TabIndex = 15;
            // 
            // txtCJID
            // 
            this.txtCJID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCJID.Location = new System.Drawing.Point(91, 23);
            this.txtCJID.Name = "txtCJID";
            this.txtCJID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtCJID.Size = new System.Drawing.Size(177, 21);
            this.txtCJID.TabIndex = 11;
            // 
            // txtPassWord
            // 
            this.txtPassWord.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPassWord.Location = new System.Drawing.Point(91, 76);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPassWord.Properties.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(177, 21);
            this.txtPassWord.TabIndex = 13;
            // 
            // timerNotify
            // 
            this.timerNotify.Interval = 200;
            this.timerNotify.Tick += new System.EventHandler(this.timerNotify_Tick);
            // 
            // contextMenuNotify
            // 
            this.contextMenuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出系统ToolStripMenuItem});
            this.contextMenuNotify.Name = "contextMenuNotify";
            this.contextMenuNotify.Size = new System.Drawing.Size(119, 26);
            // 
            // 退出系统ToolStripMenuItem
            // 
            this.退出系统ToolStripMenuItem.Name = "退出系统ToolStripMenuItem";
            this.退出系统ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.退出系统ToolStripMenuItem.Text = "退出系统";
            this.退出系统ToolStripMenuItem.Click += new System.EventHandler(this.退出系统ToolStripMenuItem_Click);
            // 
            // timAutoLogin
            // 
            this.timAutoLogin.Interval = 1000;
            this.timAutoLogin.Tick += new System.EventHandler(this.timAutoLogin_Tick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 53);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 53;
            this.labelControl4.Text = "员工帐号：";
            // 
            // txtUJID
            // 
            this.txtUJID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtUJID.Location = new System.Drawing.Point(91, 50);
            this.txtUJID.Name = "txtUJID";
            this.txtUJID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtUJID.Size = new System.Drawing.Size(177, 21);
            this.txtUJID.TabIndex = 12;
            // 
            // ucAgencySet
            // 
            this.ucAgencySet.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ucAgencySet.Appearance.Options.UseBackColor = true;
            this.ucAgencySet.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ucAgencySet.Location = new System.Drawing.Point(5, 238);
            this.ucAgencySet.Name = "ucAgencySet";
            this.ucAgencySet.Size = new System.Drawing.Size(338, 189);
            this.ucAgencySet.TabIndex = 4;
            // 
            // Frm_Login
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 439);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ucAgencySet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录八佰通";
            this.Load += new System.EventHandler(this.Frm_Login_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Login_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_Login_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbxEditState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoExe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCJID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassWord.Properties)).EndInit();
            this.contextMenuNotify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUJID.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion


    }
}
