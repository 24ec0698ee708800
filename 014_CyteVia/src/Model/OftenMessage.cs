/*
 * Plain data object for one template text: its id, its content and the id of the MessageClass it
 * belongs to.
 */
using System;

namespace CyteVia.Model
{
    /// <summary>
    /// 常用短信 (a template text) of a class; the queries descend "_id" and "_msgClassId".
    /// </summary>
    public class OftenMessage
    {
        /// <summary>
        /// Every new instance gets a fresh GUID string through either constructor, until Id is set
        /// explicitly.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        private string _content;
        private string _msgClassId;

        public OftenMessage()
        {
        }

        /// <summary>
        /// MsgClassId ties the text to its class, which FindOftenMessageByMsgClassId and
        /// DelOftenMessageKind look up.
        /// </summary>
        public OftenMessage(string msgClassId, string content)
        {
            _msgClassId = msgClassId;
            _content = content;
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public string MsgClassId
        {
            get { return _msgClassId; }
            set { _msgClassId = value; }
        }
    }
}
