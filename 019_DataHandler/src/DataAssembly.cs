/*
 * Holds the process-wide web-service proxies and handler objects in static fields, so every caller
 * shares one instance of each. A proxy's Url starts at its constructor default and is replaced by
 * the Update methods. Those methods read an endpoint name from the SystemConfig element of
 * EPR.Data or EP.Data in the startup folder, and an empty lookup leaves the previous Url in place.
 * Handlers reach the proxies through the internal fields. The AgentToWebClientHandler and
 * ServersHandler constructors call an Update method, so building the handler fields at type
 * initialization already points those proxies at configured endpoints. Small helpers classify chat
 * JIDs, hash strings with MD5 and split '#'-separated results.
 */
using System;
using System.Web;
using System.Net;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Resources;
using System.Xml;
using IxdaVia;

using DataHandler.DCService;
using DataHandler.ServiceReference;
using DataHandler.ServerWeb;
using DataHandler.OnlineService;
using DataHandler.ServicePointManage;
using DataHandler.OnlineServiceEP;
using DataHandler.SendScheduleSMSMan;
using DataHandler.EpBulletinMan;
using DataHandler.AgentReportsMan;
using DataHandler.WebChatInviteMan;
using DataHandler.SNSSInfoMan;
using Model;

namespace DataHandler
{
    public class DataAssembly
    {
        #region 变量定义

        /// <summary>
        /// Static initializers run in textual order, so these proxies exist before the handler
        /// fields below are built. Handler constructors such as AgentToWebClientHandler's set
        /// Service.Url, which would hit a null reference if the handler fields were moved above the
        /// proxies.
        /// </summary>
        internal static IMData Service = new IMData();
        internal static WebService FileHandlerService = new WebService();
        internal static Eprivate ep = new Eprivate();
        /// <summary>
        /// clientAss and olservice are separate instances of the same proxy type.
        /// UpdateAssessmentUrl points the first at the Assessment entry and UpdateOlServiceUrl
        /// points the second at the OnlineService entry, so the two can target different endpoints.
        /// </summary>
        internal static OnlineService.OnlineService clientAss = new OnlineService.OnlineService();
        internal static OnlineService.OnlineService olservice = new OnlineService.OnlineService();
        internal static ServicePointMan spm = new ServicePointMan();
        internal static DataHandler.OnlineServiceEP.OnlineServiceEP osep = new DataHandler.OnlineServiceEP.OnlineServiceEP();
        internal static SendScheduleSMS _SendScheduleSMS = new SendScheduleSMS();
        internal static EpBulletin _EpBulletin = new EpBulletin();
        internal static AgentReports _agentReportsMan = new AgentReports();
        internal static WebChatInvite _webChatInvite = new WebChatInvite();
        internal static WSSNSSInfo _snssInfoMan = new WSSNSSInfo();        
        /// <summary>
        /// Each handler is created once, during type initialization, and shared by every caller
        /// through the read-only properties below. An exception escaping a handler constructor,
        /// such as an unreadable config file, makes the whole DataAssembly type unusable with a
        /// TypeInitializationException.
        /// </summary>
        private static Handler.ClientAssHandler _clientAssHandler = new Handler.ClientAssHandler();
        private static Handler.AgentToAgentHandler _agentToAgent = new Handler.AgentToAgentHandler();
        private static Handler.AgentToImHandler _agentToIm = new Handler.AgentToImHandler();
        private static Handler.AgentToSkypeHandler _agentToSkype = new Handler.AgentToSkypeHandler();
        private static Handler.AgentToQQHandler _agentToQQ = new Handler.AgentToQQHandler();
        private static Handler.ServiceRequestHandler _request = new Handler.ServiceRequestHandler();
        private static Handler.AgentToWebClientHandler _agentToWebClient = new Handler.AgentToWebClientHandler();
        private static Handler.UploadHandler _upload = new Handler.UploadHandler();
        private static Handler.ServicePointHandler _servicePointHandler = new Handler.ServicePointHandler();
        private static Handler.OnlineServiceEPHandler _onlineServiceEPHandler = new Handler.OnlineServiceEPHandler();
        private static Handler.SendScheduleSMSHandler _sendSSMS = new Handler.SendScheduleSMSHandler();
        private static Handler.RightsManageHandler _RightsManage = new Handler.RightsManageHandler();
        private static Handler.ServersHandler _serversHandler = new Handler.ServersHandler();
        private static Handler.ServerUrlHandler _serverUrlHandler = new Handler.ServerUrlHandler();
        private static Handler.OnlineServiceHandler _onlineServiceHandler = new Handler.OnlineServiceHandler();
        private static Handler.OnlineServiceURLHandler _onlineServiceURLHandler = new Handler.OnlineServiceURLHandler();
        private static Handler.EPBulletinHandler _epBulletinHandler = new Handler.EPBulletinHandler();
        private static Handler.AgentReportsHandler _agentReportsHandler = new Handler.AgentReportsHandler();
        private static Handler.WebChatInviteHandler _webChatInviteHandler = new Handler.WebChatInviteHandler();
        private static Handler.SNSSInfoHandler _snssInfoHandler = new Handler.SNSSInfoHandler();
        internal const string KEY = "YOUR_SERVICE_KEY";
        public static Dictionary<string, RightManage.UserGroup> _dicUserGroup = new Dictionary<string, RightManage.UserGroup>();
        //客服mini界面代理
        public static Handler.ClientAssHandler ClientAssHandler
        {
            get
            {
                return _clientAssHandler;
            }
        }
        //内部座席代理
        public static Handler.AgentToAgentHandler AgentToAgent
        {
            get
            {
                return _agentToAgent;
            }
        }
        //IM代理
        public static Handler.AgentToImHandler AgentToIm
        {
            get
            {
                return _agentToIm;
            }
        }
        //Skype代理
        public static Handler.AgentToSkypeHandler AgentToSkype
        {
            get
            {
                return _agentToSkype;
            }
        }
        //qq google skype sina msn yahoo等等
        public static Handler.AgentToQQHandler AgentToQQ
        {
            get
            {
                return _agentToQQ;
            }
        }
        //服务请求
        public static Handler.ServiceRequestHandler Request
        {
            get
            {
                return _request;
            }
        }
        //WEB代理
        public static Handler.AgentToWebClientHandler AgentToWebClient
        {
            get
            {
                return _agentToWebClient;
            }
        }
        //上传文件
        public static Handler.UploadHandler Upload
        {
            get
            {
                return _upload;
            }
        }
        //服务点
        public static Handler.ServicePointHandler ServicePoint
        {
            get
            {
                return _servicePointHandler;
            }
        }
        //服务设置
        public static Handler.OnlineServiceEPHandler OnlineServiceEP
        {
            get
            {
                return _onlineServiceEPHandler;
            }
        }
        //定时群发短信
        public static Handler.SendScheduleSMSHandler SendSSMSHandler
        {
            get
            {
                return _sendSSMS;
            }
        }
        
        //判断聊天数据类型：坐席-坐席  坐席-im
        public static DataType GetDataType(agsXMPP.Jid jid)
        {
            // Starts as Unkown but is always replaced, since the last branch has no condition. The
            // checks run in this order: a JID on the current connection's server whose user part
            // contains '_' is AgentToAgent, any other JID on that server is AgentToWebClient, a
            // server containing "qq" is AgentToQQ, and everything else is AgentToIm. For example,
            // user "a_1" on the connection's server gives AgentToAgent, while user "guest" there
            // gives AgentToWebClient. Swapping the first two checks would make every same-server
            // JID a web client.
            DataType dt = DataType.Unkown;
            if (jid.Server.Equals(IxdaVia.AgsConnection.CurrentAgsConnection.Server) && jid.User.Contains("_"))
            {//坐席-坐席
                dt = DataType.AgentToAgent;
            }
            else if (jid.Server.Equals(IxdaVia.AgsConnection.CurrentAgsConnection.Server))
            {//坐席-web客户端
                dt = DataType.AgentToWebClient;
            }
            else if (jid.Server.Contains("qq"))
            {
                dt = DataType.AgentToQQ;
            }
            else
            {//坐席-im
                dt = DataType.AgentToIm;
            }
            return dt;
        }

        public static DataHandler.DCService.IMTypes FindImType(string jid)
        {
            List<DataHandler.DCService.IMTypes> iltp = new List<DataHandler.DCService.IMTypes>();
            iltp.Add(DataHandler.DCService.IMTypes.MSN);
            iltp.Add(DataHandler.DCService.IMTypes.GTALK);
            iltp.Add(DataHandler.DCService.IMTypes.YAHOO);
            foreach (DataHandler.DCService.IMTypes tp in iltp)
            {
                if (jid.ToUpper().Contains(tp.ToString() + "."))
                    return tp;
            }
            // Reached when no candidate matched, so a real MSN JID and an unrecognised JID give
            // the same result.
            return DataHandler.DCService.IMTypes.MSN;
        }

        /// <summary>
        /// 权限管理代理
        /// </summary>
        public static Handler.RightsManageHandler RightsManage
        {
            get { return _RightsManage; }
        }
        /// <summary>
        /// 企业服务方法
        /// </summary>
        public static Handler.ServersHandler ServersHandler
        {
            get { return _serversHandler; }
        }

        //webService地址
        public static Handler.ServerUrlHandler ServerUrlHandler
        {
            get { return _serverUrlHandler; }
        }
        //在线客服
        public static Handler.OnlineServiceHandler OnlineServiceHandler
        {
            get { return _onlineServiceHandler; }
        }
        ////在线客服URL获取
        public static Handler.OnlineServiceURLHandler OnlineServiceURLHandler
        {
            get { return _onlineServiceURLHandler; }
        }

        //公告
        public static Handler.EPBulletinHandler EPBulletinHandler
        {
            get { return _epBulletinHandler; }
        }

        //客服报表
        public static Handler.AgentReportsHandler AgentReportsHandler
        {
            get { return _agentReportsHandler; }
        }

        //邀请
        public static Handler.WebChatInviteHandler WebChatInviteHandler
        {
            get { return _webChatInviteHandler; }
        }
        //短信
        public static Handler.SNSSInfoHandler SNSSInfoHandler
        {
            get { return _snssInfoHandler; }
        }
        #endregion

        /// <summary>
        /// 更新URL地址供WEB SERVICE调用
        /// </summary>
        public static void UpdateDCServiceUrl()
        {
            // Every Update method follows this pattern: look up an endpoint name, and overwrite
            // the proxy's Url only when the lookup returned text. A missing or damaged config file
            // therefore leaves the previous Url in use. The file is read from disk on every call
            // and nothing is cached.
            string url = QueryUrl("DCService");
            if (url != "")
            {
                Service.Url = url;
            }
        }

        public static void UpdateUploadFileUrl()
        {
            string url = QueryUrl("UploadFile");
            if (url != "")
            {
                FileHandlerService.Url = url;
            }
        }

        public static void UpdateAssessmentUrl()
        {
            string url = QueryUrl("Assessment");
            if (url != "")
            {
                clientAss.Url = url;
            }
        }

        /// <summary>
        /// 企业服务器地址
        /// </summary>
        public static void UpdateEpUrl()
        {
            string url = QueryUrl("ServerWebService");
            if (url != "")
            {
                ep.Url = url;
            }
        }

        public static void UpdateOlServiceUrl()
        {
            string url = QueryUrl("OnlineService");
            if (url != "")
            {
                olservice.Url = url;
            }
        }

        public static void UpdateServicePointUrl()
        {
            string url = QueryUrl("ServicePoint");
            if (url != "")
            {
                spm.Url = url;
            }
        }

        public static void UpdateOlServiceEP()
        {
            // This method and UpdateSendSSMS read EP.Data through QueryEPUrl. All the other Update
            // methods read EPR.Data through QueryUrl, so each file must carry its own entries.
            string url = QueryEPUrl("OnlineServiceEP");
            if (url != "")
            {
                osep.Url = url;
            }
        }

        public static void UpdateSendSSMS()
        {
            string url = QueryEPUrl("SendScheduleSMS");
            if (url != "")
            {
                _SendScheduleSMS.Url = url;
            }
        }

        public static void UpdateEPBulletinUrl()
        {
            string url = QueryUrl("Bulletin");
            if (url != "")
            {
                _EpBulletin.Url = url;
            }
        }

        public static void UpdateAgentReportsUrl()
        {
            string url = QueryUrl("AgentReports");
            if (url != "")
            {
                _agentReportsMan.Url = url;
            }
        }

        //短信
        public static void UpdateSNSSInfoUrl()
        {
            string url = QueryUrl("SNSSInfo");
            if (url != "")
            {
                _snssInfoMan.Url = url;
            }
        }

        /// <summary>
        /// 邀请
        /// </summary>
        public static void UpdateWebChatInviteUrl()
        {
            string url = QueryUrl("WebChatInvite");
            // A null or empty result leaves the current Url unchanged, just like the != "" checks
            // above.
            if (!string.IsNullOrEmpty(url))
            {
                _webChatInvite.Url = url;
            }
        }

        /// <summary>
        /// 查询webService地址
        /// </summary>
        /// <param name="wsName">wss的名称</param>
        /// <returns></returns>
        public static string QueryUrl(string wsName)
        {
            // The file is resolved against the executable's folder and parsed again on each call.
            // Only a direct child named wsName under the root SystemConfig element counts; for
            // wsName "DCService" the text of SystemConfig/DCService is returned. A missing file, a
            // different root element or a missing entry is logged and yields an empty string. XML
            // that cannot be parsed throws from Load and reaches the caller, because nothing here
            // catches it.
            if (File.Exists(Application.StartupPath + "\\EPR.Data"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.StartupPath + "\\EPR.Data");
                XmlNode xmlSelect = xmlDoc.SelectSingleNode("SystemConfig");
                // A missing root short-circuits to null, so the damaged-file branch handles it
                // instead of a NullReferenceException.
                XmlNode xmlnode = xmlSelect == null ? null : xmlSelect.SelectSingleNode(wsName);

                if (xmlnode != null)
                {
                    return xmlnode.InnerText;
                }
                else
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]EPR.Data，配置文损坏！", "未处理异常.log");
                    return "";
                }
            }
            else
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EPR.Data，配置文件不存在！", "未处理异常.log");
                return "";
            }
        }

        public static string QueryEPUrl(string wsName)
        {
            // Same lookup as QueryUrl but against EP.Data, and the log messages name this file so
            // the two kinds of failure can be told apart.
            if (File.Exists(Application.StartupPath + "\\EP.Data"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.StartupPath + "\\EP.Data");
                XmlNode xmlSelect = xmlDoc.SelectSingleNode("SystemConfig");
                XmlNode xmlnode = xmlSelect == null ? null : xmlSelect.SelectSingleNode(wsName);

                if (xmlnode != null)
                {
                    return xmlnode.InnerText;
                }
                else
                {
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]EP.Data，配置文损坏！", "未处理异常.log");
                    return "";
                }
            }
            else
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]EP.Data，配置文件不存在！", "未处理异常.log");
                return "";
            }
        }

        public static string GetStrMd5(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // ComputeHash yields 16 bytes, which BitConverter.ToString renders as upper-case hex
            // pairs joined by hyphens. After the hyphens are removed, the result is always 32
            // upper-case hex characters. The input is encoded as UTF-8, and ServersHandler builds
            // its request signatures with this method.
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            t2 = t2.Replace("-", "");
            return t2;
        }

        /// <summary>
        /// 将#分离的字符串转化为数据
        /// </summary>
        /// <param name="result"></param>
        public static string[] GetResultArray(string result)
        {
            // Null or empty input returns null rather than an empty array, so callers must check
            // for null. Split keeps empty pieces: "a#b#" gives "a", "b" and an empty string, and a
            // string without '#' gives a one-element array.
            if (string.IsNullOrEmpty(result))
            {
                return null;
            }
            string[] ary = result.Split('#');
            return ary;
        }

    }
}
