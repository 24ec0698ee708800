/*
 * Plain data holder for one platform log entry: an optional start time, the manager it belongs to
 * and the log text. The constructors fill only the manager and the text, so StrtDateTime stays
 * null until set.
 */
using System;

namespace Model
{
    public class PlatLogInfo
    {
        private DateTime? _strtDateTime;

        public DateTime? StrtDateTime
        {
            get { return _strtDateTime; }
            set { _strtDateTime = value; }
        }
        private string _belongManager;

        public string BelongManager
        {
            get { return _belongManager; }
            set { _belongManager = value; }
        }
        private string _strLogInfomation;

        /// <summary>
        /// Stays null when the one-argument or parameterless constructor is used.
        /// </summary>
        public string StrLogInfomation
        {
            get { return _strLogInfomation; }
            set { _strLogInfomation = value; }
        }

        public PlatLogInfo() { }

        /// <summary>
        /// 构造带有管理员Jid的日志
        /// </summary>
        public PlatLogInfo(string belongManager)
        {
            this.BelongManager = belongManager;
        }

        /// <summary>
        /// 构造带有管理员Jid和日志内容的日志
        /// </summary>
        public PlatLogInfo(string belongManager, string logInfo)
        {
            this.BelongManager = belongManager;
            this.StrLogInfomation = logInfo;
        }
    }
}
