/*
 * Manages a phone-manager session over an existing XMPP connection by sending requests and
 * handling replies that carry their data in one custom attribute on IQ and message stanzas. Init
 * must run first: it stores the connection, hooks the IQ and message handlers, builds the peer JID
 * from the agent's own user name, sends a hello, registers the OCX and requests all data. Replies
 * arrive asynchronously in _con_OnIq, which parses pipe- and hash-delimited text into the shared
 * lists and asks the management form, if open, to refresh. Incoming messages can update the
 * per-user XML configuration.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using PMServer;
using System.Diagnostics;
using System.IO;
using System.Threading;
using agsXMPP;
using agsXMPP.Xml.Dom;
using AxTMNC_OCX;
using System.Runtime.InteropServices;
using agsXMPP.protocol.iq.roster;
using System.Collections.Generic;
using agsXMPP.protocol.client;
using PhoneManager.Util;
using Message = agsXMPP.protocol.client.Message;

namespace PMServer
{
    public class CallManage
    {
        public XmppClientConnection _con;//xmpp连接
        /// <summary>
        /// Replaced by the payload of each PM_HELLO reply.
        /// </summary>
        private string _sHost;
        /// <summary>
        /// Full JID of the peer every IQ is sent to; empty until Init builds it.
        /// </summary>
        private string _PMUserName;
        /// <summary>
        /// Holds the result of SendHello from Init; the handlers track replies through IsConnect
        /// instead.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Rebuilt from scratch on every PM_GetAllInfo reply.
        /// </summary>
        private List<ConfigurationEntity> _AllInfoList;
        /// <summary>
        /// Null until ShowManageForm creates it; the reply handlers only call into it when it is
        /// set.
        /// </summary>
        public frmManageMain frmMain;
        public AutoResetEvent loginEvent = new AutoResetEvent(false);
        /// <summary>
        /// Rebuilt from scratch on every PM_GetRecordList reply.
        /// </summary>
        private List<RecordEntity> _RecordList;
        public bool IsInit;
        /// <summary>
        /// Set to true by every recognised IQ reply and never reset in this class.
        /// </summary>
        public bool IsConnect;

        public string SHost
        {
            set { _sHost = value; }
            get { return _sHost; }
        }
        public List<ConfigurationEntity> AllInfoList
        {
            get { return _AllInfoList; }
            set { _AllInfoList = value; }
        }
        public List<RecordEntity> RecordList
        {
            set { _RecordList = value; }
            get { return _RecordList; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="AgentCon"></param>
        public void Init(XmppClientConnection AgentCon)
        {
            try
            {
                // The lists are created before the handlers are attached, because the handlers
                // clear them.
                _AllInfoList = new List<ConfigurationEntity>();
                _RecordList = new List<RecordEntity>();
                _con = AgentCon;
                // Subscribed before any request is sent below, so the replies to those requests
                // reach these handlers.
                _con.OnIq += new IqHandler(_con_OnIq);
                _con.OnMessage += new MessageHandler(_con_OnMessage);
                #region

                Jid xMyJID = _con.MyJID;
                string userName = xMyJID.User;
                // Keeps the suffix from the last underscore on, e.g. user "agent_42" gives index 5
                // and suffix "_42", so the peer becomes "phonemanager2010_42@<server>/Agent". With
                // no underscore the index is -1, Substring throws, and the rest of Init is
                // skipped.
                int indexFind = userName.LastIndexOf("_");
                _PMUserName = userName.Substring(indexFind, userName.Length - indexFind);
                _PMUserName = "phonemanager2010" + _PMUserName;
                _PMUserName += "@" + xMyJID.Server + "/Agent";

                #endregion

                _isConnected = SendHello();
                #region OCX初始化
                RegisterOcx();
                GetInfo();
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure is only logged, and the steps after the failing one are not run.
                Write(ex.Message);
            }
        }
        /// <summary>
        /// OCX注册
        /// </summary>
        public void RegisterOcx()
        {
            // Runs regsvr32 silently through a hidden cmd shell fed via redirected input; closing
            // input lets cmd exit. The call neither waits for nor checks the result, and the
            // relative OCX name resolves against the process's current directory.
            Process p1 = new Process();
            p1.StartInfo.FileName = "cmd";
            p1.StartInfo.UseShellExecute = false;
            p1.StartInfo.CreateNoWindow = true;
            p1.StartInfo.RedirectStandardInput = true;
            p1.StartInfo.RedirectStandardOutput = true;
            p1.Start();
            StreamWriter SW1 = p1.StandardInput;
            SW1.WriteLine("regsvr32 /s TMNC_OCX.ocx");
            SW1.Close();
        }
        /// <summary>
        /// 获取全部信息
        /// </summary>
        private void GetInfo()
        {
            // Discards GetAllInfo's result; the data arrives later through _con_OnIq.
            GetAllInfo();
        }
        /// <summary>
        /// 接收到的消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="msg"></param>
        public void _con_OnMessage(object sender, Message msg)
        {
            // Only this attribute is acted on; every other message is ignored.
            if (msg.HasAttribute("PM_SetNormalComeCallMode"))
            {
                // The attribute text is stored unchanged in the configuration file.
                string IsEnable = msg.Attributes["PM_SetNormalComeCallMode"].ToString();
                //如果没有找到设置常规呼入开关规则
                if (!XmlHelper.IsHasNode(Application.StartupPath + "\\"+_con.Username+ "\\PersonalConfig.Data", "/PersonalConfig/IsCallEnable"))
                {
                    XmlHelper.Insert(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig", "IsCallEnable", "", IsEnable);
                }
                else
                {
                    XmlHelper.Update(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig/IsCallEnable", "", IsEnable);
                }
            }
        }
        /// <summary>
        ///XMPP消息接入IQ
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="iq">IQ包</param>
        public void _con_OnIq(object sender, IQ iq)
        {
            // Replies are dispatched by which attribute they carry, checked in this order, so only
            // the first matching branch runs.
            if (iq.HasAttribute("PM_GetAllInfo"))
            {
                IsConnect = true;
                _AllInfoList.Clear();
                string str = iq.Attributes["PM_GetAllInfo"].ToString();
                // Rows are split on '|' and columns on '#', e.g. "1#8001#0#user1#true|" gives Line
                // "1", PhoneNumber "8001", RecordMode "0", UserName "user1", IsEnable "启用"; the
                // empty piece after the trailing '|' is skipped.
                string[] strArr = str.Split('|');
                foreach (string strRow in strArr)
                {
                    if (string.IsNullOrEmpty(strRow)) continue;
                    // A row with fewer than five columns throws here, and nothing in this handler
                    // catches it.
                    string[] strCol = strRow.Split('#');
                    ConfigurationEntity configEnt = new ConfigurationEntity();
                    configEnt.Line = strCol[0];
                    configEnt.PhoneNumber = strCol[1];
                    configEnt.RecordMode = strCol[2];
                    configEnt.UserName = strCol[3];
                    #region 是否启用
                    if (!string.IsNullOrEmpty(strCol[4]))
                    {
                        // The check is case-sensitive, so "True" or "false" both map to 禁用; an
                        // empty column leaves IsEnable empty.
                        if (strCol[4].Contains("true"))
                        {
                            configEnt.IsEnable = "启用";
                        }
                        else
                        {
                            configEnt.IsEnable = "禁用";
                        }
                    }
                    else
                    {
                        configEnt.IsEnable = "";
                    }
                    #endregion
                    _AllInfoList.Add(configEnt);
                }
                // The form refreshes its grid and status label only if it has been opened.
                if (frmMain != null)
                {
                    frmMain.DBinddgv();
                    frmMain.dSetLbl();
                }
            }
            else if (iq.HasAttribute("PM_GetRecordList"))
            {
                IsConnect = true;
                _RecordList.Clear();
                if (iq.Attributes["PM_GetRecordList"] != null)
                {
                    string str = iq.Attributes["PM_GetRecordList"].ToString();
                    // Each row must have at least nine '#' columns; column 7 is not read and
                    // column 8 becomes IsAnswer.
                    string[] strArr = str.Split('|');
                    foreach (string strRow in strArr)
                    {
                        if (!string.IsNullOrEmpty(strRow))
                        {
                            string[] strCol = strRow.Split('#');
                            RecordEntity configEnt = new RecordEntity();
                            configEnt.PhoneTime = strCol[0];
                            configEnt.Type = strCol[1];
                            configEnt.Snumber = strCol[2];
                            configEnt.Dnumber = strCol[3];
                            configEnt.Seconds = strCol[4];
                            configEnt.SPath = strCol[5];
                            configEnt.Descript = strCol[6];
                            configEnt.IsAnswer = strCol[8];
                            _RecordList.Add(configEnt);
                        }
                    }
                }
                if (frmMain != null)
                {
                    frmMain.dRecord();
                    frmMain.dSetLbl();
                }
            }
            else if (iq.HasAttribute("PM_HELLO"))
            {
                IsConnect = true;
                string str = iq.Attributes["PM_HELLO"].ToString();
                // The reply's payload becomes the host shown by the form's status label.
                _sHost = str;
                if (frmMain != null)
                {
                    frmMain.dSetLbl();
                }
            }
            else if (iq.HasAttribute("PM_SetRecordMode"))
            {
                // Only the status label is refreshed; the reply's payload is ignored.
                IsConnect = true;
                if (frmMain != null)
                {
                    frmMain.dSetLbl();
                }
            }
            else if (iq.HasAttribute("PM_SetBindJid"))
            {
                // Reply to AccountModify; its payload is ignored and only the status label is
                // refreshed.
                IsConnect = true;
                if (frmMain != null)
                {
                    frmMain.dSetLbl();
                }
            }
        }
        /// <summary>
        /// 向LOG文件写字符
        /// </summary> 
        public void Write(string str)
        {
            // Each call appends a blank line and a timestamped line to Log\PM.log under the
            // startup folder.
            string sFile = Application.StartupPath + "\\Log\\PM.log";
            string sPath = Application.StartupPath + "\\Log";
            try
            {
                //如果文件夹不存在则创建它 
                Directory.CreateDirectory(sPath);
                //往LOG文件中写入字符 
                StreamWriter SW = new StreamWriter(sFile, true);
                // CreateDirectory does nothing when the folder already exists, so the append can
                // follow on every call.
                SW.WriteLine(" ");
                SW.WriteLine("[" + DateTime.Now.ToString() + "]   " + str);
                SW.Flush();
                SW.Close();
            }
            catch
            {
                //写Log失败时,不作任何处理! 
            }
        }
        /// <summary>
        /// 绑定帐不
        /// </summary>
        /// <param name="strTel">绑定的电话号码</param>
        /// <param name="UserName">帐户名称</param>
        /// <param name="strIsEnable">是否启用</param>
        public void AccountModify(string strTel, string UserName, string strIsEnable)
        {
            // The payload joins the three values with '|', e.g. "8001|user1|true"; the peer's
            // answer arrives as a PM_SetBindJid IQ.
            SendIQ("PM_SetBindJid", strTel + "|" + UserName + "|" + strIsEnable);
        }
        /// <summary>
        /// 录音开始
        /// </summary>
        /// <param name="sFile"></param>
        /// <returns></returns>
        public bool PlayRecord(string sFile)
        {
            return true; ;
        }
        /// <summary>
        /// 录音结束
        /// </summary>
        /// <returns></returns>
        public bool StopRecord()
        {
            return true;
        }
        /// <summary>
        /// 获取录音记录
        /// </summary>
        /// <param name="PhoneNumber">电话号码</param>
        /// <param name="DateBegin">开始时间</param>
        /// <param name="DateEnd">结束时间</param>
        /// <param name="PCount">所返回的条数</param>
        /// <returns></returns>
        public bool GetRecordList(string PhoneNumber, string DateBegin, string DateEnd, int PCount)
        {
            return true;
        }
        /// <summary>
        /// 显示管理窗体
        /// </summary>
        /// <returns></returns>
        public bool ShowManageForm()
        {
            // Fresh data is requested first; the replies arrive asynchronously and refresh the
            // form once frmMain is set.
            GetInfo();
            if (frmMain != null)
            {
                // An already open form is only brought to the front, so at most one form exists
                // per instance.
                frmMain.Activate();
            }
            else
            {
                try
                {
                    // The form receives this instance, which is how it reads the lists and host
                    // that the handlers fill.
                    frmMain = new frmManageMain(this);
                    frmMain.Show();
                }
                catch (Exception)
                {
                    // Returns false when the form cannot be created or shown.
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 开始监听
        /// </summary>
        /// <param name="UserName">帐户名称</param>
        /// <returns></returns>
        private bool StartMonitor(string UserName)
        {
            return true;
        }
        /// <summary>
        /// 结束监听
        /// </summary>
        /// <returns></returns>
        private bool StopMonitor()
        {
            return true;
        }
        /// <summary>
        /// 发送握手
        /// </summary>
        /// <returns></returns>
        private bool SendHello()
        {
            // The hello carries an empty payload; the peer answers with its host in a PM_HELLO
            // reply.
            SendIQ("PM_HELLO", "");
            return true;
        }
        /// <summary>
        /// 获取所有信息
        /// </summary>
        /// <returns></returns>
        public bool GetAllInfo()
        {
            // Sends three requests in a row and returns at once, without waiting for any reply.
            SendHello();
            SendIQ("PM_GetAllInfo", "");
            // The record-list request is sent with this fixed payload.
            SendIQ("PM_GetRecordList", "|||1");
            return true;
        }
        /// <summary>
        /// 发送IQ请求
        /// </summary>
        /// <param name="AttrType">属性</param>
        /// <param name="content">数值</param>
        public void SendIQ(string AttrType, string content)
        {
            // The target is rebuilt from _PMUserName on every call, so Init must have run or the
            // JID is empty.
            Jid jidSubmit = new Jid(_PMUserName);
            IQ iqSubmit = new IQ();
            iqSubmit.To = jidSubmit;
            // Request name and payload travel as one custom attribute on a set-type IQ, which is
            // also how replies are matched in _con_OnIq.
            iqSubmit.Attributes.Add(AttrType, content);
            iqSubmit.Type = IqType.set;
            _con.Send(iqSubmit);
        }
        /// <summary>
        /// 发送MESSAGE请求
        /// </summary>
        /// <param name="ToJid"></param>
        /// <param name="attr"></param>
        /// <param name="content"></param>
        public void SendMessage(Jid ToJid, string attr, string content)
        {
            // Unlike SendIQ, this sends a chat message to any given JID, again carrying its data
            // in one custom attribute.
            Message msgSubmit = new Message();
            msgSubmit.Type = MessageType.chat;
            msgSubmit.Attributes.Add(attr, content);
            msgSubmit.To = ToJid;
            _con.Send(msgSubmit);
        }
        /// <summary>
        /// 设置录音方式
        /// </summary>
        /// <param name="PhoneNumber">电话号码</param>
        /// <param name="mode">录音方式</param>
        /// <returns></returns>
        private bool SetRecordMode(string PhoneNumber, int mode)
        {
            return true;
        }
    }
}
