/*
 * Links the agent's desktop side to a phone-manager peer over an XMPP connection. Init hooks the
 * connection's IQ and message events, builds the peer's address from the login name, greets the
 * peer and asks for the user's call records. Requests go out as set-type IQs carrying one custom
 * attribute, and the attribute name of each reply IQ selects the branch in _con_OnIq that fills
 * RecordList, marks calls answered and refreshes the main window. Incoming-call messages are
 * parsed on a background thread into CallInfoList and shown in a pop-up. Contact lookup, contact
 * forms and busy/normal status changes are passed to subscribers of the public events, gated by
 * flags in the user's PersonalConfig.Data file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.extensions.featureneg;
using System.Threading;


namespace PMServer
{
    public class CallNormalManage
    {
        #region   成员
        /// <summary>
        /// Used by every send and assigned only in Init, so SendIQ and SendMessage need Init to
        /// have run first.
        /// </summary>
        public XmppClientConnection   _con;
        public frmNormal             mfrmNormal = null;
        public frmNormalMain         mfrmMain = null;
        /// <summary>
        /// Null until the first incoming call opens a window. Show then replaces it with a fresh
        /// list, and later calls append to it while the pop-up exists.
        /// </summary>
        List<CallInfoEntity>          _callInfoList = null;
        public bool                  IsInit = false;
        string                       _PMUserName;
        /// <summary>
        /// Created in Init, then cleared and refilled on each record-list reply, so readers see the
        /// latest full list rather than a merge.
        /// </summary>
        List<RecordEntity>            _RecordList;
        /// <summary>
        /// Loaded from PersonalConfig.Data by ReadConfig; when it is false and no pop-up is open,
        /// an incoming call is neither recorded nor shown.
        /// </summary>
        bool                         _isPop;
        /// <summary>
        /// Holds the attribute value of the most recent PM_HELLO reply.
        /// </summary>
        string                         _sHost;
        /// <summary>
        /// Set true by any hello, record-list or answered-call reply; no branch of _con_OnIq resets
        /// it.
        /// </summary>
        public bool                    IsConnect = false;
        #endregion
        #region 成员
        public List<CallInfoEntity> CallInfoList
        {
            get { return _callInfoList; }
            set { _callInfoList = value; }
        }
        public string PMUserName
        {
            get { return _PMUserName; }
            set { _PMUserName = value; }
        }
        public List<RecordEntity> RecordList
        {
            get { return _RecordList; }
            set { _RecordList = value; }
        }
        public bool IsPop
        {
            get { return _isPop; }
            set { _isPop = value; }
        }
        public string SHost
        {
            get { return _sHost; }
            set { _sHost = value; }
        }


        #endregion
        #region 初始化
        public void Init(XmppClientConnection AgentCon)
        {
            // Once: the line's mode may be told again (PM_SetNormalComeCallMode).
            if (IsInit) return;
            IsInit = true;
            _RecordList = new List<RecordEntity>();
            _con = AgentCon;
            // The handlers are attached before the first SendIQ so that the replies to the hello
            // and record-list requests are not missed.
            _con.OnIq += new agsXMPP.protocol.client.IqHandler(_con_OnIq);
            _con.OnMessage += new agsXMPP.protocol.client.MessageHandler(_con_OnMessage);
            Jid loginJid = _con.MyJID;
            string UserName = loginJid.User;

            //PM服务器的身份
            int index = UserName.LastIndexOf("_");
            // Keeps the login name's suffix from its last underscore onward, underscore included:
            // for user 'agent_07', LastIndexOf returns 5 and the suffix is '_07'.
            _PMUserName = UserName.Substring(index,UserName.Length - index);
            _PMUserName = "phonemanager2010" + _PMUserName; 
            // The peer JID becomes the fixed prefix + '_07' + '@' + server + '/Agent', and every
            // SendIQ is addressed to it.
            _PMUserName = _PMUserName+ "@" + loginJid.Server + "/Agent";

            SendIQ("PM_HELLO", "");
           
            RegeditOcx();//启动的时候注册电话管理控件
            ReadConfig();//读取电话管理的配置项       
            // The request body is the full login name followed by '|||1'; the answer is handled by
            // the PM_GetRecordListByUserName branch of _con_OnIq.
            SendIQ("PM_GetRecordListByUserName", UserName + "|||1");


        }

        /// <summary>
        /// Settings are stored per user in StartupPath\&lt;login name&gt;\PersonalConfig.Data. A
        /// missing IsPopCallMessage node is created with the value 'true', and the method then
        /// returns at once, leaving IsPop unchanged for this run.
        /// </summary>
        private void ReadConfig()
        {
            if (!PhoneManager.Util.XmlHelper.IsHasNode(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig/IsPopCallMessage"))
            {
                PhoneManager.Util.XmlHelper.Insert(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig", "IsPopCallMessage", "", "true");
                return;
            }
            string IsPopCallMessage = PhoneManager.Util.XmlHelper.Read(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig/IsPopCallMessage", "");
            // This is a substring match, so any value containing 'true' or 'TRUE' turns pop-ups
            // on; mixed case such as 'True' does not.
            if (IsPopCallMessage.Contains("true") || IsPopCallMessage.Contains("TRUE"))
            {
                IsPop = true;
            }
            else
            {
                IsPop = false;
            }
        }

        public void _con_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
        {
            // Only messages carrying a PM_ComeInCall attribute are handled, and the busy switch
            // runs on the connection's thread before the pop-up work starts.
            if (msg.HasAttribute("PM_ComeInCall"))//当有一个新的呼入
            {
                string Content = msg.Attributes["PM_ComeInCall"].ToString();//来电号码|来电时间|来电编号
                FunSetToBusy();
                // Show runs on its own thread because it may block in ShowDialog; as a background
                // thread it does not keep the process alive on exit.
                Thread thread = new Thread(new ParameterizedThreadStart(Show));
                thread.IsBackground = true;
                thread.Start(Content);
                PlaySound(Application.StartupPath + "\\sound\\TelInfo.wav");
            }
        }
        public delegate void SetToBusyHandle();
        public event SetToBusyHandle SetToBusy;
        /// <summary>
        /// Raises SetToBusy only when there is a subscriber and the IsSetToBusy value is exactly
        /// 'true' or 'TRUE'. A missing node is first created as 'true', so by default the status is
        /// switched.
        /// </summary>
        public void FunSetToBusy()
        {
            if (SetToBusy != null)
            {
                Write("SetToBusy 不为空!");
                if (!PhoneManager.Util.XmlHelper.IsHasNode(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig/IsSetToBusy"))
                {
                    PhoneManager.Util.XmlHelper.Insert(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig", "IsSetToBusy", "", "true");
                }
                string IsSetToBusy = PhoneManager.Util.XmlHelper.Read(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig/IsSetToBusy", "");
                if (IsSetToBusy.Equals("true") || IsSetToBusy.Equals("TRUE"))
                {
                    Write("执行了SetToBusy!");
                    SetToBusy();
                }
            }
            else

            {
                Write("SetToBusy 为空!");
            }
        }

        public delegate void SetToNormalHandle();
        public event SetToNormalHandle SetToNormal;
        /// <summary>
        /// Same pattern as FunSetToBusy but for the IsSetToNormal node and without logging; it runs
        /// when the peer reports that the call was hung up.
        /// </summary>
        public void FunSetToNormal()
        {
            if (SetToNormal != null)
            {
                if (!PhoneManager.Util.XmlHelper.IsHasNode(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig/IsSetToNormal"))
                {
                    PhoneManager.Util.XmlHelper.Insert(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig", "IsSetToNormal", "", "true");
                }
                string IsSetToNormal = PhoneManager.Util.XmlHelper.Read(Application.StartupPath + "\\" + _con.Username + "\\PersonalConfig.Data", "/PersonalConfig/IsSetToNormal", "");
                if (IsSetToNormal.Equals("true") || IsSetToNormal.Equals("TRUE"))
                {

                    SetToNormal();
                }

            }

        }
        #region 获取来电者姓名和单位
        public delegate string GetInfohandle(string strTel);
        public event GetInfohandle getInfo;
        /// <summary>
        /// Returns the subscriber's lookup result for a number, or an empty string when there is no
        /// subscriber; Show expects the result in the form 'name#company'.
        /// </summary>
        public string GetInfo(string strTel)
        {
            string Info = "";
            if (getInfo != null)
            {
                Info = getInfo(strTel);
            }
            return Info;
        }
        #endregion
        #region 弹出添加联系人窗口
        public delegate void DisAddForm(string strTel);
        public event DisAddForm disAddForm;
        /// <summary>
        /// Passes a number to the add-contact subscriber and logs whether one was attached; with no
        /// subscriber the request is dropped.
        /// </summary>
        public void fundisAddForm(string strTel)
        {
            if (disAddForm != null)
            {
                Write("不为空");
                disAddForm(strTel);
            }
            else
            {
                Write("为空!");
            }
        }
        #endregion
        #region 弹出联系人详情画面
        public delegate void DisDetailedForm(string strTel);
        public event DisDetailedForm disDetailedForm;
        /// <summary>
        /// Does nothing, and logs nothing, when no subscriber is attached.
        /// </summary>
        public void fundisDetailedForm(string strTel)
        {
            if (disDetailedForm != null)
            {
                disDetailedForm(strTel);

            }

        }
        #endregion
        /// <summary>
        /// 播放指定声音文件
        /// </summary>
        /// <param name="fileName">播放器路径, 系统sounds中的声音文件</param>
        /// <returns></returns>     
        [System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "sndPlaySound")]
        extern static long sndPlaySound(string lpszSoundName, long uFlags);

        public void PlaySound(string fileName)
        {
            sndPlaySound(fileName, 1L);
        }

        /// <summary>
        /// Content has the form 'number|time|id'; for example '555|10:02|17' gives number '555',
        /// time '10:02' and Index '17'. Name and company keep the unknown text unless GetInfo
        /// returns 'name#company'.
        /// </summary>
        public void Show(object str)
        {
            string Content = str.ToString();//来电号码|来电时间|来电编号
            string[] strContents = Content.Split('|');
            string strInfo = GetInfo(strContents[0]);
            string strName = "未知";
            string strCompany = "未知";
            string strFlag = strContents[2];
            if (!string.IsNullOrEmpty(strInfo))
            {
                string[] strInfos = strInfo.Split('#');
                strName = strInfos[0];
                strCompany = strInfos[1];
            }


            // When a pop-up is already open, the call is appended to the existing list, which
            // keeps the earlier calls, and no new window is created.
            if (mfrmNormal != null)
            {

                Write("frmNormal不为空,添加一条记录");
                int num = int.Parse(mfrmNormal.Tag.ToString());
                CallInfoEntity entity = new CallInfoEntity();
                entity.PhoneNumber = strContents[0];
                entity.Company = strCompany;
                entity.CallTime = strContents[1];
                entity.Caller = strName;
                entity.Status = "未接";
                entity.Descript = "咨询示例公司...";
                entity.Index = strFlag;
                _callInfoList.Add(entity);
                mfrmNormal.Modi();//刷新当前窗口的记录
            }
            else
            {
                if (IsPop)
                {
                    Write("添加一条记录,并且new一个form..");
                    // When no window is open, the list is recreated so it holds only this call,
                    // and the window starts with title 1/1 and Tag '1'.
                    _callInfoList = new List<CallInfoEntity>();
                    CallInfoEntity entity = new CallInfoEntity();
                    entity.Caller = strName;
                    entity.CallTime = strContents[1];
                    entity.Company = strCompany;
                    entity.PhoneNumber = strContents[0];
                    entity.Status = "未接";
                    entity.Descript = "咨询示例公司....";
                    entity.Index = strFlag;
                    _callInfoList.Add(entity);

                    mfrmNormal = new frmNormal(strContents[0], strContents[1], strName, strCompany, this);
                    mfrmNormal.Text = "电话管理 (1/1)";
                    mfrmNormal.Tag = "1";
                    // ShowDialog blocks this background thread until the window is closed.
                    mfrmNormal.ShowDialog();
                }
            }
        }
        #endregion
        #region 日志
        /// <summary>
        /// Appends a blank line and a timestamped line to Log\PM.log under the startup folder,
        /// creating the folder if needed. Every exception is swallowed, so logging never fails a
        /// caller.
        /// </summary>
        public void Write(string str)
        {
            string FILE = Application.StartupPath + "\\Log\\PM.log";
            string path = Application.StartupPath + "\\Log";
            try
            {
                System.IO.Directory.CreateDirectory(path);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(FILE, true);
                sw.WriteLine(" ");
                sw.WriteLine("[" + System.DateTime.Now.ToString() + "]   " + str);
                sw.Flush();
                sw.Close();
            }
            catch
            {
            }
        }
        #endregion
        #region IQ事件
        public AutoResetEvent loginEvent = new AutoResetEvent(false);
        /// <summary>
        /// Dispatches on which custom attribute the IQ carries. Only the first matching branch
        /// runs, and IQs carrying none of these attributes are ignored.
        /// </summary>
        public void _con_OnIq(object sender, IQ iq)
        {

            if (iq.HasAttribute("PM_HELLO"))
            {
                string ID = iq.Attributes["PM_HELLO"].ToString();
                _sHost = ID;
                #region 改变界面上标签内容
                if (mfrmMain != null)//更改与服务器连接的状态
                {
                    mfrmMain.dSetLbl();
                }

                #endregion
                IsConnect = true;
            }
            else if (iq.HasAttribute("PM_GetRecordListByUserName"))
            {
                IsConnect = true;
                // The list is cleared before parsing so that each reply replaces it; if the
                // attribute value is null, the list stays empty.
                _RecordList.Clear();
                if (iq.Attributes["PM_GetRecordListByUserName"] != null)
                {

                    string strRecordList = iq.Attributes["PM_GetRecordListByUserName"].ToString();
                    // Records are separated by '|', and empty pieces, such as the one after a
                    // trailing '|', are skipped. Each record has nine '#'-separated fields in the
                    // order assigned below, so 'a#b#c#d#e#f#g#h#i' sets PhoneTime to 'a' and
                    // IsAnswer to 'i'.
                    string[] strRecords = strRecordList.Split('|');
                    foreach (string strRecord in strRecords)
                    {
                        if (!string.IsNullOrEmpty(strRecord))
                        {
                            string[] strRecordContent = strRecord.Split('#');
                            RecordEntity entity = new RecordEntity();
                            entity.PhoneTime = strRecordContent[0];
                            entity.Type = strRecordContent[1];
                            entity.Snumber = strRecordContent[2];
                            entity.Dnumber = strRecordContent[3];
                            entity.Seconds = strRecordContent[4];
                            entity.SPath = strRecordContent[5];
                            entity.Descript = strRecordContent[6];
                            entity.Index = strRecordContent[7];
                            entity.IsAnswer = strRecordContent[8];
                            _RecordList.Add(entity);

                        }

                    }

                }

                if (mfrmMain != null)
                {
                    mfrmMain.dSetLbl();
                    // The main window is refreshed only after the whole list is built, so it never
                    // binds a half-filled list.
                    mfrmMain.dBindDgv();

                }


            }
            else if (iq.HasAttribute("PM_GetACall"))
            {
                FunSetToBusy();
                string strTel = iq.Attributes["PM_GetACall"].ToString();

                #region 改变窗口内容
                // The answered call is taken to be the newest entry in CallInfoList; its status
                // changes to the answered text, and an open pop-up rebinds to show it.
                if (_callInfoList != null && _callInfoList.Count > 0)
                {
                    int i = _callInfoList.Count - 1;
                    _callInfoList[i].Status = "已接";

                    if (mfrmNormal != null)
                    {
                        mfrmNormal.BindCurrent2();
                    }
                }
                if (mfrmMain != null)
                {
                    mfrmMain.dSetLbl();

                }

                IsConnect = true;

                #endregion

            }
            else if (iq.HasAttribute("PM_HookOnACall"))//挂机时切换为可服务状态
            {
                FunSetToNormal();
            }
        }
        #endregion
        #region 注册电话控件
        /// <summary>
        /// Registers the control by sending a silent regsvr32 command to a hidden cmd process;
        /// closing standard input lets cmd exit once the command has run. A true result only means
        /// the command was written, not that registration succeeded.
        /// </summary>
        private bool RegeditOcx()
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            try
            {
                p.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;//没有cmd(不在Windows上), 控件没有注册
            }
            System.IO.StreamWriter sIn = p.StandardInput;
            sIn.WriteLine("regsvr32 /s TMNC_OCX.ocx");//注册ocx  
            sIn.Close();
            return true;//表示没有出错
        }
        #endregion
        #region 显示PM主窗口
        /// <summary>
        /// Keeps a single main window: later calls only bring the existing window to the front.
        /// </summary>
        public void ShowManageForm()
        {
            if (mfrmMain != null)
            {
                mfrmMain.Activate();
                return;
            }

            mfrmMain = new frmNormalMain(this);
            mfrmMain.Show();
        }
        #endregion
        #region //发送IQ
        /// <summary>
        /// 发送IQ
        /// </summary>
        /// <param name="AttrType"></param>
        /// <param name="content"></param>
        public void SendIQ(string AttrType, string content)
        {
            // Needs _PMUserName from Init. Each request is a set-type IQ sent to the peer, with
            // the request name as the attribute and its argument as the value, and the answer
            // comes back through _con_OnIq under the same attribute name.
            Jid j = new Jid(_PMUserName);

            //发送成功的反馈,服务器接收成功后才能设置状态
            IQ iq = new agsXMPP.protocol.client.IQ();
            iq.To = j;
            iq.Attributes.Add(AttrType, content);
            iq.Type = IqType.set;
            this._con.Send(iq);
        }
        #endregion
        #region 发送消息
        /// <summary>
        /// Unlike SendIQ, the caller chooses the target JID, and the payload is sent as an
        /// attribute of a chat message.
        /// </summary>
        public void SendMessage(Jid ToJid, string attr, string content)
        {
            agsXMPP.protocol.client.Message msg = new agsXMPP.protocol.client.Message();
            msg.Type = MessageType.chat;
            msg.Attributes.Add(attr, content);
            msg.To = ToJid;
            _con.Send(msg);
        }
        #endregion
    }
}
