using System;

namespace Model
{
    /// <summary>
    /// 邮件归档: a handled mail, when it was archived and the agent's handling of it; kept in the
    /// local mail store, one per mail.
    /// </summary>
    public class EmailServiceArchive
    {
        private Email _sourceMail = null;
        private DateTime _emailArchiveTime;
        private EmailResponse _agentResponse = null;

        /// <summary>
        /// 原始邮件
        /// </summary>
        public Email SourceMail
        {
            get { return _sourceMail; }
            set { _sourceMail = value; }
        }

        /// <summary>
        /// 归档时间
        /// </summary>
        public DateTime EmailArchiveTime
        {
            get { return _emailArchiveTime; }
            set { _emailArchiveTime = value; }
        }

        /// <summary>
        /// 坐席处理结果
        /// </summary>
        public EmailResponse AgentResponse
        {
            get { return _agentResponse; }
            set { _agentResponse = value; }
        }
    }
}
