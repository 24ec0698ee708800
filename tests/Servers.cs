using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>Starts the local servers once, through stubs/start.</summary>
    public static class Servers
    {
        private static bool s_Started;

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "start")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public static void Start()
        {
            lock (typeof(Servers))
            {
                if (s_Started) return;
                Process p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "stubs", "start")) { UseShellExecute = false });
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("stubs/start failed");
                s_Started = true;
            }
        }
    }
}
