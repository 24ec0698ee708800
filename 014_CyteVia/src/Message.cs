/*
 * Plain message record holding an id, content text and timestamp; ToString returns only the
 * content, so text displays show just the message body.
 */
using System;

namespace CyteVia
{
    public class Message
    {
        /// <summary>
        /// Protected so subclasses can assign the id directly, as SendMassage's constructor does.
        /// </summary>
        protected string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _content;
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        private DateTime _date_Time;
        public DateTime Date_Time
        {
            get { return _date_Time; }
            set { _date_Time = value; }
        }

        public override string ToString()
        {
            return _content;
        }
    }
}
