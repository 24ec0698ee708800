/*
 * Holds the details of one call: the id, both accounts and the call type are fixed by the
 * constructor and exposed read-only, while end time, status and note can be assigned later.
 */
using System;

namespace DataHandler
{
    public class SkypeCall
    {
        private string _callId;
        private DateTime _callStartDateTime;
        private DateTime _callEndDateTime;
        private string _mySkype;
        private string _fromSkype;
        private CallType _call_Type;
        private CallStatus _call_Status;
        private string _note;

        private string _name = "SkypeCall";
        public SkypeCall(string callId, string mySkype, string fromSkype, CallType callType)
        {
            // Both times are stamped with the same instant, so the call reads as zero length until
            // CallEndDateTime is set; the start time has no setter and keeps this construction
            // moment.
            _callStartDateTime = _callEndDateTime = DateTime.Now;
            _callId = callId;
            _mySkype = mySkype;
            _fromSkype = fromSkype;
            _call_Type = callType;
        }
        public string Name
        {
            get { return _name; }
        }

        public string CallId
        {
            get { return _callId; }
        }

        public DateTime CallStartDateTime
        {
            get { return _callStartDateTime; }
        }

        public DateTime CallEndDateTime
        {
            get { return _callEndDateTime; }
            set { _callEndDateTime = value; }
        }

        public string MySkype
        {
            get { return _mySkype; }
        }

        public string FromSkype 
        {
            get { return _fromSkype; }
        }

        public CallType Call_Type
        {
            get { return _call_Type; }
        }

        /// <summary>
        /// The constructor never sets the status, so it holds the enum's default value 0 until
        /// assigned.
        /// </summary>
        public CallStatus Call_Status
        {
            get { return _call_Status; }
            set { _call_Status = value; }
        }

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
    }
}
