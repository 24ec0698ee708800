/*
 * Scheduled outgoing message record. To the base message it adds a recipient list, a mixed-channel
 * target, a cycle setting, an availability flag, and begin and end dates kept as plain strings.
 * Each instance gets a new GUID string id.
 */
using System;
using System.Collections.Generic;

namespace CyteVia.Model
{
    class TimeSendMessage:Message
    {
        public TimeSendMessage()
        {
            // Each instance gets its own id here, and the database layer's delete predicates
            // compare against it.
            _id = Guid.NewGuid().ToString();            
        }
        /// <summary>
        /// Wraps _telNumbers, which no constructor sets, so it reads null until a list is assigned.
        /// </summary>
        public List<string> TelNumber
        {
            get { return _telNumbers; }
            set { _telNumbers = value; }
        }


        #region Field
        /// <summary>
        /// 发送目标,混合通道
        /// </summary>
        string _dest = "";
        /// <summary>
        /// 循环发送
        /// </summary>
        string _sendCycle = "";        
        /// <summary>
        /// 是否可用
        /// </summary>
        bool _isAvailability = true;   
        
        /// <summary>
        /// 电话号码
        /// </summary>
        List<string> _telNumbers;
        /// <summary>
        /// 开始日期
        /// </summary>
        string _beginDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        string _endDate;


        #endregion
        #region Attrbute

        public string Dest
        {
            get { return _dest; }
            set { _dest = value; }
        }
        public string SendCycle
        {
            get { return _sendCycle; }
            set { _sendCycle = value; }
        }
        /// <summary>
        /// Defaults to true, and the scheduled-send queries only pick messages whose flag is true.
        /// </summary>
        public bool IsAvailability
        {
            get { return _isAvailability; }
            set { _isAvailability = value; }
        }

        public string BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
        }
        public string EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        #endregion
    }
}
