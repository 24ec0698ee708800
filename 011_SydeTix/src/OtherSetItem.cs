/*
 * Holds the "other settings" options as plain properties with their starting values: ten on/off
 * reminder and reply flags, one auto-reply text and a fixed display name. Setters store values as
 * given, with no checks and no change notice.
 */
namespace SydeTix
{
    /// <summary>
    /// A new instance carries the defaults below, and each property can then be overwritten
    /// independently of the others.
    /// </summary>
    public class OtherSetItem
    {
        /// <summary>
        /// Display name returned by GetName; it has no setter and nothing in the class reassigns
        /// it.
        /// </summary>
        private string Name = "其它设置";

        /// <summary>
        /// 是否有新的用户登录提醒
        /// </summary>
        private bool _isNewLoginCue = false;
        /// <summary>
        /// Starts false, as do IsNewInfoCue and IsToNotify; the other seven flags start true.
        /// </summary>
        public bool IsNewLoginCue
        {
            get { return _isNewLoginCue; }
            set { _isNewLoginCue = value; }
        }

        /// <summary>
        /// 是否有访客请求提醒
        /// </summary>
        private bool _isRequestCue = true;
        public bool IsRequestCue
        {
            get { return _isRequestCue; }
            set { _isRequestCue = value; }
        }

        /// <summary>
        /// 是否有新邮件提醒
        /// </summary>
        private bool _isNewMailCue = true;
        public bool IsNewMailCue
        {
            get { return _isNewMailCue; }
            set { _isNewMailCue = value; }
        }

        /// <summary>
        /// 是否有访客留言提醒
        /// </summary>
        private bool _isFormCue = true;
        public bool IsFormCue
        {
            get { return _isFormCue; }
            set { _isFormCue = value; }
        }

        /// <summary>
        /// 是否有收到满意度评价提醒
        /// </summary>
        private bool _isSatisfactoryCue = true;
        public bool IsSatisfactoryCue
        {
            get { return _isSatisfactoryCue; }
            set { _isSatisfactoryCue = value; }
        }

        /// <summary>
        /// 是否有收到离线消息的提醒
        /// </summary>
        private bool _isOfflineCue = true;
        public bool IsOfflineCue
        {
            get { return _isOfflineCue; }
            set { _isOfflineCue = value; }
        }

        /// <summary>
        /// 是否有新的资讯提醒
        /// </summary>
        private bool _isNewInfoCue = false;
        public bool IsNewInfoCue
        {
            get { return _isNewInfoCue; }
            set { _isNewInfoCue = value; }
        }

        /// <summary>
        /// 是否有系统消息提醒
        /// </summary>
        private bool _isSystemInfoCue = true;
        public bool IsSystemInfoCue
        {
            get { return _isSystemInfoCue; }
            set { _isSystemInfoCue = value; }
        }

        /// <summary>
        /// 是否通知被离开服的坐席有留言了
        /// </summary>
        private bool _isToNotify = false;
        public bool IsToNotify
        {
            get { return _isToNotify; }
            set { _isToNotify = value; }
        }

        /// <summary>
        /// 是否使用自动回复
        /// </summary>
        private bool _isUseAutoSend = true;
        /// <summary>
        /// Whether AutoSendContent is sent; it starts true, so a new item has auto-reply on with
        /// the default text below.
        /// </summary>
        public bool IsUseAutoSend
        {
            get { return _isUseAutoSend; }
            set { _isUseAutoSend = value; }
        }

        /// <summary>
        /// 自动回复的文本
        /// </summary>
        private string _autoSendContent = "您好！ 非常高兴能为您服务！ 有什么问题可以帮助您吗?";
        /// <summary>
        /// Any string is accepted here, including null or empty; no length or content check is
        /// made.
        /// </summary>
        public string AutoSendContent
        {
            get { return _autoSendContent; }
            set { _autoSendContent = value; }
        }

        /// <summary>
        /// Returns the fixed name rather than any setting value.
        /// </summary>
        public string GetName()
        {
            return Name;
        }
    }
}
