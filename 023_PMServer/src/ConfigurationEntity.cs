/*
 * Holds one phone line's settings (line, phone number, recording mode, user name and enabled flag)
 * as plain strings with no conversion, so each value is exactly the text the caller assigned.
 */
namespace PMServer
{
    /// <summary>
    /// 配置实体类
    /// </summary>
  public  class ConfigurationEntity
    {
        string _line;
        string _phoneNumber;
        string _RecordMode;
        string _userName;
        /// <summary>
        /// IsEnable is a string rather than a bool, so any check on it must compare against the
        /// exact text stored.
        /// </summary>
        string _isEnable;

        /// <summary>
        /// 线路
        /// </summary>
        public string Line
        {
            get { return _line; }
            set { _line = value; }
        }
        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// 录音模式
        /// </summary>
        public string RecordMode
        {
            get { return _RecordMode; }
            set { _RecordMode = value; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        /// <summary>
        /// 是否在线
        /// </summary>
        public string IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; }
        }
       

    }
}
