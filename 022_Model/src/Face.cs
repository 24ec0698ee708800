/*
 * Plain data holder for one emoticon: a display name, an image file path, the IM types it applies
 * to and its list of text codes. Nothing is initialized, so ImType and Code stay null until
 * assigned, and the setters keep the caller's array and list references.
 */
using System.Collections.Generic;

namespace Model
{
    public class Face
    {
        private string _name;
        private string _fileName;
        private string[] _imType;
        private List<string> _code;

        /// <summary>
        /// 表情图片名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 表情图片路径
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// 处理IM类型
        /// </summary>
        public string[] ImType
        {
            get { return _imType; }
            set { _imType = value; }
        }

        /// <summary>
        /// 表情代码
        /// </summary>
        public List<string> Code
        {
            get { return _code; }
            set { _code = value; }
        }
    }
}
