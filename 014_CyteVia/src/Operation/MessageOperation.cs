/*
 * Wraps the SMS web service and part of the local message store for the UI. Each remote call reads
 * the saved Account through DBOperation, builds a GET URL on the service address read from
 * EP.Data, signs it with the uppercase MD5 hex of key fields plus MD5key, and returns the raw
 * response text from GetURLData. Failures come back as string codes rather than exceptions: -99
 * for a missing account or unsupported request, -101 for an exception or failed request. Query
 * methods map the DataAssembly handler's arrays into SendMassage and TimeSendMessage lists, while
 * cycle messages and sent-message deletion go to DBOperation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Db4objects.Db4o.Query;
using CyteVia.Model;
using IxdaVia;
using System.Net;
using System.Web;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using DataHandler;
using SendScheduleSMSMan = DataHandler.SendScheduleSMSMan;

namespace CyteVia.Operation
{
    public class MessageOperation
    {
        /// <summary>
        /// Every account lookup and local read or delete in this class goes through this one
        /// instance, created along with each MessageOperation.
        /// </summary>
        DBOperation m_DBoperation = new DBOperation();

        /// <summary>
        /// 短信发送地址
        /// </summary>
        static string strSMSManager1URL = "";

        SydeTix.AccountHandler ah = new SydeTix.AccountHandler();

        /// <summary>
        /// The address behind this property is static, so the value found by any instance's
        /// constructor is shared by all instances and by the static helpers. It stays empty until
        /// some constructor reads a non-empty SendMsg entry, and every request URL is built on it.
        /// </summary>
        public static string SMSManager1URL
        {
            get
            {
                return strSMSManager1URL;
            }
        }
        public MessageOperation()
        {
            string url = QueryUrl("SendMsg");
            // A failed lookup returns an empty string and leaves the shared address as it was, so
            // an instance created while EP.Data is missing does not erase an address an earlier
            // instance loaded.
            if (!string.IsNullOrEmpty(url))
            {
                strSMSManager1URL = url ;
            }
        }
        #region 用户信息        

        /// <summary>
        /// 发送短信webserivice
        /// </summary>
        string MD5key = "YOUR_SMS_HASH_KEY";

        /// <summary>
        /// 查找URL
        /// </summary>
        /// <param name="wsName"></param>
        /// <returns></returns>
        private string QueryUrl(string wsName)
        {
            // Reads the text of SystemConfig/wsName from EP.Data beside the executable. A missing
            // file, missing root or missing child each log to 未处理异常.log and return an empty
            // string, e.g. wsName "SendMsg" with no SendMsg element gives "".
            if (System.IO.File.Exists(Application.StartupPath + "\\EP.Data"))
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(Application.StartupPath + "\\EP.Data");
                XmlNode xn = xd.SelectSingleNode("SystemConfig");
                // Checks for a missing SystemConfig root so SelectSingleNode is not called on
                // null; that case then falls into the same logged branch as a missing child.
                XmlNode node = xn == null ? null : xn.SelectSingleNode(wsName);
                if (node != null)
                {
                    return node.InnerText;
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


        #endregion

        #region 接口方法
        /// <summary>
        /// 发送消息方法
        /// </summary>
        /// <param name="type">0:立刻 1:定时 2:周期</param>
        /// <param name="Dest">接收电话号码</param>
        /// <param name="Content">消息内容</param>
        /// <param name="SendTime">发送时间</param>
        /// <param name="SendCycle">发送时间规则</param>
        /// <param name="BeginDate">有效开始日期</param>
        /// <param name="EndDate">有效结束日期</param>
        internal string SendMsg(int type, string Dest, string Content, DateTime SendTime, string SendCycle, string BeginDate, string EndDate)
        {
            try
            {
                // The stored account supplies CoID, Acc and pw for every request; with none stored
                // the method answers -99 without contacting the service.
                Account account = m_DBoperation.FindAccount();
                if (account == null)
                {
                    return "-99";
                }
                // Trimming keeps stray spaces out of both the query and the signature; a null
                // field throws here and ends in the catch below as -101.
                string coId = account.UnitId.Trim();
                string acc = account.AccountInfo.Trim();
                string pw = account.PassWord.Trim();
                // Recipients may be separated by ASCII or full-width semicolons; both become '#',
                // e.g. "138;139；137" turns into "138#139#137" before URL encoding.
                Dest = Dest.Replace(";", "#").Replace("；", "#");
                // Stays -99 when type is not 0, 1 or 2, so an unknown type sends no request.
                string jsonResult = "-99";
                if (type == 0)
                {
                    string url = SMSManager1URL + "?m=SendSmsNow&CoID=" + HttpUtility.UrlEncode(coId) + "&Acc=" + HttpUtility.UrlEncode(acc) + "&pw=" + HttpUtility.UrlEncode(pw) + "&Dest=" + HttpUtility.UrlEncode(Dest) + "&Content=" + HttpUtility.UrlEncode(Content);
                    // The signature is the MD5 of the trimmed, unencoded coId + acc + pw followed
                    // by MD5key, e.g. coId "A1", acc "u", pw "p" hash "A1up" plus the key; Dest
                    // and Content are not part of it.
                    url = url + "&hashstr=" + GetStrMd5(coId + acc + pw + MD5key);
                    jsonResult = GetURLData(url);
                }
                else if (type == 1)
                {
                    // Scheduled sending adds SendTime as Unix seconds from DateTimeToTimeStamp; if
                    // that conversion failed, an empty value goes out.
                    string url = SMSManager1URL + "?m=SendSmsOnTime&CoID=" + HttpUtility.UrlEncode(coId) + "&Acc=" + HttpUtility.UrlEncode(acc) + "&pw=" + HttpUtility.UrlEncode(pw) + "&Dest=" + HttpUtility.UrlEncode(Dest) + "&Content=" + HttpUtility.UrlEncode(Content) + "&SendTime=" + DateTimeToTimeStamp(SendTime);
                    url = url + "&hashstr=" + GetStrMd5(coId + acc + pw + MD5key);
                    jsonResult = GetURLData(url);
                }
                else if (type == 2)
                {
                    // Cyclic sending also passes SendCycle, BeginDate and EndDate, appended
                    // exactly as passed in.
                    string url = SMSManager1URL + "?m=SendSmsCycle&CoID=" + HttpUtility.UrlEncode(coId) + "&Acc=" + HttpUtility.UrlEncode(acc) + "&pw=" + HttpUtility.UrlEncode(pw) + "&Dest=" + HttpUtility.UrlEncode(Dest) + "&Content=" + HttpUtility.UrlEncode(Content) + "&SendTime=" + DateTimeToTimeStamp(SendTime) + "&SendCycle=" + SendCycle + "&BeginDate=" + BeginDate + "&EndDate=" + EndDate;
                    url = url + "&hashstr=" + GetStrMd5(coId + acc + pw + MD5key);
                    jsonResult = GetURLData(url);
                }
                // Returns the service's raw response text, or -101 when GetURLData caught a
                // request failure.
                return jsonResult;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送短信接口异常" + ex.Message, "SMSLog.txt");
                return "-101";
            }

        }
        /// <summary>
        /// 修改发送消息方法
        /// </summary>
        /// <param name="ScheduleID">短信ID</param>
        /// <param name="Dest">目标地址</param>
        /// <param name="Content">内容</param>
        /// <param name="SendTime">发送时间</param>
        /// <param name="SendCycle">周期</param>
        /// <param name="intstate">发送状态</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        internal string UpdateSendMsg(string ScheduleID, string Dest, string Content,
            DateTime SendTime, string SendCycle, int intstate, string BeginDate, string EndDate)
        {

            try
            {
                Account account = m_DBoperation.FindAccount();
                if (account == null)
                {
                    return "-99";
                }
                string coId = account.UnitId.Trim();
                string acc = account.AccountInfo.Trim();
                string pw = account.PassWord.Trim();
                // Same separator rule as SendMsg: ';' and '；' both become '#'.
                Dest = Dest.Replace(";", "#").Replace("；", "#");
                string jsonResult = "-99";
                string strSendTime = "";
                // DateTimeToTimeStamp logs and returns an empty string on its own failure rather
                // than throwing, in which case SendTime is sent empty.
                try
                {
                    strSendTime = DateTimeToTimeStamp(SendTime);
                }
                catch
                {
                    MessageBox.Show("时间参数错误");
                    return jsonResult;
                }
                // Modification identifies the schedule by ScheduleID alone; no CoID, Acc or pw are
                // sent, although an account must still be stored to get this far. intstate goes
                // out as its decimal text.
                string url = SMSManager1URL + "?m=ModifySmsSchedule&ScheduleID=" + ScheduleID + "&Dest=" + HttpUtility.UrlEncode(Dest) + "&Content=" + HttpUtility.UrlEncode(Content) + "&SendTime=" + strSendTime + "&SendCycle=" + SendCycle + "&state=" + intstate.ToString() + "&BeginDate=" + BeginDate + "&EndDate=" + EndDate;
                // Signed over ScheduleID + MD5key only, the same scheme DelTimeSendMsg uses.
                url = url + "&hashstr=" + GetStrMd5(ScheduleID + MD5key);
                jsonResult = GetURLData(url);
                return jsonResult;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改发送短信接口异常" + ex.Message, "SMSLog.txt");
                return "-101";
            }

        }

        /// <summary>
        /// 获取余额
        /// </summary>
        /// <returns></returns>
        public string GetBalance()
        {
            Account account = m_DBoperation.FindAccount();
            if (account == null)
            {
                return "-99";
            }
            // Unlike SendMsg these values are not trimmed; an empty or null field returns -99
            // before any request is made.
            string coId = account.UnitId;
            string acc = account.AccountInfo;
            string pwd = account.PassWord;
            if (string.IsNullOrEmpty(coId) || string.IsNullOrEmpty(acc) || string.IsNullOrEmpty(pwd))
            {
                return "-99";
            }
            string url = SMSManager1URL + "?m=GetSmsBalance&CoID=" + HttpUtility.UrlEncode(coId) + "&Acc=" + HttpUtility.UrlEncode(acc) + "&pw=" + HttpUtility.UrlEncode(pwd);
            // Signed the same way as SendMsg. There is no try/catch here, but network failures
            // still come back as -101 because GetURLData catches them.
            url = url + "&hashstr=" + GetStrMd5(coId + acc + pwd + MD5key);
            string jsonData = GetURLData(url);
            return jsonData;
        }

        public static string GetStrMd5(string ConvertString)
        {
            // Input is hashed as UTF-8 bytes. BitConverter yields uppercase hex pairs joined by
            // dashes, e.g. bytes 0A FF give "0A-FF", and removing the dashes leaves "0AFF"; a full
            // digest becomes 32 uppercase hex characters.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string dataMd5 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            dataMd5 = dataMd5.Replace("-", "");
            return dataMd5;

        }

        /// <summary>
        /// DateTime--->TimeStamp
        /// 时间到时间戳：时间戳是一个时间的数字代表形式，用时间戳也可以表示24小时以前的某个时间点，它表示1970年1月1日0点0分0秒到该时间点的秒数。
        /// </summary>
        /// <param name="dt">时间</param>
        /// <returns>转换好的时间戳</returns>
        public static string DateTimeToTimeStamp(DateTime dt)
        {
            //求出当前系统时间与1970年1月1日0点0分0秒相差的时间  
            DateTime dtStart, dtNow; string strTimeStamp;
            try
            {
                // The epoch, treated as UTC, is shifted to local wall-clock time, so subtracting
                // it from a local dt counts from the Unix epoch; in UTC+8 the start becomes
                // 1970-01-01 08:00.
                dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                // Round-tripping through the current culture's string form drops fractions of a
                // second, so the difference is whole seconds.
                dtNow = DateTime.Parse(dt.ToString());
                TimeSpan toNow = dtNow.Subtract(dtStart);
                // Ticks are 100 ns, so cutting the last seven digits divides by 10,000,000: 100 s
                // is 1000000000 ticks and becomes "100", and "-1000000000" becomes "-100". A
                // difference of zero gives "0", which is too short to cut, so Substring throws and
                // the method returns an empty string.
                strTimeStamp = toNow.Ticks.ToString();
                //将当前时间距离1970年1月1日0点0分0秒的时间单位scale设置成秒  
                strTimeStamp = strTimeStamp.Substring(0, strTimeStamp.Length - 7);
                return strTimeStamp;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as an empty string, never thrown to the caller.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]DateTime 转TimeStamp异常" + ex.Message, " SMSLog.txt");
                return "";
            }
        }

        /// <summary>
        /// 抓取页面内容  
        /// </summary>
        /// <param name="pageUrl">目标页面地址</param>
        /// <returns>抓取的页面内容</returns>
        public static string GetURLData(string pageUrl)
        {
            // Returned when the request or read throws, so callers see -101 for network and HTTP
            // errors alike.
            string resone = "-101";
            try
            {
                // Issues a plain request and reads the whole body as UTF-8 text, returned
                // unparsed.
                WebRequest request = WebRequest.Create(pageUrl);
                WebResponse response = request.GetResponse();
                Stream resStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(resStream, Encoding.UTF8);
                resone = sr.ReadToEnd();
                //关闭
                resStream.Close();
                sr.Close();
            }
            catch (System.Exception ex)
            {
                string logUrl = pageUrl;
                // Only the part before '?' is logged, which keeps the query string, with its
                // account, password and hash, out of the log file.
                if (logUrl != null && logUrl.IndexOf('?') >= 0)
                {
                    logUrl = logUrl.Substring(0, logUrl.IndexOf('?'));
                }
                Util.WriterLog("[" + DateTime.Now.ToString() + "]发送短信调用接口" + ex.Message + " URL:" + logUrl, " SMSLog.txt");
            }
            return resone;

        }
        #endregion 点对点发送短信

        #region 组织发送
        /// <summary>
        /// 初始化账户信息
        /// </summary>
        internal void InitAccount()
        {
            // Makes the stored account current in ToolBox.CruuAccount; when none is stored, a new
            // Account is both saved and made current.
            Account account = m_DBoperation.FindAccount();
            if (account != null)
            {
                ToolBox.CruuAccount = account;
            }
            else
            {
                ToolBox.CruuAccount = new Account();
                m_DBoperation.SaveAccount(ToolBox.CruuAccount);
            }
        }

        /// <summary>
        /// 更新账户信息
        /// </summary>
        internal void UpdateAccount()
        {
            // Writes back whatever has been changed on ToolBox.CruuAccount, which InitAccount
            // sets.
            m_DBoperation.ModifAccount(ToolBox.CruuAccount);
        }
        #endregion

        #region 消息查询
        /// <summary>
        /// 查询发送的消息
        /// </summary>
        ///  <param name="strPhone">查询号码，查询全部为空</param>
        ///  <param name="begindate">发送开始日期</param>
        ///  <param name="enddate">发送结束日期</param>
        internal List<SendMassage> GetSendMsg(string strPhone, DateTime begindate, DateTime enddate)
        {
            // Returns null, not an empty list, when the account is missing or incomplete or the
            // dates cannot be converted; an empty list means the query ran and found nothing.
            Account account = m_DBoperation.FindAccount();
            if (account == null)
            {
                return null;
            }
            string CoId = account.UnitId;
            string Acc = account.AccountInfo;
            string pwd = account.PassWord;
            if (string.IsNullOrEmpty(CoId) || string.IsNullOrEmpty(Acc) || string.IsNullOrEmpty(pwd))
            {
                return null;
            }
            // strPhone is trimmed here, so a null value throws rather than returning null.
            string strDesMobiles = strPhone.Trim();
            string SendTimeBegin;
            string SendTimeEng;
            try
            {
                SendTimeBegin = DateTimeToTimeStamp(Convert.ToDateTime(begindate));
                SendTimeEng = DateTimeToTimeStamp(Convert.ToDateTime(enddate));
            }
            catch
            {
                return null;
            }
            // The log query sends CoID, Acc, the number filter and the two Unix-second bounds; the
            // password is not passed.
            SendScheduleSMSMan.SendSMSLog[] SendSMSLog = DataAssembly.SendSSMSHandler.QuerySms(CoId, Acc, strDesMobiles, SendTimeBegin, SendTimeEng);
            List<SendMassage> lstSendMassage = new List<SendMassage>();
            SendMassage massage = new SendMassage();
            if (SendSMSLog != null)
            {
                for (int i = 0; i < SendSMSLog.Length; i++)
                {
                    massage = new SendMassage();
                    // SendState 0 maps to IsSended true and every other state to false.
                    // DestMobiles is stored whole as the single list entry, without splitting.
                    massage.IsSended = SendSMSLog[i].SendState == 0 ? true : false;
                    List<string> lstPhone = new List<string>();
                    lstPhone.Add(SendSMSLog[i].DestMobiles);
                    massage.TelNumber = lstPhone;
                    massage.Content = SendSMSLog[i].Content;
                    massage.Date_Time = SendSMSLog[i].SendTime;
                    lstSendMassage.Add(massage);
                }
            }
            return lstSendMassage;
        }
        /// <summary>
        /// 删除已发送消息
        /// </summary>
        /// <param name="MsgId"></param>
        /// <returns></returns>
        internal bool DelSendMsg(string MsgId)
        {
            // Delegated to DBOperation; no service request is built here.
            return m_DBoperation.DelSendMessage(MsgId);
        }

        /// <summary>
        /// 查询周期性消息
        /// </summary>
        internal List<CvcleMessage> GetCycleMsg()
        {
            // Cyclic messages are read through DBOperation rather than the web service.
            return m_DBoperation.FindCvcleMessageSODA();
        }

        /// <summary>
        /// 删除周期性消息
        /// </summary>
        /// <param name="MsgId"></param>
        /// <returns></returns>
        internal bool DelCycleMsg(string MsgId)
        {
            // Deletion of a cyclic message likewise goes to DBOperation by its id.
            return m_DBoperation.DelCvcleMessage(MsgId);
        }

        /// <summary>
        /// 保存定时消息
        /// </summary>
        /// <param name="Msg"></param>
        /// <returns></returns>
        internal bool SaveTimeSendMsg(TimeSendMessage Msg)
        {
            return false;
        }

        /// <summary>
        /// 查询定时消息
        /// </summary>
        internal List<TimeSendMessage> GetTimeSendMessage()
        {
            // Null here has the same meaning as in GetSendMsg: no account, or incomplete
            // credentials.
            Account account = m_DBoperation.FindAccount();
            if (account == null)
            {
                return null;
            }
            string CoId = account.UnitId;
            string Acc = account.AccountInfo;
            string pwd = account.PassWord;
            if (string.IsNullOrEmpty(CoId) || string.IsNullOrEmpty(Acc) || string.IsNullOrEmpty(pwd))
            {
                return null;
            }
            // Unlike the log query, schedules are requested with CoID, Acc and pwd.
            SendScheduleSMSMan.SMSSchedule[] SMSSchedule = DataAssembly.SendSSMSHandler.GetSMSSchedule(CoId, Acc, pwd);
            List<TimeSendMessage> lstTimeMessage = new List<TimeSendMessage>();
            TimeSendMessage timeMessage = new TimeSendMessage();
            if (SMSSchedule != null)
            {
                for (int i = 0; i < SMSSchedule.Length; i++)
                {
                    timeMessage = new TimeSendMessage();
                    // Id keeps the service's ScheduleID as text, the value DelTimeSendMsg and
                    // UpdateSendMsg send back as ScheduleID.
                    timeMessage.Id = SMSSchedule[i].ScheduleID.ToString();
                    timeMessage.Dest = SMSSchedule[i].DestMobiles;
                    timeMessage.Content = SMSSchedule[i].Content;
                    timeMessage.Date_Time = SMSSchedule[i].SendTime;
                    // State 0 maps to IsAvailability true and any other state to false; the cycle
                    // and date fields are copied as their ToString forms.
                    timeMessage.IsAvailability = SMSSchedule[i].State == 0 ? true : false;
                    timeMessage.SendCycle = SMSSchedule[i].SendCycle.ToString();
                    timeMessage.BeginDate = SMSSchedule[i].BeginDate.ToString();
                    timeMessage.EndDate = SMSSchedule[i].EndDate.ToString();
                    lstTimeMessage.Add(timeMessage);
                }
            }
            return lstTimeMessage;
        }

        /// <summary>
        /// 删除定时消息
        /// </summary>
        /// <param name="MsgId"></param>
        /// <returns></returns>
        internal bool DelTimeSendMsg(string MsgId)
        {
            // Deletion needs only the schedule id, signed as the MD5 of MsgId + MD5key.
            string url = SMSManager1URL + "?m=DelSmsSchedule&ScheduleID=" + MsgId;
            url = url + "&hashstr=" + GetStrMd5(MsgId + MD5key);
            string jsonResult = GetURLData(url);
            // Only a response of exactly "0" after trimming counts as success; -101 from a failed
            // request, or any other code, returns false.
            if (jsonResult.Trim() == "0")
            {
                return true;
            }
            return false;
        }
        #endregion 消息查询
    }
}
