/*
 * Holds one incoming call as shown in the call pop-up: number, arrival time, caller name, company,
 * status, remark and the call's id. All of them are kept as plain strings, with no parsing or
 * validation.
 */
using System;

namespace PMServer
{
    public class CallInfoEntity
    {
        /// <summary>
        /// Every field is null until Show fills it. Index takes the third '|'-separated part of the
        /// incoming-call content. Status starts as the unanswered text and is switched to the
        /// answered text when a PM_GetACall reply arrives.
        /// </summary>
        string _phoneNumber;
        string _callTime;
        string _caller;
        string _company;
        string _status;
        string _descript;
        string _index;
        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }
        /// <summary>
        /// 呼入时间
        /// </summary>
        public string CallTime
        {
            get { return _callTime; }
            set { _callTime = value; }
        }
        /// <summary>
        /// 呼入人
        /// </summary>
        public string Caller
        {
            get { return _caller; }
            set { _caller = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }
        /// <summary>
        /// 呼叫状态
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Descript
        {
            get { return _descript; }
            set { _descript = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string Index
        {
            get { return _index; }
            set { _index = value; }
        }
       
    }
}
