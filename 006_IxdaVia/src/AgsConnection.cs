/*
 * Wraps one shared agsXMPP client connection: the public InitConnection builds it and hooks the
 * auth-error, socket-error, close and login events, Login or BeginLogin configure and open it, and
 * Close shuts it down. Each of those four event handlers signals a single AutoResetEvent, and Wait
 * blocks on it for up to 15 seconds, so Login and Close run synchronously on the calling thread.
 * While IsStartOk is false, incoming messages, IQs, presences and roster items are stored in the
 * cache lists. Once it is true, messages, IQs and presences are instead forwarded through this
 * class's own events. Outgoing elements and IQs are stamped with a resource-type attribute before
 * sending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.net;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.register;
using Message = agsXMPP.protocol.client.Message;

namespace IxdaVia
{
    /// <summary>
    /// 已agsxmpp连接的定义
    /// </summary>
    public class AgsConnection
    {
        private const int DEFAULT_PRIORITY = 10;        //默认登陆优先级

        private XmppClientConnection _xmppCon;                      // 连接基础
        /// <summary>
        /// Set by the auth-error, socket-error, close and login handlers; Wait blocks on it, and
        /// one Set releases one wait.
        /// </summary>
        private System.Threading.AutoResetEvent _autoReset;         // 同步两个线程
        /// <summary>
        /// Created on first access to CurrentAgsConnection and reused afterwards.
        /// </summary>
        private static AgsConnection _current = null;               // 单态对象
        private List<Message> _msgCache;                            // 消息缓冲
        private List<IQ> _iqCache;                                  // Iq缓冲
        private List<Presence> _imPresence = new List<Presence>();  // IM的在线状态
        private bool _isStartOk;                                    //判断系统是否起动
        private List<RosterItem> _rosterItems = new List<RosterItem>();  //当前用户的联系人列表
        /// <summary>
        /// Holds the latest presence of type -1 or unavailable for each non-IM sender, keyed by
        /// Util.CheckIsWebJid of the sender; a newer presence replaces the older one.
        /// </summary>
        private Dictionary<string, Presence> _agentPresence = new Dictionary<string, Presence>();
        private List<Presence> _cachePresenceList = new List<Presence>(); //用于保存进来后正在输入的agent，以便当打开窗口后查看

        #region  属性集合

        /// <summary>
        /// 获取和设置Xmpp的连接的基础属性
        /// </summary>
        public XmppClientConnection XmppCon
        {
            get { return _xmppCon; }
            set { _xmppCon = value; }
        }

        /// <summary>
        /// 自动控制设置
        /// </summary>
        public System.Threading.AutoResetEvent AutoReset
        {
            get { return _autoReset; }
            set { _autoReset = value; }
        }

        /// <summary>
        /// 获取当前的平台的JID
        /// </summary>
        public Jid PlatJid
        {
            get
            {
                // Takes the part after the last underscore as the user, e.g. user "x_y_z" on
                // server s gives "z@s"; a user with no underscore is kept whole.
                string[] userNames = _xmppCon.MyJID.User.Split('_');
                return new Jid(userNames[userNames.Length - 1] + @"@" + _xmppCon.MyJID.Server);
            }
        }

        /// <summary>
        /// 获取当前的平台的服务器端JID
        /// </summary>
        public Jid ServiceJid
        {
            get
            {
                string[] userNames = _xmppCon.MyJID.User.Split('_');
                // Needs at least three underscore parts and joins the second and third, e.g.
                // "x_y_z" on server s gives "y_z@s/ServiceAdmin"; "x_y" gives null.
                if (userNames.Length > 2)
                {
                    Jid result = new Jid(userNames[1] + "_" + userNames[2] + @"@" + _xmppCon.MyJID.Server);
                    result.Resource = XmppResourseType.ServiceAdmin.ToString();
                    return result;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 当前的登陆的用户的JID
        /// </summary>
        public Jid MyJid
        {
            get { return _xmppCon.MyJID; }
        }

        /// <summary>
        /// 当前的登陆的用户名
        /// </summary>
        public string UserName
        {
            get { return _xmppCon.Username; }
        }

        /// <summary>
        /// 当前的登陆的用户密码
        /// </summary>
        public string PassWord
        {
            get { return _xmppCon.Password; }
        }

        /// <summary>
        /// 返回Agsconnection单态实例
        /// </summary>
        public static AgsConnection CurrentAgsConnection
        {
            get
            {
                // Lazy creation; the instance has no connection until InitConnection() runs.
                if (_current == null)
                {
                    _current = new AgsConnection();
                }
                return _current;
            }
        }

        /// <summary>
        /// 获取和设置消息的缓冲
        /// </summary>
        public List<Message> MsgCache
        {
            get { return _msgCache; }
        }

        /// <summary>
        /// 获取和设置IQ的缓冲
        /// </summary>
        public List<IQ> IqCache
        {
            get { return _iqCache; }
        }

        /// <summary>
        /// Filled by CachePresence with presences from senders that Util.CheckIsIMAccount accepts.
        /// </summary>
        public List<Presence> IMPresence
        {
            get { return _imPresence; }
            set { _imPresence = value; }
        }

        /// <summary>
        /// 当前用户的Roster的列表
        /// </summary>
        public List<RosterItem> RosterItems
        {
            get { return _rosterItems; }
        }

        /// <summary>
        /// 获取和设置Agent用户的在线状态
        /// </summary>
        public Dictionary<string, Presence> AgentPresence
        {
            get { return _agentPresence; }
            set { _agentPresence = value; }
        }

        /// <summary>
        /// 获取和设置在打开窗口前进来的agent
        /// </summary>
        public List<Presence> CachePresenceList
        {
            get { return _cachePresenceList; }
            set { _cachePresenceList = value; }
        }

        //获取消息的抓取列表
        public MessageGrabber MsgGrabber
        {
            get { return _xmppCon.MessageGrabber; }
        }

        //获取连接的状态
        public XmppConnectionState ConnectionState
        {
            get { return _xmppCon.XmppConnectionState; }
        }

        //获取登陆的资源的类型
        public XmppResourseType ResourseType
        {
            get
            {
                XmppResourseType type;
                // Parses the resource name case-insensitively, e.g. "agent" gives Agent; an empty
                // resource or a name that fails to parse gives Unknown.
                if (!String.IsNullOrEmpty(XmppCon.Resource))
                {
                    //先改动一下，这样就不会抛异常，但这样老旧问题得不到解决
                    try
                    {
                        type = (XmppResourseType)Enum.Parse(typeof(XmppResourseType), XmppCon.Resource, true);
                    }
                    catch
                    {
                        type = XmppResourseType.Unknown;
                        //暂时解决因为异步操作过程中，当调用窗口关闭的时候，
                        //由于his server对于没有请求的返回结果之类的返回iq结果，从而导致错误
                    }
                }
                else
                {
                    return XmppResourseType.Unknown;
                }
                return type;
            }
        }

        /// <summary>
        /// 等待的超时时间
        /// </summary>
        public readonly int WAIT_TIME_OUT = 15000;

        //获取登陆超时的时间
        public int WaitTimeOut
        {
            get
            {
                return WAIT_TIME_OUT;
            }
        }

        /// <summary>
        /// XMPP连接的服务器
        /// </summary>
        public string Server
        {
            get { return _xmppCon.Server; }
        }

        /// <summary>
        /// XMPP连接的端口
        /// </summary>
        public int Port
        {
            get { return _xmppCon.Port; }
        }


        /// <summary>
        /// 判断是否启动系统
        /// </summary>
        public bool IsStartOk
        {
            get { return _isStartOk; }
            set
            {
                _isStartOk = value;

                // Detaches every handler first so that switching modes never leaves both the
                // caching and forwarding handlers attached; removing a handler that was never
                // added does nothing.
                _xmppCon.OnMessage -= new MessageHandler(OnMessageHandle);
                _xmppCon.OnPresence -= new PresenceHandler(OnPresenceHandle);
                _xmppCon.OnMessage -= new MessageHandler(CacheMessage);
                _xmppCon.OnPresence -= new PresenceHandler(CachePresence);
                _xmppCon.OnIq -= new IqHandler(CacheIq);
                _xmppCon.OnIq -= new IqHandler(OnIqHandle);

                // Startup mode: traffic is kept in the caches until the UI is ready to consume it.
                if (!_isStartOk)
                {
                    _xmppCon.OnMessage += new MessageHandler(CacheMessage);
                    _xmppCon.OnPresence += new PresenceHandler(CachePresence);
                    _xmppCon.OnIq += new IqHandler(CacheIq);
                    // The roster handler is not detached by this setter; only
                    // CloseRosterItemSubscribe removes it.
                    _xmppCon.OnRosterItem += new XmppClientConnection.RosterHandler(_xmppCon_OnRosterItem);

                }
                else
                {
                    // Running mode: each stanza is passed straight to this class's events instead
                    // of being cached.
                    _xmppCon.OnMessage += new MessageHandler(OnMessageHandle);
                    _xmppCon.OnPresence += new PresenceHandler(OnPresenceHandle);
                    _xmppCon.OnIq += new IqHandler(OnIqHandle);
                }
            }
        }
        /// <summary>
        /// 用于关闭AGent的ui中的Roster的列表被修改
        /// </summary>
        public void CloseRosterItemSubscribe()
        {
            // Stops appending roster pushes to RosterItems; the list keeps what it has collected
            // so far.
            _xmppCon.OnRosterItem -= new XmppClientConnection.RosterHandler(_xmppCon_OnRosterItem);
        }
        void _xmppCon_OnRosterItem(object sender, RosterItem item)
        {
            _rosterItems.Add(item);
        }
        #endregion

        #region 事件定义

        //连接断开事件
        public delegate void DisconnectHandler(object sender);
        //消息事件的机制
        public delegate void MessageEventHandler(object sender, Message iq);
        //IQ事件的机制
        public delegate void IQEventHandler(object sender, IQ iq);
        //Presence事件
        public delegate void PresenceEventHandler(object sender, Presence pres);
        //用户名密码错误
        public delegate void UserPassWordErrorHandler(object sender, Element e);
        //网络错误
        public delegate void SocketErrorHandler(object sender, Exception e);
        //成功登陆XMPP
        public delegate void LoginOk(object sender);

        /// <summary>
        /// 用户下线的时候所作的动作
        /// </summary>
        public event DisconnectHandler OnDisconnect;

        /// <summary>
        /// Iq到达时所作的动作
        /// </summary>
        public event IQEventHandler OnIq;

        /// <summary>
        /// Message到达时所作的动作
        /// </summary>
        public event MessageEventHandler OnMessage;

        /// <summary>
        /// Presence到达时所作的动作
        /// </summary>
        public event PresenceEventHandler OnPresence;

        /// <summary>
        /// 用户名密码错误时所作的动作
        /// </summary>
        public event UserPassWordErrorHandler OnUserPassWordError;

        /// <summary>
        /// 网络错误时所作的动作
        /// </summary>
        public event SocketErrorHandler OnNetWorkError;

        /// <summary>
        /// 登陆成功时作的方法
        /// </summary>
        public event LoginOk OnLoginOk;
        #endregion

        #region 公共方法集合

        /// <summary>
        /// 构造函数
        /// </summary>
        private AgsConnection()
        {
            // _xmppCon stays null until the public InitConnection() runs, so the properties that
            // read it need that call first.
            _autoReset = new System.Threading.AutoResetEvent(false);
            _msgCache = new List<Message>();
            _iqCache = new List<IQ>();
        }

        /// <summary>
        /// 实现Message的事件
        /// </summary>
        /// <param name="sender">激活源</param>
        /// <param name="msg">掉线消息</param>
        private void OnMessageHandle(object sender, Message msg)
        {
            if (OnMessage != null)
                OnMessage(sender, msg);
        }

        /// <summary>
        /// 实现Presence的事件
        /// </summary>
        /// <param name="sender">激活源</param>
        /// <param name="pres">掉线消息</param>
        void OnPresenceHandle(object sender, Presence pres)
        {
            if (OnPresence != null)
                OnPresence(sender, pres);
        }

        /// <summary>
        /// 当Message到达时将所有的消息存储在缓冲区中
        /// </summary>
        /// <param name="sender">激活事件的对象</param>
        /// <param name="Message">到达的消息</param>
        private void CacheMessage(object sender, Message msg)
        {
            _msgCache.Add(msg);
        }

        /// <summary>
        /// 当iq到达时将所有的Iq消息存储到缓冲区中
        /// </summary>
        /// <param name="sender">激活事件的对象</param>
        /// <param name="iq">到达缓冲区中的IQ</param>
        private void CacheIq(object sender, IQ iq)
        {
            _iqCache.Add(iq);
        }

        /// <summary>
        /// 缓存正在进入的Presence消息
        /// </summary>
        /// <param name="sender">激发方的Sender</param>
        /// <param name="pres">添加的Presence</param>
        private void CachePresence(object sender, Presence pres)
        {
            // IM-account presences are all kept in order; every other sender is handled below.
            if (Util.CheckIsIMAccount(pres.From))
            {
                IMPresence.Add(pres);
            }
            else
            {
                // Only type -1 or unavailable presences update AgentPresence; other types do not
                // change it.
                if ((int)pres.Type == -1 || pres.Type == PresenceType.unavailable)
                {
                    if (!AgentPresence.ContainsKey(Util.CheckIsWebJid(pres.From.ToString())))
                    {
                        AgentPresence.Add(Util.CheckIsWebJid(pres.From.ToString()), pres);
                    }
                    else
                    {
                        AgentPresence[Util.CheckIsWebJid(pres.From.ToString())] = pres;
                    }
                }

                // Subscription requests and confirmations are kept for windows opened later; one
                // already in the list is not added again.
                if (pres.Type == PresenceType.subscribe || pres.Type == PresenceType.subscribed)
                {
                    if (!CachePresenceList.Contains(pres))
                    {
                        CachePresenceList.Add(pres);
                    }
                }
            }
        }

        /// <summary>
        /// 当系统产生不正确的数据的时候启动
        /// </summary>
        /// <param name="sender">激活事件的对象</param>
        /// <param name="e">错误产生的信息的对象</param>
        private void OnAuthError(object sender, Element e)
        {
            // When no one subscribes, the user is warned and the connection is closed here.
            if (OnUserPassWordError != null)
            {
                OnUserPassWordError(sender, e);
            }
            else
            {
                MessageBox.Show("登录失败,请检查：\n1、平台是否正确\n2、服务项是否正确\n3、登录用户名是否正确\n4、密码是否正确",
                    "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _xmppCon.Close();
            }

            // Signalled in both branches so a pending Login wait ends and Login then reads
            // Authenticated as false.
            _autoReset.Set();
        }

        /// <summary>
        /// 当连接XMPP服务器出现网络问题的时候启动
        /// </summary>
        /// <param name="sender">激活事件的对象</param>
        /// <param name="e">错误产生的信息的对象</param>
        private void OnSocketError(object sender, Exception e)
        {
            // Unlike an auth error, the connection is not closed here when no one subscribes.
            if (OnNetWorkError != null)
            {
                OnNetWorkError(sender, e);
            }
            else
            {
                MessageBox.Show("网络错误,无法连接到服务器！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Releases Login's wait; Authenticated stays false, so Login returns false.
            _autoReset.Set();
        }

        /// <summary>
        /// 当关闭的时候激发的事件
        /// </summary>
        /// <param name="sender">激活事件的对象</param>
        private void OnClose(object sender)
        {
            if (OnDisconnect != null)
            {
                // Subscribers receive this wrapper as sender rather than the raw connection.
                OnDisconnect(this);
            }
            // Set with or without a subscriber, so a Wait inside Close returns once the
            // connection is closed.
            _autoReset.Set();
        }

        /// <summary>
        /// 当登陆成功后所作的方法
        /// </summary>
        /// <param name="sender"></param>
        private void OnLogin(object sender)
        {
            // Web visitors come in through the platform's account, one resource each.
            Util.WebAccUser = PlatJid.User;
            if (OnLoginOk != null)
            {
                OnLoginOk(sender);
            }
            // Signalled after the subscribers run, so Login's Wait returns only once OnLoginOk
            // handlers have finished.
            _autoReset.Set();
        }

        /// <summary>
        /// 处理IQ的方法
        /// </summary>
        /// <param name="sender">激发事件的对象</param>
        /// <param name="iq"></param>
        private void OnIqHandle(object sender, IQ iq)
        {
            if (OnIq != null)
            {
                OnIq(sender, iq);
            }
        }

        /// <summary>
        /// 初始化连接
        /// </summary>
        /// <param name="server">连接的服务器（平台）</param>
        /// <param name="connectServer">连接的xmpp服务器</param>
        /// <param name="port">端口</param>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="isSSL">是否使用加密</param>
        /// <param name="priority"></param>
        /// <param name="resource">登录的资源</param>   
        private void InitConnection(string server, string connectServer, int port, string userName, string password,
            bool isSSL, int priority, XmppResourseType resource)
        {
            // An empty connectServer leaves the connection's existing ConnectServer setting
            // unchanged.
            if (!string.IsNullOrEmpty(connectServer))
            {
                _xmppCon.ConnectServer = connectServer;
            }

            _xmppCon.Server = server;      //设置登陆的服务器
            _xmppCon.Port = port;       //设置登陆的端口

            _xmppCon.Username = userName;  //设置登陆的用户名

            _xmppCon.KeepAliveInterval = 20;        // 20秒应答心跳
            _xmppCon.KeepAlive = true;          //让XMPP时刻保持连接
            _xmppCon.UseSSL = isSSL;          //开启ssl加密
            _xmppCon.Password = password;          //设置登陆的密码

            _xmppCon.Priority = priority;
            // The enum name becomes the resource string, e.g. Agent gives "Agent", which the
            // ResourseType property parses back.
            _xmppCon.Resource = resource.ToString();
            // Logs into an existing account rather than creating one.
            _xmppCon.RegisterAccount = false;
        }

        /// <summary>
        /// 用户登陆 （异步方法）
        /// </summary>
        /// <param name="server">连接的服务器（平台）</param>
        /// <param name="connectServer">连接的xmpp服务器</param>
        /// <param name="port">端口</param>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="isSSL">是否使用加密</param>
        /// <param name="priority">优先级</param>
        /// <param name="resource">登陆的资源类型</param>
        public void BeginLogin(string server, string connectServer, int port, string userName, string password,
            bool isSSL, int priority, XmppResourseType resource)
        {
            // Returns as soon as Open starts; the outcome arrives later through OnLogin,
            // OnAuthError or OnSocketError.
            InitConnection(server, connectServer, port, userName, password,
                isSSL, priority, resource);
            _xmppCon.Open();
        }

        /// <summary>
        /// 用户登陆 （同步方法）
        /// </summary>
        /// <param name="server">连接的服务器（平台）</param>
        /// <param name="connectServer">连接的xmpp服务器</param>
        /// <param name="port">端口</param>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="isSSL">是否使用加密</param>
        /// <param name="priority">优先级</param>
        /// <param name="resource">登陆的资源类型</param>
        /// <returns></returns>
        public bool Login(string server, string connectServer, int port, string userName, string password, bool isSSL,
            int priority, XmppResourseType resource)
        {
            // With a session already running, returns true at once and ignores the new arguments.
            if (this.ConnectionState == XmppConnectionState.SessionStarted)
            {
                return true;
            }
            BeginLogin(server, connectServer, port, userName, password, isSSL, priority, resource);
            // Returns on the first signal or after 15000 ms; a timeout counts as failure unless
            // authentication completed in the meantime.
            Wait();

            if (_xmppCon.Authenticated)      //判断是否登陆成功
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="newPassword">新密码</param>
        /// <returns>是否修改成功</returns>
        public bool ChangePassword(string newPassword)
        {
            // Sends a register set query to the server domain with the current user name and the
            // new password.
            RegisterIq iq = new RegisterIq(IqType.set, new Jid(_xmppCon.Server));
            iq.Query.Username = _xmppCon.Username;
            iq.Query.Password = newPassword;

            IQ result = this.SendIQGrabber(iq);
            // A null result is treated as failure, the same as an error reply.
            if (result == null || result.Type == IqType.error)
            {
                return false;
            }
            else
            {
                // Stored only after the server accepts the change, so a later login uses the new
                // password.
                _xmppCon.Password = newPassword;
                return true;
            }
        }

        /// <summary>
        /// 等待某些操作完成
        /// </summary>
        public void Wait()
        {
            // Pumps pending Windows messages once before blocking.
            System.Windows.Forms.Application.DoEvents();
            // The result of WaitOne is ignored, so callers read connection state themselves; a Set
            // that arrived with no waiter leaves the event signalled, and the next wait then
            // returns at once.
            _autoReset.WaitOne(WAIT_TIME_OUT, false);
        }

        /// <summary>
        /// 发送信息到服务器
        /// </summary>
        /// <param name="xml"></param>
        public void Send(string xml)
        {
            // A raw string bypasses CheckElement, so it is sent without the resource-type
            // attribute.
            _xmppCon.Send(xml);
        }

        /// <summary>
        /// 发送元素到服务器
        /// </summary>
        /// <param name="e"></param>
        public void Send(Element e)
        {
            // The passed element is modified in place before sending.
            _xmppCon.Send(this.CheckElement<Element>(e));
        }

        /// <summary>
        /// 发送IQ查询
        /// </summary>
        /// <param name="iq"></param>
        public IQ SendIQGrabber(IQ iq)
        {
            // Blocks for up to WAIT_TIME_OUT milliseconds for the matching reply.
            return _xmppCon.IqGrabber.SendIq(this.CheckElement<IQ>(iq), WAIT_TIME_OUT);
        }

        /// <summary>
        /// 发送IQ查询 异步回调
        /// </summary>
        /// <param name="iq"></param>
        /// <param name="cb">回调</param>
        /// <param name="cbarg">回调参数</param>
        public void SendIQGrabber(IQ iq,IqCB cb,object cbarg)
        {
            // Returns at once; the reply is delivered to cb along with cbarg.
            _xmppCon.IqGrabber.SendIq(this.CheckElement<IQ>(iq), cb, cbarg);
        }

        //验证数据包中是否存在此属性
        private T CheckElement<T>(T e) where T : Element
        {
            // The attribute name is the enum's type name, "XmppResourseType", and its value is the
            // current resource string; an existing value is left unchanged.
            if(!e.HasAttribute(typeof(XmppResourseType).Name))
            {
                e.Attributes.Add(typeof(XmppResourseType).Name,_xmppCon.Resource);
            }

            return e;
        }
        
        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            if (_xmppCon != null)
            {
                // Does nothing unless a session has started.
                bool isConnected = this._xmppCon.XmppConnectionState == XmppConnectionState.SessionStarted;
                if (isConnected == false)
                {
                    return;
                }

                _xmppCon.Close();
                // Waits for OnClose to signal, up to 15000 ms.
                Wait();

            }
        }
        /// <summary>    
        /// 设置状态show    
        /// </summary>  
        public void SetStatus(ShowType statusType)
        {
            // Changes the show value and broadcasts the current presence at once.
            _xmppCon.Show = statusType;
            _xmppCon.SendMyPresence();
        }

        /// <summary>
        /// 注册 Model 中 Faq:* 元素的类型，使服务器发来的节按其类型解析
        /// </summary>
        private static void RegisterElementTypes()
        {
            // Scans the assembly that contains Model.Agent.
            foreach (Type t in typeof(Model.Agent).Assembly.GetTypes())
            {
                // Keeps concrete Element subclasses in the Model namespace with a public
                // parameterless constructor, since each is instantiated below.
                if (t.Namespace != "Model" || t.IsAbstract || !typeof(Element).IsAssignableFrom(t) || t.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                // An instance is created only to read its tag name and namespace; registering the
                // pair lets agsXMPP build this type for matching incoming elements.
                Element e = (Element)Activator.CreateInstance(t);
                if (e.Namespace != null && e.Namespace.StartsWith("Faq:"))
                    agsXMPP.Factory.ElementFactory.AddElementType(e.TagName, e.Namespace, t);
            }
        }

        /// <summary>
        /// 初始化连接对象
        /// </summary>
        public void InitConnection()
        {
            // Closes any running session before the connection object is replaced.
            this.Close();

            // Registers the custom element types before the new connection starts parsing.
            RegisterElementTypes();
            _xmppCon = new XmppClientConnection();
            // Must follow creating _xmppCon because the setter subscribes to its events; false
            // attaches the caching handlers.
            IsStartOk = false;
            this._xmppCon.KeepAliveInterval = 20;
            this._xmppCon.KeepAlive = true;

            this._xmppCon.UseCompression = true;
            this._xmppCon.UseStartTLS = true;

            _xmppCon.SocketConnectionType = SocketConnectionType.Direct;

            // Each of these four handlers ends by setting _autoReset, which releases Wait in Login
            // and Close.
            _xmppCon.OnAuthError += new XmppElementHandler(OnAuthError);          //用于用户密码出错的响应
            _xmppCon.OnSocketError += new ErrorHandler(OnSocketError);            //用于网络错误的响应
            _xmppCon.OnClose += new ObjectHandler(OnClose);                       //用于关闭的响应
            _xmppCon.OnLogin += new ObjectHandler(OnLogin);                       //用于登陆成道后的响应
        }
        #endregion
    }
}
