using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Starts the local servers once, through stubs/start, and puts the program's data files where
    /// it looks for them: next to the running executable, which in a test run is the test host.
    /// </summary>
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
                // The program's connection limit, as Mono reads it from the program's settings (Agent.exe.config),
                // which the test host does not read: the limit a domain with those settings gets is taken.
                AppDomain agent = AppDomain.CreateDomain("Agent.exe.config", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Agent.exe.config") });
                agent.DoCallBack(() => AppDomain.CurrentDomain.SetData("limit", System.Net.ServicePointManager.DefaultConnectionLimit));
                System.Net.ServicePointManager.DefaultConnectionLimit = (int)agent.GetData("limit");
                AppDomain.Unload(agent);
                Environment.SetEnvironmentVariable("CUPS_SERVER", "127.0.0.1:2631");
                if (!Directory.Exists("/dev/snd"))
                    Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(Root, "stubs", "alsa.conf"));
                Process p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "stubs", "start")) { UseShellExecute = false });
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("stubs/start failed");
                string programDir = System.Windows.Forms.Application.StartupPath;
                foreach (string file in Directory.GetFiles(Path.Combine(Root, "005_MineTia", "Data"), "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(programDir, file.Substring(Path.Combine(Root, "005_MineTia", "Data").Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
                // The user32 stand-in (stubs/user32) next to Agent.exe where the run loads it from (a shadow copy).
                string agentDir = Path.GetDirectoryName(typeof(MineTia.Frm_Main).Assembly.Location), shim = "libuser32x11.so";
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, shim)) && !File.Exists(Path.Combine(agentDir, shim)))
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, shim), Path.Combine(agentDir, shim));
                s_Started = true;
            }
        }
    }
}
