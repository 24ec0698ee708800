namespace TALNOTRA
{
    using System.Drawing;
    using System.IO;
    using System.Resources;

    /// <summary>
    /// 声音与图标资源 (Sound.resx): the microphone and speaker pictures, muted or not, the ringback
    /// tone and the keypad tones. Each tone is a new stream, so players don't share a position.
    /// </summary>
    internal class Sound
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("TALNOTRA.Sound", typeof(Sound).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap MIC { get { return (Bitmap)ResourceManager.GetObject("MIC"); } }
        internal static Bitmap micX { get { return (Bitmap)ResourceManager.GetObject("micX"); } }
        internal static Bitmap SPK { get { return (Bitmap)ResourceManager.GetObject("SPK"); } }
        internal static Bitmap SPKX { get { return (Bitmap)ResourceManager.GetObject("SPKX"); } }

        internal static Stream GAudio_Call { get { return Wav("GAudio_Call"); } }
        internal static Stream Call_0 { get { return Wav("Call_0"); } }
        internal static Stream Call_1 { get { return Wav("Call_1"); } }
        internal static Stream Call_2 { get { return Wav("Call_2"); } }
        internal static Stream Call_3 { get { return Wav("Call_3"); } }
        internal static Stream Call_4 { get { return Wav("Call_4"); } }
        internal static Stream Call_5 { get { return Wav("Call_5"); } }
        internal static Stream Call_6 { get { return Wav("Call_6"); } }
        internal static Stream Call_7 { get { return Wav("Call_7"); } }
        internal static Stream Call_8 { get { return Wav("Call_8"); } }
        internal static Stream Call_9 { get { return Wav("Call_9"); } }
        internal static Stream Call_x { get { return Wav("Call_x"); } }
        internal static Stream Call_j { get { return Wav("Call_j"); } }

        private static Stream Wav(string name)
        {
            return new MemoryStream((byte[])ResourceManager.GetObject(name));
        }
    }
}
