using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IxdaVia
{
    public class SoundPlay
    {

        /// <summary>
        /// Binds the ANSI entry point with an ANSI charset, so the sound name is marshalled as ANSI
        /// text.
        /// </summary>
        [DllImport("winmm", EntryPoint = "PlaySoundA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);

    }


    public class HotKey
    {
        /// <summary>
        /// The same id must be passed to UnregisterHotKey to release the key.
        /// </summary>
        [DllImport("user32.dll ", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);
        [DllImport("user32.dll ", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Flags lets modifiers be combined. For example, Alt | Ctrl passes 3.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }
    }
}
