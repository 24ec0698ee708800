/*
 * Wraps a list of Sound entries with an enabled flag that starts true and a fixed display name
 * returned by GetName.
 */
using System.Collections.Generic;

namespace Model
{
    public class SoundList
    {
        private string m_Name = "声音设置";
        private List<Sound> _soundList;
        private bool _isUse = true;
        public SoundList(List<Sound> soundList)
        {
            // Stores the given list itself rather than a copy, so the caller and this object share
            // it.
            _soundList = soundList;
        }
        public string GetName()
        {
            return this.m_Name;
        }

        public bool IsUse
        {
            get { return _isUse; }
            set { _isUse = value; }
        }
        
        public List<Sound> SoundListAll
        {
            get { return _soundList; }
            set { _soundList = value; }
        }
    }
}
