/*
 * Holds one cyclic SMS: its recipients, its cycle kind, the schedule fields that apply to that
 * kind, an end date and the last send time. The constructor fixes the cycle kind and gives the
 * message a fresh GUID id. Everything else is set through plain properties with no validation.
 */
using System;
using System.Collections.Generic;


namespace CyteVia.Model
{
    public class CvcleMessage : Message
    {
        /// <summary>
        /// 上次发送时间
        /// </summary>
        private DateTime _lastDateTime;

        /// <summary>
        /// 上次发送时间
        /// </summary>
        public DateTime LastDateTime
        {
            get { return _lastDateTime; }
            set { _lastDateTime = value; }
        }

        /// <summary>
        /// 手机号码
        /// </summary>
        private List<string> _telNumbers;

        /// <summary>
        /// 手机号码
        /// </summary>
        public List<string> TelNumber
        {
            // TelNumber stays null until assigned, and the getter returns the list itself, so
            // callers share it and can modify it in place.
            get { return _telNumbers; }
            set { _telNumbers = value; }
        }

        /// <summary>
        /// 周期类型
        /// </summary>
        private CvcleType _cvcleType;

        /// <summary>
        /// 周期类型
        /// </summary>
        public CvcleType CvcleType
        {
            get { return _cvcleType; }
            set { _cvcleType = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        private DateTime _endSendDate;

        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndSendDate
        {
            get { return _endSendDate; }
            set { _endSendDate = value; }
        }

        /// <summary>
        /// 周:发送规则
        /// </summary>
        private DayOfWeek _week;

        /// <summary>
        /// 周:发送规则
        /// </summary>
        public DayOfWeek Week
        {
            get { return _week; }
            set { _week = value; }
        }

        /// <summary>
        /// 年、月、日发送时间
        /// </summary>
        private DateTime _cvcleDateTime;

        /// <summary>
        /// 年、月、日发送时间
        /// </summary>
        public DateTime CvcleDateTime
        {
            get { return _cvcleDateTime; }
            set { _cvcleDateTime = value; }
        }

        /// <summary>
        /// 周:间隔天数
        /// </summary>
        private int _days;

        /// <summary>
        /// 周:间隔天数
        /// </summary>
        public int Days
        {
            get { return _days; }
            set { _days = value; }
        }


        /// <summary>
        /// The constructor only seeds the cycle kind; CvcleType can still be changed through its
        /// property afterwards.
        /// </summary>
        public CvcleMessage(CvcleType cvcleType)
        {
            this._cvcleType = cvcleType;
            // Writes the _id field inherited from Message, so each new instance gets a distinct
            // 36-character GUID string even when its other fields match an existing message.
            this._id = Guid.NewGuid().ToString();
        }
    }
}
