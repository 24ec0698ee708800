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

    /// <summary>
    /// PlaySound 的标志
    /// </summary>
    [Flags]
    public enum PlaySoundFlags : int
    {
        SND_SYNC = 0x0000,
        SND_ASYNC = 0x0001,
        SND_NODEFAULT = 0x0002,
        SND_LOOP = 0x0008,
        SND_FILENAME = 0x00020000
    }

    /// <summary>
    /// 文件图标 (shell32)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    public class Win32
    {
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern uint ExtractIconEx(string lpszFile, int nIconIndex, int[] phiconLarge, int[] phiconSmall, uint nIcons);
    }
}
