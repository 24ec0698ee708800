/*
 * Gathers process-wide state and helper routines for the client as static members of one class.
 * The state covers shared tables (agents, request queues, keep-alive entries, transfer records)
 * plus the current user, status, font and web-account name. The helpers map presence to roster
 * icons and labels, turn group tables into a delimited string and back, read URLs and ports from
 * local config files, query a presence plugin over HTTP, and DES-encode strings as hex. Others
 * convert Chinese scripts, write logs, format sizes, convert images and fetch shell icons.
 * CheckIsWebJid needs WebAccUser set, and GetUserStatus relies on GetManagePort's cached port.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;
using System.Media;
using System.Runtime.InteropServices;
using System.Net;
using System.Diagnostics;


using IxdaVia.UI;
using agsXMPP;
using agsXMPP.protocol.client;
using System.Xml;
using System.Web.Services;
using Model;
using Microsoft.VisualBasic;
using Db4objects.Db4o.Query;
using Db4objects.Db4o;
using IxdaVia.TagCode;
using agsXMPP.Xml.Dom;


namespace IxdaVia
{
    public class Util
    {

        #region 公共成员
        /// <summary>
        /// Separators of the group string: COMMA splits an id from its name and SEMICOLON splits
        /// one group from the next, as in "0,Friends;1,Work".
        /// </summary>
        public const char COMMA = ',';
        public const char SEMICOLON = ';';
        public const char WELLNUMBER = '#';
        private static Model.Agent _myUser;
        private static Model.FontStyle _cruuFont;
        private static string _webAccUser;
        #endregion

        #region 进程变量
        public static System.Collections.Hashtable AgentAll = new System.Collections.Hashtable();
        public static Close_Type CloseType = Close_Type.UnKonwn;
        #endregion

        #region 请求用户队列
        /// <summary>
        /// A plain Hashtable, unlike KeepAlive, so threads that write to it concurrently have to
        /// lock it themselves.
        /// </summary>
        private static System.Collections.Hashtable _requestUser = new System.Collections.Hashtable();
        public static System.Collections.Hashtable RequestUser
        {
            get { return _requestUser; }
            set { _requestUser = value; }
        }
        #endregion

        #region 维持登陆心跳
        /// <summary>
        /// Wrapped with Hashtable.Synchronized, so individual reads and writes from different
        /// threads are serialized. Replacing the table through the setter drops that wrapper unless
        /// the new table is wrapped as well.
        /// </summary>
        private static System.Collections.Hashtable _keepAlive = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
        public static System.Collections.Hashtable KeepAlive
        {
            get { return _keepAlive; }
            set { _keepAlive = value; }
        }
        #endregion

        #region 我的资料
        public static Model.Agent MyUser
        {
            get { return _myUser; }
            set { _myUser = value; }
        }
        #endregion

        #region 当前用户的连接状态
        private static ShowType _CruuStatus = ShowType.NONE;
        public static ShowType CruuStatus
        {
            get { return _CruuStatus; }
            set { _CruuStatus = value; }
        }
        #endregion

        #region 转接记录
        private static System.Collections.Hashtable _notifyMove = new Hashtable();
        public static System.Collections.Hashtable NotifyMove
        {
            get { return _notifyMove; }
            set { _notifyMove = value; }
        }
        #endregion

        #region 窗口关闭事件
        public delegate void MainFormClose();
        public static event MainFormClose OnMainFormClose;
        /// <summary>
        /// Invokes every OnMainFormClose subscriber; with no subscriber, the call does nothing.
        /// </summary>
        public static void CloseMainForm()
        {
            if (OnMainFormClose != null)
            {
                OnMainFormClose();
            }
        }
        #endregion

        #region 当前快捷回复
        public static event EventHandler onChangTS;
        public static void ChangTS(string i)
        {
            if (onChangTS != null)
            {
                // The string argument is passed as the event's sender and EventArgs is null, so
                // handlers must read the value from sender.
                onChangTS(i, null);
            }
        }
        #endregion

        //所有表情
        public static List<Face> Faces = new List<Face>();

        #region 应用目录
        /// <summary>
        /// 得到应用目录
        /// </summary>
        /// <returns>返回应用目录路径</returns>
        public static string AppPath
        {
            // Always ends with a backslash, so callers can append a bare file name, as in AppPath
            // + "EP.Data".
            get { return Application.StartupPath + "\\"; }
        }
        #endregion

        #region 远程IP
        /// <summary>
        /// Empty means the address has not been looked up yet; CheckNetWork fills it on first use
        /// through GetRemoteIp.
        /// </summary>
        private static string _remoteIP = "";
        public static string RemoteIP
        {
            get { return _remoteIP; }
            set { _remoteIP = value; }
        }
        #endregion

        #region 是否可以使用Ctrl + Enter 组合发送消息
        private static bool _ctrlEnter = true;
        public static bool CtrlEnter
        {
            get
            {
                return _ctrlEnter;
            }
            set
            {
                _ctrlEnter = value;
            }
        }
        #endregion

        #region 字体设置
        public static Model.FontStyle CruuFont
        {
            get
            {
                return _cruuFont;
            }
            set
            {
                _cruuFont = value;
            }
        }
        #endregion

        #region Taskbar信息显示
        ///<summary>
        ///Taskbar显示消息
        ///</summary>
        ///<param name="title">标题</param>
        ///<param name="content">消息</param>
        ///<param name="image">头像</param>
        ///<param name="DisplayTime">显示时间</param> 
        ///<returns>返回提示信息</returns>
        public static bool IsOpenWindow = false;
        private static MessageInfo m_Message;

        /// <summary>
        /// Keeps a single notification window. The first call creates and shows it and sets
        /// IsOpenWindow. Later calls reuse it through SetContent, so DisplayTime only takes effect
        /// when the window is created. IsOpenWindow is never cleared in this method.
        /// </summary>
        public static MessageInfo DisplayInfo(string title, string content, Image image, int DisplayTime, Jid jid, RemindType remindType)
        {
            if (!IsOpenWindow)
            {
                m_Message = new MessageInfo(title, content, image, DisplayTime, jid, remindType);
                m_Message.IsLinkWindow = true;//设置信息提示框链接到最近窗口的左侧
                IsOpenWindow = true;
                m_Message.Show();
            }
            else
            {
                m_Message.SetContent(title, content, image, jid, remindType);
            }

            return m_Message;
        }
        #endregion

        #region 得到roster 图标
        public static int GetRosterImageIndex(PresenceType presType, ShowType showType)
        {
            // Unavailable and error presences map to the offline index, and so does the
            // extended-away show state. Any show value not listed in the switch also falls back to
            // offline.
            if (presType == PresenceType.unavailable)
            {
                return (int)DISPALYCOLOR.离线;
            }

            if (presType == PresenceType.error)
            {
                return (int)DISPALYCOLOR.离线;
            }

            switch (showType)
            {
                case ShowType.NONE:
                    return (int)DISPALYCOLOR.在线;

                case ShowType.away:
                    return (int)DISPALYCOLOR.离开;

                case ShowType.dnd:
                    return (int)DISPALYCOLOR.忙碌;

                case ShowType.xa:
                    return (int)DISPALYCOLOR.离线;
            }
            return (int)DISPALYCOLOR.离线;
        }
        #endregion

        #region 得到 roster 图标并加名树节点
        public static void GetRosterImageIndex(TreeNode node, PresenceType presType, ShowType showType)
        {
            // Reuses the index lookup and applies it to a tree node. The node gets a colour per
            // state, a tooltip with its text plus the state label, and the same index for its
            // normal and selected images.
            int imageIndex = GetRosterImageIndex(presType, showType);
            switch (imageIndex)
            {
                case (int)DISPALYCOLOR.在线:
                    node.ForeColor = Color.RoyalBlue;
                    break;
                case (int)DISPALYCOLOR.离开:
                    node.ForeColor = Color.Goldenrod;
                    break;
                case (int)DISPALYCOLOR.忙碌:
                    node.ForeColor = Color.Red;
                    break;
                case (int)DISPALYCOLOR.离线:
                    node.ForeColor = Color.DarkGray;
                    break;
                default:
                    node.ForeColor = Color.DarkGray;
                    break;
            }
            node.ToolTipText = node.Text + " " + Util.GetState(showType);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
        }
        #endregion

        #region 获取客户端状态
        /// <summary>
        /// 获取客户端状态
        /// </summary>
        /// <param name="type">状态类型</param>
        public static string GetState(ShowType type)
        {
            // Any show value outside the four listed returns the fallback error label.
            switch (type)
            {
                case ShowType.NONE: return "空闲";

                case ShowType.away: return "离开";

                case ShowType.dnd: return "忙碌";

                case ShowType.xa: return "离线";
            }
            return "错误";
        }
        #endregion



        #region 分解组(StrGroups)
        /// <summary>
        /// 分解组
        /// </summary>
        /// <param name="StrGroups">分组</param>
        public static Hashtable ParseGroups(string StrGroups)
        {

            // Returns null, not an empty table, for null or empty input; OnGetPrivateGroupsResult
            // checks for blank text before calling.
            if (string.IsNullOrEmpty(StrGroups))
            {
                return null;
            }

            Hashtable hashGroups = new Hashtable();

            string[] arrGroups = StrGroups.Split(SEMICOLON);//组之间以分号分开

            string key = null;
            string val = null;

            // Each segment is cut at its first comma: "0,Friends" gives key "0" and value
            // "Friends", and "2,A,B" gives key "2" and value "A,B". A segment without a comma,
            // including the empty one after a trailing semicolon, makes IndexOf return -1 and
            // Substring throw. A repeated key makes Hashtable.Add throw.
            foreach (string str in arrGroups)//组内格式  0,name
            {
                key = str.Substring(0, str.IndexOf(COMMA));
                val = str.Substring(str.IndexOf(COMMA) + 1);
                hashGroups.Add(key, val);
            }

            return hashGroups;
        }
        #endregion

        #region 分组拼接
        /// <summary>
        /// 分组拼接
        /// </summary>
        /// <param name="hashGroups">保存分组的Hashtable 引用。</param>
        public static string CombinationGroup(Hashtable hashGroups)
        {
            // Stays null when the table is empty, so the result is null rather than an empty
            // string.
            string strGroups = null;

            if (hashGroups.Count > 0)
            {
                foreach (string key in hashGroups.Keys)
                {
                    // Appends "key,value;" for each entry in the Hashtable's enumeration order,
                    // which need not be insertion order, then cuts the last semicolon.
                    // {"0":"Friends","1":"Work"} can therefore come out as "0,Friends;1,Work" or
                    // with the two groups swapped.
                    strGroups += key + COMMA + hashGroups[key] + SEMICOLON;
                }
                strGroups = strGroups.Substring(0, strGroups.LastIndexOf(SEMICOLON));
            }

            return strGroups;
        }
        #endregion


        #region 获取远程IP地址
        /// <summary>
        /// 获取远程IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetRemoteIp()
        {
            // Asks the TagCode web service at the URL configured in EP.Data for this client's
            // address. An empty answer, or any exception, returns the current local time string
            // instead, so the result is never empty. CheckNetWork compares this value with the
            // host a peer reports.
            try
            {
                TagCode.TagCode tc = new TagCode.TagCode();
                tc.Url = Util.QueryUrl("TagCode");
                string remoteip = tc.GetIP();
                remoteip = (remoteip == null || remoteip == "") ? DateTime.Now.ToString() : remoteip;
                return remoteip;
            }
            catch
            {
                return DateTime.Now.ToString();
            }
        }

        /// <summary>
        /// 查询配置文件
        /// </summary>
        /// <param name="wsName">节点名称</param>
        /// <returns>URL</returns>
        public static string QueryUrl(string wsName)
        {
            // Loads EP.Data from the application folder as XML and returns the inner text of
            // SystemConfig/wsName. A missing file or missing node is logged to the
            // unhandled-exception log and yields an empty string; malformed XML makes Load throw.
            if (File.Exists(AppPath + "EP.Data"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(AppPath + "EP.Data");
                XmlNode nRoot = xmlDoc.SelectSingleNode("SystemConfig");
                XmlNode nodeCon = nRoot != null ? nRoot.SelectSingleNode(wsName) : null;
                if (nodeCon != null)
                    return nodeCon.InnerText;
                else
                {
                    WriterLog("[" + System.DateTime.Now.ToString() + "]EP.Data，配置文损坏！", "未处理异常.log");
                    return "";
                }
            }
            else
            {
                WriterLog("[" + System.DateTime.Now.ToString() + "]EP.Data，配置文件不存在！", "未处理异常.log");
                return "";
            }
        }

        public static bool GetUserStatus(string jidBare)
        {
            // The JID is normalized with CheckIsWebJid, so an ordinary contact's status is
            // requested by its lower-cased bare JID.
            Jid cjid = new Jid(jidBare);
            jidBare = CheckIsWebJid(cjid.ToString());

            // Targets the presence plugin on the JID's own server at the management port from
            // GetManagePort, which is 9090 when SystemConfig.Data cannot be read, and asks for an
            // XML answer.
            string ManageUrl = "http://" + cjid.Server + ":" + GetManagePort() + "/plugins/presence/status?type=xml&jid=";
            try
            {
                Uri myUri = new Uri(ManageUrl + jidBare);
                HttpWebRequest webRequset = (HttpWebRequest)HttpWebRequest.Create(myUri);
                webRequset.Method = "POST";
                webRequset.ContentType = "application/x-www-form-urlencoded";
                webRequset.ContentLength = 0;
                webRequset.CookieContainer = new CookieContainer();

                // An empty POST body is written to match ContentLength 0 before the response is
                // read.
                webRequset.GetRequestStream().Write(new byte[0], 0, 0);
                HttpWebResponse webResponse = (HttpWebResponse)webRequset.GetResponse();
                StreamReader Reader = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding("GB2312"));
                string responseContent = Reader.ReadToEnd().Trim();
                Reader.Close();

                webRequset.Abort();
                webResponse.Close();
                responseContent = responseContent.ToLower();
                // The user counts as online only when the lower-cased answer contains a <priority>
                // tag. Any exception, including an HTTP error status thrown by GetResponse,
                // returns false, the same answer as offline.
                if (responseContent.Contains("<priority>"))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }
        #endregion

        #region 加载过程中需要关闭的进程
        /// <summary>
        /// 关闭进程
        /// </summary>
        /// <param name="processName"> 进程名称</param>
        public static void StopProcess(string processName)
        {
            try
            {
                // Each process with that name is first asked to close its main window. Only when
                // CloseMainWindow returns false, because there is no main window or the message
                // could not be posted, is the process killed. A process that accepts the close
                // request is not waited for.
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(processName);
                foreach (System.Diagnostics.Process p in ps)
                {
                    //杀掉进程
                    if (!p.CloseMainWindow())
                    {//如果没有主窗口
                        p.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查进程
        /// </summary>
        /// <param name="processName">进程名</param>
        /// <returns>如果进程存在 返回true，否则返回false</returns>
        public static bool CheckProcess(string processName)
        {
            bool isExist = false;
            try
            {
                // True when at least one process has that name; any exception during the lookup is
                // treated as not running.
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(processName);
                foreach (System.Diagnostics.Process p in ps)
                {
                    isExist = true;
                }
            }
            catch
            {
                isExist = false;
            }
            return isExist;
        }
        #endregion

        #region OpenFire Manage 端口
        private static string _managePort = string.Empty;

        /// <summary>
        /// Get Manage Port
        /// </summary>
        /// <returns></returns>
        private static string GetManagePort()
        {
            // Read from the ManagePort tag of SystemConfig.Data and cached. Any load or read
            // exception caches 9090 instead. A blank tag trims to an empty string, which leaves
            // the cache empty, so the file is read again on the next call.
            if (string.IsNullOrEmpty(_managePort))
            {
                try
                {
                    Document configDom = new Document();

                    configDom.LoadFile(AppPath + "SystemConfig.Data");
                    _managePort = configDom.RootElement.GetTag("ManagePort").Trim();
                }
                catch (Exception)
                {
                    _managePort = "9090";
                }
            }

            return _managePort;
        }
        #endregion

        #region 加密
        /// <summary>
        /// DES加密字符串  由于开发包老版本 ，加密与解密算法无法改变   且  公司所有产品都在使用此方法
        /// </summary>
        /// <param name="pToEncrypt">要加密的密码</param>
        /// <returns>返回加密密码</returns>

        public static string DesEncrypt(string pToEncrypt)
        {
            try
            {
                // The text becomes bytes via Encoding.Default and is encrypted with DES, using the
                // ASCII bytes of this same literal as both key and IV, then returned as uppercase
                // hex. DesDecrypt reverses this only with the identical literal and
                // Encoding.Default. Any exception returns an empty string.
                string sKey = "CHANGEME";

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.Default.GetBytes(pToEncrypt);

                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();

                StringBuilder ret = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    // Two hex characters per byte, e.g. bytes 0x0A and 0xFF become "0AFF". The
                    // output is twice the ciphertext length, and with the default padding the
                    // ciphertext is a multiple of the 8-byte DES block.
                    ret.AppendFormat("{0:X2}", b);
                }
                string result = ret.ToString();

                return result;
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// DES解密字符串      由于开发包老版本 ，加密与解密算法无法改变   且  公司所有产品都在使用此方法
        /// </summary>
        /// <param name="pToDecrypt">要解密的密码</param>
        /// <returns>返回解密密码</returns>
        public static string DesDecrypt(string pToDecrypt)
        {
            try
            {
                string sKey = "CHANGEME";
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();

                // Each pair of hex characters becomes one byte, so "0AFF" gives {0x0A, 0xFF}. An
                // odd trailing character is ignored, and a non-hex pair throws, which ends in an
                // empty string.
                byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
                for (int x = 0; x < pToDecrypt.Length / 2; x++)
                {
                    int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }

                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();

                // Decoded with Encoding.Default to match DesEncrypt. A padding failure from
                // FlushFinalBlock, such as one caused by damaged input, is caught and returns an
                // empty string.
                return System.Text.Encoding.Default.GetString(ms.ToArray());
            }
            catch (Exception ex)
            {
                return "";
            }


        }

        #endregion

        #region 简体/繁体 转换
        /// <summary>Strings.StrConv; where the platform has no Chinese mapping (Mono) OpenCC does it.</summary>
        private static string StrConv(string s, VbStrConv conversion)
        {
            // Passes LCID 0 to Strings.StrConv. The fallback uses the t2s configuration for
            // simplified output and s2t for traditional output.
            try { return Strings.StrConv(s, conversion, 0); }
            catch (PlatformNotSupportedException) { return OpenCC.ChineseConverter.Convert(s, conversion == VbStrConv.SimplifiedChinese ? "t2s.json" : "s2t.json"); }
        }
        /// <summary>
        /// 繁体转简体
        /// </summary>
        /// <param name="s">要转换的字符串</param>
        /// <returns>返回简体字符串</returns>
        public static string ToSimplifiedChinese(string s)
        {

            return StrConv(s, VbStrConv.SimplifiedChinese);

        }
        /// <summary>
        /// 繁体转简体
        /// </summary>
        /// <param name="filename">要转换的文件名</param>
        /// <param name="encoding">要转换的文件 编码方式</param>
        /// <param name="outFilename">要输出的文件名</param>
        /// <param name="outEncoding">要输出的文件编码</param>
        public static void ToSimplifiedChinese(string filename, Encoding encoding, string outFilename, Encoding outEncoding)
        {

            // The whole input file is read into memory and written in one call, and the output
            // file is overwritten rather than appended.
            StreamReader sr = new StreamReader(filename, encoding);

            StreamWriter sw = new StreamWriter(outFilename, false, outEncoding);

            try
            {

                sw.Write(StrConv(sr.ReadToEnd(), VbStrConv.SimplifiedChinese));

                sw.Flush();

            }

            finally
            {

                sw.Close();

                sr.Close();

            }
        }
        /// <summary>
        /// 简体转繁体
        /// </summary>
        /// <param name="s">要转换的字符串</param>
        /// <returns>返回繁体字符串</returns>
        public static string ToTraditionalChinese(string s)
        {



            return StrConv(s, VbStrConv.TraditionalChinese);
        }
        /// <summary>
        /// 简体转繁体
        /// </summary>
        /// <param name="filename">要转换的文件名</param>
        /// <param name="encoding">要转换的文件编码方式</param>
        /// <param name="outFilename">要输出的文件名</param>
        /// <param name="outEncoding">要输出的文件编码</param>
        public static void ToTraditionalChinese(string filename, Encoding encoding, string outFilename, Encoding outEncoding)
        {

            // Mirrors the simplified-file converter with the traditional mapping; the output file
            // is overwritten.
            StreamReader sr = new StreamReader(filename, encoding);

            StreamWriter sw = new StreamWriter(outFilename, false, outEncoding);

            try
            {



                sw.Write(StrConv(sr.ReadToEnd(), VbStrConv.TraditionalChinese));

                sw.Flush();

            }

            finally
            {

                sw.Close();

                sr.Close();

            }
        }
        #endregion

        #region 写日志
        /// <summary>
        /// 日志信息
        /// </summary>
        /// <param name="log">日志信息</param>
        /// <param name="fileName">日志名称</param>
        public static void WriterLog(string log,string fileName)
        {
            // Appends one line to Log\fileName under the application folder, creating the folder
            // first if needed. The file-transfer debug log is written only when OpenLog.txt exists
            // in the application folder. Every exception is swallowed, so logging never interrupts
            // the caller.
            try
            {
                //强制关闭日志记录
                if (fileName == "文件传输调试.log" && !System.IO.File.Exists(AppPath + "OpenLog.txt"))
                    return;
                System.IO.Directory.CreateDirectory(Util.AppPath + "Log\\");
                System.IO.StreamWriter wLog = new System.IO.StreamWriter(AppPath + "Log\\" + fileName, true);
                wLog.WriteLine(log);
                wLog.Flush();
                wLog.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 日志信息
        /// </summary>
        /// <param name="log">日志信息</param>
        /// 默认写此日志              
        public static void WriterLog(string log)
        {
            // The single-argument form writes to the default log file Jallevio.log.
            WriterLog(log, "Jallevio.log");
        }

        #endregion

        #region 文件大小格式化
        public static string HRSize(long lBytes)
        {
            // Up to and including 1024 bytes, the size prints as whole Bytes (1024 → "1024
            // Bytes"). Above that it prints KB with one decimal while under 1,048,576 (1536 → "1.5
            // KB"), and MB otherwise (1572864 → "1.5 MB"). Sizes of a gigabyte and more still
            // print as MB, and the decimal separator follows the current culture.
            StringBuilder sb = new StringBuilder();

            string strUnit = "Bytes";
            float fBytes = 0;
            if (lBytes > 1024)
            {
                if (lBytes < 1024 * 1024)
                {
                    strUnit = "KB";
                    fBytes = Convert.ToSingle(lBytes) / 1024;
                }
                else
                {
                    strUnit = "MB";
                    fBytes = Convert.ToSingle(lBytes) / 1048576;
                }

                sb.AppendFormat("{0:0.0} {1}", fBytes, strUnit);
            }
            else
            {
                fBytes = Convert.ToSingle(lBytes);
                sb.AppendFormat("{0:0} {1}", fBytes, strUnit);
            }
            return sb.ToString();
        }
        #endregion

        #region 设置工作集大小
        /// <summary>
        /// Called by ReduceMemory with -1 for both sizes, which asks Windows to trim the process's
        /// working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, Int32 min, Int32 max);

        #endregion

        #region BYTE数组转图片
        public static Image ConvertBytesToImage(byte[] buffer)
        {
            // The image is copied into a new Bitmap before the source image and stream are
            // released. An Image loaded from a stream needs that stream to stay open, and the copy
            // has no such tie.
            MemoryStream ms = new MemoryStream(buffer);
            ms.Position = 0;
            Image img;
            using (Image src = Image.FromStream(ms))
            {
                img = new Bitmap(src);
            }
            ms.Close();
            return img;
        }
        #endregion

        #region 图片转字节数组

        public static byte[] ConverImageToBytes(Image image)
        {
            MemoryStream ms = new MemoryStream();
            // The image is saved as JPEG regardless of its original format, so any transparency is
            // lost and the pixels are re-compressed.
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();

        }
        public static byte[] ConverImageToBytes(string fielName)
        {
            FileInfo first = new FileInfo(fielName);
            byte[] mybyte = new byte[first.Length];
            using (FileStream fs = first.OpenRead())
            {
                fs.Read(mybyte, 0, (int)(first.Length));
            }
            return mybyte;
        }
        #endregion

        #region 获取文件摘要图标
        public static Image GetImageByFileName(string fileName)
        {
            // Returns null for a null or empty name or a file that does not exist. Otherwise
            // SHGetFileInfo with SHGFI_ICON | SHGFI_SMALLICON fills fi.hIcon with the file's small
            // shell icon, and the returned bitmap is drawn from that handle.
            if (fileName == null || fileName.Equals(string.Empty))
                return null;

            if (!File.Exists(fileName))
                return null;

            SHFILEINFO fi = new SHFILEINFO();
            Win32.SHGetFileInfo(fileName, 0, ref fi,
                (uint)Marshal.SizeOf(fi),
                0x100u | 0x1u); // SHGFI_ICON | SHGFI_SMALLICON

            Icon sysIcon = Icon.FromHandle(fi.hIcon);

            return sysIcon.ToBitmap();
        }
        #endregion

        #region 获取常见文件格式图标
        public static Image GetImageByFileType(string fileType, bool isLarge)
        {
            if (fileType == null || fileType.Equals(string.Empty))
                return null;

            RegistryKey key = null;
            string type = null;
            string path = null;
            string root = System.Environment.SystemDirectory + "\\";

            // An extension such as ".txt" is resolved in two registry steps: HKCR\.txt gives a
            // class name, and HKCR\class\DefaultIcon gives a "file,index" string. When either step
            // finds nothing, index 0 of shell32.dll is used. The keys are opened with write
            // access, so a permission failure is caught, logged, and falls back to that default.
            // Input not starting with a dot gets index 3 of shell32.dll.
            if (fileType[0] == '.')
            {
                try
                {
                    key = Registry.ClassesRoot.OpenSubKey(fileType, true);
                    if (key != null)
                    {
                        type = key.GetValue("") as string;
                        key.Close();

                        key = Registry.ClassesRoot.OpenSubKey(type + "\\DefaultIcon", true);
                        if (key != null)
                        {
                            path = key.GetValue("") as string;
                            key.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    WriterLog(DateTime.Now.ToString() + "写注册表失败，详细信息：" + ex.Message, "userinfo.log");
                }

                if (path == null)
                    path = root + "shell32.dll,0";
            }
            else
            {
                path = root + "shell32.dll,3";
            }

            // A value that doesn't split into exactly two parts, such as a DefaultIcon entry with
            // no index or with a comma inside its path, falls back to index 2 of shell32.dll.
            string[] paths = path.Split(',');
            if (paths.Length != 2)
                paths = new string[] { root + "shell32.dll", "2" };

            Icon sysIcon = null;
            try
            {
                int[] smallIcon = new int[1];
                int[] bigIcon = new int[1];
                Win32.ExtractIconEx(paths[0], int.Parse(paths[1]), bigIcon, smallIcon, 1);

                // The icon handle is read from the one-element array that matches isLarge. Any
                // exception in this block, including a non-numeric index from int.Parse, leaves
                // sysIcon null, and the method then returns null.
                IntPtr hIcon = new IntPtr(isLarge ? bigIcon[0] : smallIcon[0]);
                sysIcon = Icon.FromHandle(hIcon);

            }
            catch (Exception)
            {

            }

            return sysIcon == null ? null : sysIcon.ToBitmap();
        }
        #endregion

        #region 剔除HTML标签
        public static string ConvertHtmlToText(string html)
        {
            // Removes everything from each '<' up to the next '>' after it, e.g. "a<b>c</b>" →
            // "ac". A '<' with no later '>' stops the loop, and the rest of the text is kept.
            // Entities are decoded only after tag removal, so an encoded "&lt;b&gt;" survives as
            // the literal text "<b>".
            while (html.Contains("<") && html.Contains(">"))
            {
                int a = html.IndexOf('<');
                int b = html.IndexOf('>', a);
                if (b < 0)
                    break;
                html = html.Remove(a, b - a + 1);
            }
            return SiftHtml(html);
        }
        /// <summary>
        /// 过滤HTML字符串，大小写无关
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private static string SiftHtml(string html)
        {
            //替换单引号标记
            if (html.Contains("&#039;"))
            {
                html = html.Replace("&#039;", "'");
            }
            //替换双引号标记
            if (html.Contains("&#034;"))
            {
                html = html.Replace("&#034;", "\"");
            }
            //替换小于标记
            if (html.Contains("&lt;"))
            {
                html = html.Replace("&lt;", "<");
            }
            //替换大于标记
            if (html.Contains("&gt;"))
            {
                html = html.Replace("&gt;", ">");
            }
            //替换和标记
            if (html.Contains("&amp;"))
            {
                html = html.Replace("&amp;", "&");
            }
            //替换空格标记
            if (html.Contains("&nbsp;"))
            {
                html = html.Replace("&nbsp;", " ");
            }
            return html;
        }

        #endregion
        #region 改变图片的大小
        /// <summary>
        /// 改变图片的大小
        /// </summary>
        /// <param name="image">图片</param>
        /// <param name="width">宽度</param>
        /// <returns></returns>
        public static Image ChangImage(Image image, float width)
        {
            // An image no wider than width keeps its size; a wider one is scaled to that width
            // with the height following the same ratio, rounding halves away from zero. For
            // example, 800×600 at width 400 divides both sides by 2.0 to give 400×300, and
            // 1000×333 gives 400×133.2 → 133. GetThumbnailImage returns a new image in both cases.
            int iheight = image.Height;
            int iwidth = image.Width;
            if (image.Width > Convert.ToInt32(width))
            {
                iwidth = Convert.ToInt32(Math.Round(float.Parse(iwidth.ToString()) / (float.Parse(image.Width.ToString()) / width), 0, MidpointRounding.AwayFromZero));
                iheight = Convert.ToInt32(Math.Round(float.Parse(iheight.ToString()) / (float.Parse(image.Width.ToString()) / width), 0, MidpointRounding.AwayFromZero));
            }
            Image sizeimage = image.GetThumbnailImage(iwidth, iheight, null, IntPtr.Zero);
            return sizeimage;



        }
        #endregion

        #region 播放声音
        public static void Play(string strFileName)
        {
            SoundPlay.PlaySound(strFileName, IntPtr.Zero, PlaySoundFlags.SND_ASYNC);
        }

        public static void PlayCall(string strFileName)
        {
            // Loops the file until another PlaySound call stops it. SND_NODEFAULT keeps the system
            // default sound from playing when the file can't be found.
            SoundPlay.PlaySound(strFileName, IntPtr.Zero, PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_NODEFAULT
                | PlaySoundFlags.SND_LOOP | PlaySoundFlags.SND_FILENAME);
        }
        #endregion

        #region 检查是否为局域网

        public static bool CheckNetWork(string Rip, string Rhost)
        {
            try
            {
                // Any address containing "proxy." counts as reachable at once. Otherwise the
                // peer's reported host must equal this client's public address, which GetRemoteIp
                // fetches once and caches in RemoteIP. After that, the loop returns true as soon
                // as any local address has a dot after its first character, which every IPv4
                // address has. Exceptions are logged to the file-transfer debug log and return
                // false.
                if (Rip.ToLower().Contains("proxy."))
                    return true;
                if (RemoteIP.Equals(""))
                    RemoteIP = GetRemoteIp();
                if (!Rhost.Equals(RemoteIP))
                    return false;
                string name = System.Net.Dns.GetHostName();
                System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(name);
                for (int i = 0; i < ipEntry.AddressList.Length; i++)
                {
                    string strIP = ipEntry.AddressList[i].ToString();
                    int j = strIP.LastIndexOf('.');
                    if (j > 0)
                    {
                        return true;
                    }

                }
                return false;
            }
            catch (Exception ex)
            {
                WriterLog("[" + System.DateTime.Now.ToString() + "]接收端，检测IP" + Rip + "是否可以内网传输，出错：\u3000" + ex.Message.ToString(), ("文件传输调试.log"));
                return false;
            }

        }
        #endregion



        #region 检查是否为第三方IM账户
        public static bool CheckIsOtherIm(Jid jid)
        {
            // Each listed IMtype name is lower-cased and searched for inside the JID's server
            // name. A server containing "icq" matches ICQ, and because this is a substring test,
            // "aim" matches any server name that contains those letters. default(IMtype) is in the
            // list as well, so the enum member with value zero also counts.
            List<IMtype> imlist = new List<IMtype>(new IMtype[] { 
                default(IMtype),
                IMtype.Yahoo,
                IMtype.gtalk,
                IMtype.AIM,
                IMtype.ICQ ,
                IMtype.IRC ,
                IMtype.QQ 
            });
            foreach (IMtype imtype in imlist)
            {
                if (jid.Server.Contains(imtype.ToString().ToLower()))
                    return true;
            }
            return false;
        }
        #endregion

        #region 替换JID

        public static string CheckReplaceJid(string jid)
        {
            // Both the escaped sequence \40 and every '%' become '@'. For example, "user\40host" →
            // "user@host" and "user%host" → "user@host".
            if (jid.Contains("\\40") || jid.Contains("%"))
            {
                jid = jid.Replace("\\40", "@").Replace("%", "@");
            }
            return jid;
        }


        #endregion

        #region 检查是否为第三方Im账户

        public static bool CheckIsIMAccount(Jid jid)
        {
            // Decided by server-name length alone: any JID whose server has a different number of
            // characters than the current connection's server counts as a third-party account.
            if (jid.Server.Length != AgsConnection.CurrentAgsConnection.Server.Length)
                return true;
            else
                return false;
        }

        #endregion


        #region 释放内存
        public static void ReduceMemory()
        {
            // Acts only when the working set is at least 50,000,000 bytes and the OS is NT-based.
            // It then forces a full collection, waits for finalizers, and trims the working set,
            // which pages memory out rather than releasing it.
            long vmemory = 50000000; //有界量  超过50M ,
            Process myprocess = Process.GetCurrentProcess();
            if (myprocess.WorkingSet64 >= vmemory && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        #endregion

        //清空全局资源
        public static void ClearGrobalMemory()
        {

            // Resets the video/remote-help flag and empties the list kept by AddVAFRuser.
            IsAvOrRemotHelp = false;
            if (RequestUser_VAFileRemoteList != null && RequestUser_VAFileRemoteList.Count > 0)
            {
                RequestUser_VAFileRemoteList.Clear();
            }
        }

        #region 是否正在视频接收文件
        public static bool IsAvOrRemotHelp = false;
        private static List<string> RequestUser_VAFileRemoteList = new List<string>();
        public static void AddVAFRuser(string jid)
        {
            // Only web-account JIDs, or JIDs whose text contains the Client resource name, are
            // recorded. The list keeps duplicates, and DelVAFRuser removes one occurrence per
            // call.
            if (Util.CheckIsWebJid(new Jid(jid)) || jid.Contains(XmppResourseType.Client.ToString()))
            {
                if (jid != null && !jid.Equals(""))
                    RequestUser_VAFileRemoteList.Add(jid);
            }
        }
        public static void DelVAFRuser(string jid)
        {
            if (jid != null && !jid.Equals(""))
            {
                if (RequestUser_VAFileRemoteList.Count > 0)
                {
                    if (RequestUser_VAFileRemoteList.Contains(jid))
                        RequestUser_VAFileRemoteList.Remove(jid);
                }
            }
        }
        public static bool IIFVAFRuser(string jid)
        {
            if (jid != null && !jid.Equals(""))
            {
                if (RequestUser_VAFileRemoteList.Contains(jid))
                    return true;
                else
                    return false;
            }
            else
                return false;

        }
        #endregion

        #region FaseStyle 转换
        /// <summary>
        /// 初始化字体
        /// </summary>
        public static void InitFont()
        {
            // Queries the local db4o store for FontStyle objects whose _name field is "fontStyle".
            // When none exists, a default FontStyle is stored and becomes CruuFont; otherwise the
            // first match becomes CruuFont.
            IQuery q = FaqLocalDBHelper.Current.Query;
            q.Descend("_name").Constrain("fontStyle");
            IObjectSet os = FaqLocalDBHelper.Current.RetrieveObject<Model.FontStyle>(q);
            if (os.Count <= 0)
            {
                SaveFont(new Model.FontStyle());
            }
            else
            {
                Model.FontStyle font = os[0] as Model.FontStyle;
                CruuFont = font;
            }
        }
        /// <summary>
        /// 保存字体
        /// </summary>
        /// <param name="font"></param>
        public static void SaveFont(Model.FontStyle font)
        {
            CruuFont = font;
            // Every stored FontStyle is deleted before the new one is stored, keeping a single
            // font record for InitFont to read back.
            FaqLocalDBHelper.Current.DeleteObjects<Model.FontStyle>(delegate(Model.FontStyle temp) { return true; });
            FaqLocalDBHelper.Current.StoreObject<Model.FontStyle>(font);
        }
        #endregion

        #region 当前时间
        public static string GetNowTime()
        {
            DateTime dttime = DateTime.Now;
            return dttime.ToString();
        }
        #endregion

        #region 获取时间戳
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // The start value is converted to local time before the subtraction, and the round
            // trip through ToString and Parse drops the fraction of the current second.
            DateTime dateStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); //当地时区   
            DateTime date = DateTime.Parse(DateTime.Now.ToString());
            TimeSpan toNow = date.Subtract(dateStart);
            string tick = toNow.Ticks.ToString();
            //去除最后7位
            tick = tick.Substring(0, tick.Length - 7);
            return tick;
        }
        #endregion

        #region 判断是否为Web帐户
        /// <summary>
        /// 判断是否为Web帐户
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        public static string CheckIsWebJid(string jid)
        {
            // Returns the input unchanged when it is null, empty or has no '@'. Otherwise, a JID
            // whose user part differs case-insensitively from WebAccUser is cut to its bare form,
            // while the web account's JID keeps its resource. Both results are lower-cased, e.g.
            // "Bob@Srv/Home" → "bob@srv". WebAccUser must be set before any call with an '@'.
            if (jid == null || jid == string.Empty || jid.Contains("@") == false)
                return jid;
            string temp = jid;
            if (!new Jid(temp).User.ToLower().Equals(WebAccUser.ToLower()))
                temp = new Jid(jid).Bare;
            return temp.ToLower();
        }

        public static string WebAccUser
        {
            get
            {
                return _webAccUser;
            }
            set
            {
                _webAccUser = value;
            }
        }

        public static bool CheckIsWebJid(Jid jid)
        {
            // Only answers whether the JID belongs to the web account: false when there is no '@',
            // otherwise a case-insensitive comparison of the user part against WebAccUser.
            if (jid.ToString().Contains("@") == false)
                return false;
            if ((object)jid != null && jid.User.ToLower().Equals(WebAccUser.ToLower()))
                return true;
            else return false;
        }
        #endregion



    }
}
