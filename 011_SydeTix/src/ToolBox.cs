/*
 * Holds the current user's skin name, sound list and other settings in static fields shared by the
 * whole program, and plays prompt sounds and registers global hotkeys. InitSound must run before
 * Play can play anything, because Play does nothing while the sound list is null or turned off.
 * Play and RegKey catch their own failures and write them to warning.log instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxdaVia;
using Model;

namespace SydeTix
{
    /// <summary>
    /// 当前用户的设置：皮肤、提示声音、其它设置，以及全局热键的注册
    /// </summary>
    public static class ToolBox
    {
        /// <summary>
        /// The skin name in use until a setting replaces it.
        /// </summary>
        private static string _cruuSkin = "Default";
        private static SoundList _cruuSoundList;
        private static OtherSetItem _cruuOther;

        /// <summary>
        /// 当前皮肤名称
        /// </summary>
        public static string CruuSkin
        {
            get { return _cruuSkin; }
            set { _cruuSkin = value; }
        }

        /// <summary>
        /// 当前提示声音设置
        /// </summary>
        public static SoundList cruuSoundList
        {
            get { return _cruuSoundList; }
            set { _cruuSoundList = value; }
        }

        /// <summary>
        /// 当前其它设置
        /// </summary>
        public static OtherSetItem CruuOther
        {
            get { return _cruuOther; }
            set { _cruuOther = value; }
        }

        /// <summary>
        /// 默认的提示声音：sound 目录下以声音类型命名的文件。顺序即设置页面所用的下标：
        /// 系统消息、新上线、新邮件、新留言、新请求、会话消息、新任务、电话铃声。
        /// </summary>
        public static void InitSound()
        {
            List<Sound> sounds = new List<Sound>();
            foreach (SoundType type in new SoundType[] { SoundType.SystemInfo, SoundType.LoginInfo, SoundType.MailInfo, SoundType.NoteInfo,
                SoundType.RequestInfo, SoundType.SessionInfo, SoundType.TaskInfo, SoundType.TelInfo })
            {
                Sound sound = new Sound(type);
                // The file name is the enum name; for example, SoundType.SystemInfo gives
                // sound\SystemInfo.wav under the application path.
                sound.FilePath = Util.AppPath + "sound\\" + Enum.GetName(typeof(SoundType), type) + ".wav";
                sounds.Add(sound);
            }
            // Replaces any sound list set before, including the user's choices.
            _cruuSoundList = new SoundList(sounds);
        }

        /// <summary>
        /// 播放一种提示声音（提示声音开启时）；系统不支持播放时记入日志
        /// </summary>
        public static void Play(SoundType type)
        {
            if (_cruuSoundList == null || !_cruuSoundList.IsUse) return;
            // The first sound of that type is used; a type with no entry plays nothing.
            Sound sound = _cruuSoundList.SoundListAll.Find(delegate(Sound s) { return s.SoundType == type; });
            if (sound == null) return;
            try
            {
                Util.Play(sound.FilePath);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]声音 " + sound.FilePath + " 播放失败：" + ex.Message, "warning.log");
            }
        }

        /// <summary>
        /// 注册全局热键（如 "Ctrl+Shift+A"），替换同一 id 原来的热键；系统不支持时记入日志并返回 false
        /// </summary>
        public static bool RegKey(IntPtr handle, string key, int id)
        {
            try
            {
                HotKey.KeyModifiers modifiers = HotKey.KeyModifiers.None;
                Keys main = Keys.None;
                // Each part is either a modifier or the main key; if several parts are not
                // modifiers, the last one wins.
                foreach (string part in key.Split('+'))
                {
                    string name = part.Trim();
                    if (name == "Ctrl") modifiers |= HotKey.KeyModifiers.Ctrl;
                    else if (name == "Alt") modifiers |= HotKey.KeyModifiers.Alt;
                    else if (name == "Shift") modifiers |= HotKey.KeyModifiers.Shift;
                    else main = (Keys)Enum.Parse(typeof(Keys), name.Length == 1 && char.IsDigit(name[0]) ? "D" + name : name, true);
                }
                // Freeing the id first lets the same id be registered again with a new key
                // combination.
                HotKey.UnregisterHotKey(handle, id);
                return HotKey.RegisterHotKey(handle, id, modifiers, main);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]热键 " + key + " 注册失败：" + ex.Message, "warning.log");
                return false;
            }
        }
    }
}
