/*
 * Holds one call record, identified by a new GUID string as Id. The start time, number, call id
 * and own number are fixed by the constructor. The end time, call type and duration stay settable
 * for updates after creation.
 */
using System;

namespace TALNOTRA.Model
{
    public class CallNote
    {
        private string _id = Guid.NewGuid().ToString();
        public string Id
        {
            get 
            {
                return _id;
            }
        }
        /// <summary>
        /// A constant value with no setter.
        /// </summary>
        private string _name= "CallNote";
        public string Name
        {
            get { return _name; }
        }
        private DateTime _callStartDateTime;
        public DateTime CallStartDateTime
        {
            get { return _callStartDateTime; }
        }
        private DateTime _callEndDateTime;
        public DateTime CallEndDateTime
        {
            get { return _callEndDateTime; }
            set { _callEndDateTime = value; }
        }
        private CallType _callType;
        public CallType CallType
        {
            get { return _callType; }
            set { _callType = value; }
        }
        /// <summary>
        /// The duration is kept as text and defaults to zero in hours:minutes:seconds form until
        /// set.
        /// </summary>
        private string _callTimeLong = "00:00:00";
        public string CallTimeLong
        {
            get { return _callTimeLong; }
            set { _callTimeLong = value; }
        }
        private string _callNum;
        public string CallNum
        {
            get { return _callNum; }
        }
        /// <summary>
        /// The -1 default is always replaced, since the only constructor assigns callId.
        /// </summary>
        private int _callId = -1;
        public int CallId
        {
            get { return _callId; }
        }
        private string _myNum;
        public string MyNum
        {
            get { return _myNum; }
        }
        public CallNote(DateTime startTime,CallType callType,string callNum,int callId, string myNum)
        {
            _callStartDateTime = startTime;
            _callType = callType;
            _callNum = callNum;
            _callId = callId;
            _myNum = myNum;
        }
    }
}
