using System;

namespace LannoZo.model
{
    /// <summary>
    /// A Skype chat message kept in ImDB; DbOp queries the backing fields by name.
    /// </summary>
    public class SkypeMsg
    {
        private string _fromSkype;
        private DateTime _chatTime;
        private string _body;

        public string FromSkype { get { return _fromSkype; } set { _fromSkype = value; } }
        public DateTime ChatTime { get { return _chatTime; } set { _chatTime = value; } }
        public string Body { get { return _body; } set { _body = value; } }
    }
}
