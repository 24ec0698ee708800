// Stand-in for Windows' Traditional/Simplified Chinese mapping (LCMapString behind
// Microsoft.VisualBasic's StrConv), which Mono does not have: hands on to OpenCC (Debian's libopencc1.1).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace OpenCC
{
    public static class ChineseConverter
    {
        private const string Lib = "libopencc.so.1.1";
        [DllImport(Lib)] private static extern IntPtr opencc_open(string configFileName);
        [DllImport(Lib)] private static extern int opencc_close(IntPtr od);
        [DllImport(Lib)] private static extern IntPtr opencc_convert_utf8(IntPtr od, byte[] input, UIntPtr length);
        [DllImport(Lib)] private static extern void opencc_convert_utf8_free(IntPtr str);

        /// <summary>Converts the text with an OpenCC configuration, e.g. "s2t.json" (to Traditional) or "t2s.json" (to Simplified).</summary>
        public static string Convert(string text, string config)
        {
            IntPtr od = opencc_open(config);
            if (od == new IntPtr(-1)) throw new InvalidOperationException("OpenCC: " + config);
            try
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                IntPtr result = opencc_convert_utf8(od, input, new UIntPtr((uint)input.Length));
                try
                {
                    int length = 0;
                    while (Marshal.ReadByte(result, length) != 0) length++;
                    byte[] output = new byte[length];
                    Marshal.Copy(result, output, 0, length);
                    return Encoding.UTF8.GetString(output);
                }
                finally { opencc_convert_utf8_free(result); }
            }
            finally { opencc_close(od); }
        }
    }
}
