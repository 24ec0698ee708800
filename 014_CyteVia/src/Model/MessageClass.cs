using System;

namespace CyteVia.Model
{
    /// <summary>
    /// 短信模板分类; the id is a new GUID unless one is given, and the queries descend "_id".
    /// </summary>
    public class MessageClass
    {
        private string _id;
        private string _className;

        public MessageClass(string className) : this(className, Guid.NewGuid().ToString())
        {
        }

        public MessageClass(string className, string id)
        {
            _className = className;
            _id = id;
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }
    }
}
