/*
 * Drives a SIP softphone through an ActiveX control and keeps the call screen and the shared
 * ToolBox flags in step with it. The constructor subscribes handlers to the control's connection
 * and registration events. Public methods such as InitCall, Login, RegisterVoip, StartCall,
 * ReceiveCall, RejectCall and EndCall send commands to the control, and the handlers react when
 * the control reports back. State is shared through static ToolBox fields. IsLogin, IsInitialized
 * and IsCallIng decide which commands may run. CreeCallNote holds the record of the current call
 * from the moment it starts until RejectCallEvent saves and clears it.
 */
using System;
using AxSIPActiveXLib;
using System.Windows.Forms;
using System.Media;
using TALNOTRA.Model;
namespace TALNOTRA
{
    public class CallOperation
    {
        /// <summary>
        /// _sPK and _mic are only read through SPK and Mic; this class never reassigns them.
        /// </summary>
        private string _sPK = "未找到音频输出设备";
        private string _mic = "未找到音频输入设备";
        /// <summary>
        /// Set by LogOut from its isAfresh argument and read in axUserAgent_OnUnregistration, where
        /// true shuts the control down and runs InitCall again. Nothing here sets it back to false;
        /// only a later LogOut(false) on an initialized, logged-in session changes it.
        /// </summary>
        private bool m_isAfreshInit;
        /// <summary>
        /// axSip 对象
        /// </summary>
        private AxSIPClientCtl m_axUserAgent;
        /// <summary>
        /// VOIP 实例
        /// </summary>
        private UserControlCall m_userControlCall;
        /// <summary>
        /// 声音播放器
        /// </summary>
        private SoundPlayer m_SoundPlayer;
        /// <summary>
        /// 获取 音频输出设备 列表
        /// </summary>
        public string SPK
        {
            get { return _sPK; }
        }
        /// <summary>
        /// 获取 音频输入设备
        /// </summary>
        public string Mic
        {
            get { return _mic; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="axUserAgent">VOIP活动对象</param>
        /// <param name="userControlCall">VOIP用户控件</param>
        public CallOperation(AxSIPClientCtl axUserAgent, UserControlCall userControlCall)
        {
            this.m_axUserAgent = axUserAgent;
            this.m_userControlCall = userControlCall;
            // The one player for the looping ringback tone. StartCall starts it, and the connect,
            // accept and end paths stop it. Keypad tones use their own players in Play.
            m_SoundPlayer = new SoundPlayer();
            // From here on, the control's events drive call state. A connecting line opens an
            // incoming call, connected marks a call as live, a terminated line saves and clears
            // it, and the registration events update IsLogin.
            axUserAgent.OnConnected += new AxSIPActiveXLib._ISIPClientCtlEvents_OnConnectedEventHandler(axUserAgent_OnConnected);
            axUserAgent.OnTerminatedLine += new AxSIPActiveXLib._ISIPClientCtlEvents_OnTerminatedLineEventHandler(axUserAgent_OnTerminatedLine);
            axUserAgent.OnConnectingLine += new AxSIPActiveXLib._ISIPClientCtlEvents_OnConnectingLineEventHandler(axUserAgent_OnConnectingLine);
            axUserAgent.OnRegistrationSuccess += new EventHandler(axUserAgent_OnRegistrationSuccess);
            axUserAgent.OnRegistrationFailure += new EventHandler(axUserAgent_OnRegistrationFailure);
            axUserAgent.OnUnregistration += new EventHandler(axUserAgent_OnUnregistration);
        }


        /// <summary>
        /// Stopping m_SoundPlayer ends the ringback loop started in StartCall. The screen and
        /// parent updates match the ones ReceiveCall makes, so outgoing and incoming calls appear
        /// the same once they are live.
        /// </summary>
        void axUserAgent_OnConnected(object sender, _ISIPClientCtlEvents_OnConnectedEvent e)
        {
            m_SoundPlayer.Stop();
            m_userControlCall.SetInfo("呼叫已经接通");
            m_userControlCall.SetStartAndEndTime(true, false);
            m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_Ing, "正在通话"));
        }

        #region ISIP事件句柄
        /// <summary>
        /// ToolBox.IsLogin becomes true only here. StartCall and LogOut both require it.
        /// </summary>
        private void axUserAgent_OnRegistrationSuccess(object sender, EventArgs e)
        {
            ToolBox.IsLogin = true;
            m_userControlCall.ChangControlStatus(true);
            m_userControlCall.SetLogInInfo("登录成功");
            this.m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_OK, "VOIP SoftPhone 登录成功,Call状态已经就绪"));
            m_userControlCall.SetInfo("");
        }


        /// <summary>
        /// A terminated line goes through the same cleanup that RejectCall uses, so every ended
        /// call is saved in one place.
        /// </summary>
        private void axUserAgent_OnTerminatedLine(object sender, _ISIPClientCtlEvents_OnTerminatedLineEvent e)
        {
            this.RejectCallEvent();
        }

        /// <summary>
        /// End-of-call cleanup. It clears IsCallIng so StartCall accepts a new call, stops any
        /// ringback and restores the screen. Then it completes and saves the current note. The
        /// order matters: end time and duration (the text of lblLong) must be written before
        /// SaveCallNote. CreeCallNote is nulled only after saving, and that null is what EndCall
        /// and RejectCall test to see that no call is open.
        /// </summary>
        private void RejectCallEvent()
        {
            ToolBox.IsCallIng = false;
            m_SoundPlayer.Stop();
            m_userControlCall.SetInfo("通话结束");
            m_userControlCall.btnStartCall.Enabled = true;
            m_userControlCall.SetStartAndEndTime(false, false);
            m_userControlCall.picMic.Image = Sound.MIC;
            m_userControlCall.picSPK.Image = Sound.SPK;
            // Needs a non-null CreeCallNote, which StartCall or axUserAgent_OnConnectingLine
            // creates for the call being ended.
            ToolBox.CreeCallNote.CallEndDateTime = System.DateTime.Now;
            ToolBox.CreeCallNote.CallTimeLong = m_userControlCall.lblLong.Text;
            new DBOperation().SaveCallNote();
            m_userControlCall.RestCallNote();
            ToolBox.CreeCallNote = null;
            this.m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_OK, "VOIP SoftPhone Call状态已经就绪"));
            this.m_userControlCall.picCallMe.Visible = false;//隐藏可忽视图片
        }

        private void axUserAgent_OnConnectingLine(object sender, _ISIPClientCtlEvents_OnConnectingLineEvent e)
        {
            // RNum is the text between the first ':' and the first '@' of the caller URI. For
            // "sip:1001@host", IndexOf(":") is 3 and IndexOf("@") is 8, so Substring(4, 4) gives
            // "1001". Without a ':' the start is 0, so "1001@host" also gives "1001". Without an
            // '@' the length is negative and Substring throws.
            string RNum = e.sFromURI.Substring(e.sFromURI.IndexOf(":") + 1, e.sFromURI.IndexOf("@") - e.sFromURI.IndexOf(":") - 1);
            m_userControlCall.SetRNum(RNum);
            m_userControlCall.SetInfo("接收到呼入......");
            m_userControlCall.lblLong.Enabled = false;
            // Resetting the duration text means RejectCallEvent stores this call's length and not
            // the previous call's.
            m_userControlCall.lblLong.Text = "00:00:00";
            ToolBox.IsCallIng = true;
            // An incoming note starts as CallType.UnKown. ReceiveCall changes it to Receive_Ok and
            // RejectCall to Receive_No. EndCall picks its action from this value.
            ToolBox.CreeCallNote = new CallNote(System.DateTime.Now, CallType.UnKown, RNum, 1, ToolBox.CruuConfig.UserName);

            m_userControlCall.GetParent().ReceiveCallEvent(RNum);
            m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_Ring, "有来电：" + RNum));
            m_userControlCall.picCallMe.Visible = true;
        }

        private void axUserAgent_OnUnregistration(object sender, EventArgs e)
        {
            ToolBox.IsLogin = false;
            m_userControlCall.SetLogInInfo("已注销登录[" + ToolBox.CruuConfig.Server + "]");
            m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_LoginError, "VOIP SoftPhone已经注销"));
            m_userControlCall.SetInfo("");
            m_userControlCall.SetRNum("");
            m_userControlCall.ChangControlStatus(false);
            // UnInitCall shuts the control down only when no call is active. InitCall then reloads
            // the configuration and logs in again.
            if (m_isAfreshInit)
            {
                //注销成功且是重新初始化,则重新初始化界面VOIP界面
                UnInitCall();
                InitCall();
            }

        }

        /// <summary>
        /// Unlike unregistration, this handler leaves ToolBox.IsLogin unchanged. Login has already
        /// set it to false before the control was initialized.
        /// </summary>
        private void axUserAgent_OnRegistrationFailure(object sender, EventArgs e)
        {

            m_userControlCall.SetInfo("");
            m_userControlCall.SetRNum("");
            m_userControlCall.ChangControlStatus(false);
            m_userControlCall.SetLogInInfo(ToolBox.CruuConfig.DisplayName + "登录失败[" + ToolBox.CruuConfig.Server + "]");
            this.m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_LoginError, "VOIP SoftPhone 登录服务器时失败[请检查您的确配置信息]"));
        }

        #endregion

        #region 功能函数

        /// <summary>
        /// 初始化呼叫模块
        /// </summary>
        public void InitCall()
        {
            // Exceptions that Login does not catch itself end up in the catch below and are
            // reported as Call_InitError.
            try
            {
                // The configuration is loaded again before every start, so changes saved to the
                // database take effect on the next InitCall.
                new DBOperation().InitConfigByDB();
                //判断是否配置过信息
                if (ToolBox.CruuConfig.Server != string.Empty && ToolBox.CruuConfig.Server.Trim().Length >= 1 && ToolBox.CruuConfig.Name.Trim().Length >= 1)
                {
                    this.Login();
                    // Login has just set IsLogin to false, so this test mostly comes down to
                    // IsAutoLogin. Success of the registration is reported later through
                    // axUserAgent_OnRegistrationSuccess.
                    if (!ToolBox.IsLogin && ToolBox.CruuConfig.IsAutoLogin)
                    {
                        this.RegisterVoip();
                    }
                    // Call_InitOk is reported whether or not registration was started.
                    this.m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_InitOk, "VOIP SoftPhone 没有登录"));
                }
                else
                {
                    m_userControlCall.SetLogInInfo("未配置VOIP信息");
                }
            }
            catch
            {
                this.m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_InitError, "VOIP SoftPhone 初始化失败"));
                m_userControlCall.SetLogInInfo("错误:Call初始化失败");
            }
        }

        /// <summary>
        /// 登录到服务器
        /// </summary>
        public void Login()
        {
            // Login only initializes the control with the account settings; registering with the
            // server is the separate RegisterVoip step. Any previous session is unregistered and
            // shut down first, so Initialize works on a stopped control.
            ToolBox.IsLogin = false;
            if (m_axUserAgent.IsInitialized)
            {
                this.m_axUserAgent.UnRegister();
                this.m_axUserAgent.Shutdown();
            }
            try
            {



                m_axUserAgent.MaxPhoneLines = 3;

                m_axUserAgent.LoginID = ToolBox.CruuConfig.UserName;
                m_axUserAgent.Password = ToolBox.CruuConfig.PassWord;
                m_axUserAgent.UDPPort = ToolBox.CruuConfig.SipPort;
                m_axUserAgent.RegistrationProxy = ToolBox.CruuConfig.Server;
                m_axUserAgent.TCPPort = -1;
                m_axUserAgent.OutboundProxy = "";//如果是端对端请填空
                string hostIP = "0.0.0.0";
                try
                {
                    this.m_axUserAgent.Initialize(hostIP);
                    ToolBox.IsInitialized = m_axUserAgent.IsInitialized;
                }
                catch (Exception)
                {
                }
            }
            catch
            {
                this.m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_LoginError, "VOIP SoftPhone 登录服务器时失败[请检查您的配置信息是否正确]"));
                m_userControlCall.SetInfo("错误:登录失败请检查配置信息");
                m_userControlCall.SetLogInInfo("没有登录");
            }


        }

        /// <summary>
        /// Unregisters only when logged in and shuts down only when initialized, so each step
        /// matches the control's current state. It ends by disposing the parent returned by
        /// GetParent.
        /// </summary>
        public void UnitLogin()
        {
            if (m_axUserAgent != null)
            {
                if (ToolBox.IsLogin)
                {
                    this.m_axUserAgent.UnRegister();
                }
                if (m_axUserAgent.IsInitialized)
                {
                    this.m_axUserAgent.Shutdown();
                }
            }
            this.m_userControlCall.GetParent().Dispose();
        }
        /// <summary>
        /// 登录服务器
        /// </summary>
        public void RegisterVoip()
        {

            if (m_axUserAgent.IsInitialized)
            {
                // Register only sends the request. The controls are enabled right away, while
                // IsLogin becomes true later in axUserAgent_OnRegistrationSuccess.
                this.m_axUserAgent.Register();
                m_userControlCall.ChangControlStatus(true);
            }
            else
            {
                m_userControlCall.SetLogInInfo("未初始化");
            }
        }

        /// <summary>
        /// 发送DTMF
        /// </summary>
        /// <param name="Tone">声音内容</param>
        public void SendDTMF(string Tone)
        {
            // Play runs outside the try, so only COM errors from SendDTMF or SetNum reach the
            // catch below.
            Play(Tone);
            try
            {
                // During a call the digit is sent as a tone of the call; otherwise it is added to the
                // number. The local key tone plays in every case.
                if (ToolBox.IsCallIng)
                {
                    m_axUserAgent.SendDTMF(Tone);
                }
                else
                {
                    this.m_userControlCall.SetNum(Tone);
                }
            }
            catch (System.Runtime.InteropServices.COMException Err)
            {
                ToolBox.ShowError(this.m_axUserAgent, Err);
            }

        }

        /// <summary>
        /// 注销服务器
        /// </summary>
        public void UnInitCall()
        {
            if (!ToolBox.IsCallIng)
            {//不是通话状态 则继续操作
                // Shutdown here neither unregisters nor changes ToolBox.IsInitialized or IsLogin.
                // Callers such as axUserAgent_OnUnregistration handle those flags.
                this.m_axUserAgent.Shutdown();
            }
        }

        /// <summary>
        /// //注销
        /// </summary>
        /// <param name="isAfresh">是否重新初始化界面</param>
        public void LogOut(bool isAfresh)
        {
            try
            {
                // Does nothing unless the session is both initialized and logged in.
                // m_isAfreshInit is stored before UnRegister so that axUserAgent_OnUnregistration
                // finds it when the control reports the unregistration.
                if (ToolBox.IsInitialized && ToolBox.IsLogin)
                {
                    m_isAfreshInit = isAfresh;
                    this.m_axUserAgent.UnRegister();
                }
            }
            catch (System.Runtime.InteropServices.COMException Err)
            {
                ToolBox.ShowError(this.m_axUserAgent, Err);
            }
        }

        /// <summary>
        /// 开始拨打电话
        /// </summary>
        /// <param name="CallNum">要拨打的号码</param>
        public void StartCall(string CallNum)
        {
            try
            {
                // The three checks run in order. Only the first unmet condition is shown, and
                // nothing is dialed.
                if (!ToolBox.IsInitialized)
                {
                    MessageBox.Show("没有初始化,不能拨打电话");
                    return;
                }
                if (!ToolBox.IsLogin)
                {
                    MessageBox.Show("还没有登录到服务器,不能拨打电话");
                    return;
                }
                if (ToolBox.IsCallIng)
                {
                    MessageBox.Show("正在通话中,请结束本次通话后再拨打电话");
                    return;
                }
                m_userControlCall.comboBoxNum.Text = "";


                m_userControlCall.btnStartCall.Enabled = false;
                m_userControlCall.lblLong.Text = "00:00:00";
                // IsCallIng is set before Connect. From then on a second StartCall is refused and
                // SendDTMF sends tones into the call, even while the far end is still ringing.
                ToolBox.IsCallIng = true;
                m_userControlCall.SetInfo("正在呼叫...");
                ToolBox.GetRemoteUri(CallNum);
                // The dialed URI is the number, an '@', then the configured server. For CallNum
                // "1001" the URI is "1001@" followed by the server name.
                string uri = CallNum + "@" + ToolBox.CruuConfig.Server;
                this.m_axUserAgent.Connect(uri);

                // The dialed note starts as CallType.Dial, so EndCall disconnects it. The save
                // happens in RejectCallEvent once the line terminates.
                ToolBox.CreeCallNote = new CallNote(System.DateTime.Now, CallType.Dial, CallNum, 1, ToolBox.CruuConfig.UserName);
                m_userControlCall.SetRNum(CallNum);
                // The ringback tone loops until OnConnected or a termination stops m_SoundPlayer.
                // PlayLooping alone starts the stream from its beginning: a Play just before it
                // would set up the same sound device at once on a second thread, which crashes
                // the program under Mono.
                m_SoundPlayer.Stream = Sound.GAudio_Call;
                m_SoundPlayer.PlayLooping();
            }
            catch (System.Runtime.InteropServices.COMException Err)
            {
                ToolBox.ShowError(this.m_axUserAgent, Err);
            }
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="Tone"></param>
        private void Play(string Tone)
        {
                // Each call makes its own SoundPlayer, so a keypad tone never changes
                // m_SoundPlayer's stream. The switch maps "0"–"9", "*" and "#" to their tone
                // streams.
                System.Media.SoundPlayer sp = new SoundPlayer();

                switch (Tone)
                {
                    case "1":
                        sp.Stream = Sound.Call_1;
                        break;
                    case "2":
                        sp.Stream = Sound.Call_2;
                        break;
                    case "3":
                        sp.Stream = Sound.Call_3;
                        break;
                    case "4":
                        sp.Stream = Sound.Call_4;
                        break;
                    case "5":
                        sp.Stream = Sound.Call_5;
                        break;
                    case "6":
                        sp.Stream = Sound.Call_6;
                        break;
                    case "7":
                        sp.Stream = Sound.Call_7;
                        break;
                    case "8":
                        sp.Stream = Sound.Call_8;
                        break;
                    case "9":
                        sp.Stream = Sound.Call_9;
                        break;
                    case "0":
                        sp.Stream = Sound.Call_0;
                        break;
                    case "*":
                        sp.Stream = Sound.Call_x;
                        break;
                    case "#":
                        sp.Stream = Sound.Call_j;
                        break;
                }
                // SoundPlayer.Play returns at once and plays on another thread, so dialing is not
                // held up by the tone.
                sp.Play();
        }

        /// <summary>
        /// 结束通话
        /// </summary>
        public void EndCall()
        {
            try
            {
                // CreeCallNote is null outside a call: there is nothing to end.
                if (ToolBox.CreeCallNote == null)
                {
                    return;
                }
                // An incoming call still marked UnKown has not been answered, so it is rejected
                // and saved as Receive_No. A dialed or answered call is disconnected, and its note
                // is saved when OnTerminatedLine runs RejectCallEvent. A note already marked
                // Receive_No falls through without any action.
                if (ToolBox.CreeCallNote.CallType == CallType.UnKown)
                {
                    this.RejectCall();
                    m_SoundPlayer.Stop();
                }
                else if (ToolBox.CreeCallNote.CallType == CallType.Dial || ToolBox.CreeCallNote.CallType == CallType.Receive_Ok)
                {
                    this.m_axUserAgent.Disconnect();
                }

            }
            catch (System.Runtime.InteropServices.COMException Err)
            {
                ToolBox.ShowError(this.m_axUserAgent, Err);
                // After a COM error the note is dropped without being saved, so the next EndCall
                // returns at once.
                ToolBox.CreeCallNote = null;
            }
        }



        /// <summary>
        /// 接收呼叫
        /// </summary>
        public void ReceiveCall()
        {
            // Requires the CreeCallNote created by axUserAgent_OnConnectingLine. Marking it
            // Receive_Ok makes a later EndCall disconnect the call instead of rejecting it.
            ToolBox.IsCallIng = true;
            this.m_axUserAgent.AcceptCall();
            ToolBox.CreeCallNote.CallType = CallType.Receive_Ok;
            this.m_userControlCall.picCallMe.Visible = false;
            m_SoundPlayer.Stop();
            m_userControlCall.SetInfo("呼叫已经接通");

            m_userControlCall.SetStartAndEndTime(true, false);
            this.m_userControlCall.GetParent().StartonCallResultEvent(new CallEventArgs(CallEventArgs.CallResultType.Call_Ing, "正在通话"));
        }

        /// <summary>
        /// 拒绝呼入
        /// </summary>
        public void RejectCall()
        {
            // Requires an open CreeCallNote. CallType is set to Receive_No before Disconnect, so
            // the note is saved as unanswered whichever path saves it: OnTerminatedLine during
            // Disconnect or the check below.
            ToolBox.IsCallIng = false;
            ToolBox.CreeCallNote.CallType = CallType.Receive_No;
            this.m_axUserAgent.Disconnect();
            // Disconnect can also raise OnTerminatedLine, which has then saved and cleared the
            // note through RejectCallEvent already.
            if (ToolBox.CreeCallNote != null)
            {
                this.RejectCallEvent();
            }
        }

        #endregion

    }
}
