/*
 * Describes one sound: its type, fixed at construction, plus a title, a file path and a flag
 * marking it as a user sound. The Set and Get methods read and write the same fields as the
 * properties, so both ways of access see the same values.
 */
using System;

namespace Model
{
    public class Sound
    {
        /// <summary>
        /// 构造一个声音对象
        /// </summary>
        /// <param name="type"></param>
        public Sound(SoundType type)
        {
            this._soundType = type;
        }

        /// <summary>
        /// There is no setter, so the type cannot change after construction.
        /// </summary>
        private SoundType _soundType;
        /// <summary>
        /// 声音类型
        /// </summary>
        public SoundType SoundType 
        {
            get { return _soundType; }
        }

        private String _soundTitle;
        /// <summary>
        /// 声音内容
        /// </summary>
        public string SoundTitle
        {
            get { return _soundTitle; }
            set { _soundTitle = value; }
        }

        private String _filePath;
        /// <summary>
        /// 声音文件路径
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// A new sound counts as a user sound until IsUser is set to false.
        /// </summary>
        private bool _isUser = true;
        /// <summary>
        /// 是否用户声音
        /// </summary>
        public bool IsUser
        {
            get { return _isUser; }
            set { _isUser = value; }
        }

        public void SetSoundTitle(String title)
        {
            this._soundTitle = title;
        }
        
        public String GetSoundTitle()
        {
            return this._soundTitle;
        }

        public void SetFilePath(String path)
        {
            this._filePath = path;
        }

        public String GetFilePath()
        {
            return this._filePath;
        }
    }
}
