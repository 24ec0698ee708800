/*
 * Holds one received email and its handling record: sender, recipient, subject, body and receive
 * time, the reply subject and body, the agents who handled it with their times and types, a
 * remark, and the archive time and archiving manager. All members are plain fields, with no checks
 * and no constructor logic.
 */
using System;

namespace Model
{
    /// <summary>
    /// Built with the implicit default constructor, so every field starts at its default: 0, null
    /// strings and arrays, and DateTime.MinValue.
    /// </summary>
    internal class MailEntity
    {
        private int _id;
        private String _fromEmail;
        private String _name;
        private String _toEmail;
        private String _title;
        private String _content;
        private DateTime _acceptTime;
        private String _revertTitle;
        private String _revertContent;
        /// <summary>
        /// The three handling arrays are separate fields; nothing here makes them the same length
        /// or keeps index i of one matched to index i of another.
        /// </summary>
        private String[] _userNameArray;
        private DateTime[] _disposeTime;
        private String[] _disposeType;
        private String _remarkContent;
        private DateTime _pigeonholeTime;
        private String _managerName;

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// 来信者地址
        /// </summary>
        public string FromEmail
        {
            get
            {
                return _fromEmail;
            }
            set
            {
                // The address is stored as given, with no format check.
                _fromEmail = value;
            }
        }

        /// <summary>
        /// 来信者名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// 收件人地址
        /// </summary>
        public string ToEmail
        {
            get
            {
                return _toEmail;
            }
            set
            {
                _toEmail = value;
            }
        }

        /// <summary>
        /// 邮件主题
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        /// <summary>
        /// 邮件内容
        /// </summary>
        public string Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }

        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime AcceptTime
        {
            get
            {
                // DateTime.MinValue means the receive time was never set.
                return _acceptTime;
            }
            set
            {
                _acceptTime = value;
            }
        }

        /// <summary>
        /// 回复邮件主题
        /// </summary>
        public string RevertTitle
        {
            get
            {
                return _revertTitle;
            }
            set
            {
                _revertTitle = value;
            }
        }

        /// <summary>
        /// 回复邮件内容
        /// </summary>
        public string RevertContent
        {
            get
            {
                return _revertContent;
            }
            set
            {
                _revertContent = value;
            }
        }

        /// <summary>
        /// 回复坐席名称列表
        /// </summary>
        public string[] UserNameArray
        {
            get
            {
                // Returns the array itself, so a caller changing one element changes it for every
                // holder.
                return _userNameArray;
            }
            set
            {
                _userNameArray = value;
            }
        }

        /// <summary>
        /// 回复时间
        /// </summary>
        public DateTime[] DisposeTime
        {
            get
            {
                return _disposeTime;
            }
            set
            {
                _disposeTime = value;
            }
        }
        /// <summary>
        /// One string per handling entry, stored as given with no list of allowed types.
        /// </summary>
        public string[] DisposeType
        {
            get
            {
                return _disposeType;
            }
            set
            {
                _disposeType = value;
            }
        }

        /// <summary>
        /// 备注内容
        /// </summary>
        public string RemarkContent
        {
            get
            {
                return _remarkContent;
            }
            set
            {
                _remarkContent = value;
            }
        }

        /// <summary>
        /// 归档时间
        /// </summary>
        public DateTime PigeonholeTime
        {
            get
            {
                // DateTime.MinValue until the mail is given an archive time.
                return _pigeonholeTime;
            }
            set
            {
                _pigeonholeTime = value;
            }
        }

        /// <summary>
        /// 归档管理员
        /// </summary>
        public string ManagerName
        {
            get
            {
                return _managerName;
            }
            set
            {
                _managerName = value;
            }
        }

    }
}
