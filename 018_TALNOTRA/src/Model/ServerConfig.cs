/*
 * Holds the connection, account and audio settings for one server login as plain properties with
 * defaults. The parameterless constructor leaves every default in place. The four-argument
 * constructor sets the server, display name, user name and password and keeps the rest at their
 * defaults. Name, EnableICE, EnableSoundDevice, RtpPortBase, RtpPortMax and Realm have no setter,
 * so they always keep the values set here.
 */
namespace TALNOTRA.Model
{
    public class ServerConfig
    {
        private string _name = "ServerConfig";
        public string Name
        {
            get { return _name; }
        }
        /// <summary>
        /// Starts at 1; the setter accepts any value without checking.
        /// </summary>
        private int _threadCount = 1;
        public int ThreadCount
        {
            get { return _threadCount; }
            set { _threadCount = value; }
        }
        private string _outboundProxy = "";
        public string OutboundProxy
        {
            get { return _outboundProxy; }
            set { _outboundProxy = value; }
        }
        private string _stunServer = "";
        public string StunServer
        {
            get { return _stunServer; }
            set { _stunServer = value; }
        }
        private string _authenticationId = string.Empty;
        public string AuthenticationId
        {
            get { return _authenticationId; }
            set { _authenticationId = value; }
        }
        /// <summary>
        /// Has no initializer, so it is 0 until set.
        /// </summary>
        private uint _keepAliveInterval;
        public uint KeepAliveInterval
        {
            get { return _keepAliveInterval; }
            set { _keepAliveInterval = value; }
        }
        /// <summary>
        /// Has no initializer or setter, so it is always false.
        /// </summary>
        private bool _enableICE;
        public bool EnableICE
        {
            get { return _enableICE; }
        }
        private bool _enableSoundDevice = true;
        public bool EnableSoundDevice
        {
            get { return _enableSoundDevice; }
        }
        /// <summary>
        /// The port range defaults to 4000 through 8000, and both ends are read-only.
        /// </summary>
        private int _rtpPortBase = 4000;
        public int RtpPortBase
        {
            get { return _rtpPortBase; }
        }
        private int _rtpPortMax = 8000;
        public int RtpPortMax
        {
            get { return _rtpPortMax; }
        }
        /// <summary>
        /// 5060 is the usual SIP signalling port; unlike the RTP ports, this one is settable.
        /// </summary>
        private int _sipPort = 5060;
        public int SipPort
        {
            get { return _sipPort; }
            set { _sipPort = value; }
        }

        private string _displayName = string.Empty;
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        private string _userName = string.Empty;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        /// <summary>
        /// Kept exactly as given by the setter or the constructor.
        /// </summary>
        private string _passWord = string.Empty;
        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }
        /// <summary>
        /// Read-only, with "*" as its fixed value.
        /// </summary>
        private string _realm = "*";
        public string Realm
        {
            get { return _realm; }
        }
        private string _server = string.Empty;
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }
        private bool _isAutoLogin = true;
        public bool IsAutoLogin
        {
            get { return _isAutoLogin; }
            set { _isAutoLogin = value; }
        }
        private bool _isSavePassWord = true;
        public bool IsSavePassWord
        {
            get { return _isSavePassWord; }
            set { _isSavePassWord = value; }
        }
        /// <summary>
        /// Defaults to 200, and the setter accepts any value unchecked.
        /// </summary>
        private int _echoTail = 200;
        public int EchoTail
        {
            get { return _echoTail; }
            set { _echoTail = value; }
        }
        private bool _isDenoiseEnabled = true;
        public bool IsDenoiseEnabled
        {
            get { return _isDenoiseEnabled; }
            set { _isDenoiseEnabled = value; }
        }
        /// <summary>
        /// Unlike IsDenoiseEnabled, which starts true, this and IsAgcEnabled start false.
        /// </summary>
        private bool _isDereverbEnabled;
        public bool IsDereverbEnabled
        {
            get { return _isDereverbEnabled; }
            set { _isDereverbEnabled = value; }
        }
        private bool _isAgcEnabled;
        public bool IsAgcEnabled
        {
            get { return _isAgcEnabled; }
            set { _isAgcEnabled = value; }
        }
        /// <summary>
        /// All other settings keep their field defaults.
        /// </summary>
        public ServerConfig(string server,string displayName,string userName,string passWord)
        {
            _server = server;
            _displayName = displayName;
            _userName = userName;
            _passWord = passWord;
        }
        public ServerConfig()
        { }
    }
}
