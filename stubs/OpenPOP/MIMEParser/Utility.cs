// Stand-in for OpenPOP.NET (OpenPOP.MIMEParser.Utility), written from the program's calls; the
// POP3 and MIME work is handed on to MailKit/MimeKit (NuGet).
// Utility.Log turns on OpenPOP's error log: while it is true, a failing POPClient call appends a
// line to "OpenPOP.log" in the current directory (as OpenPOP.NET did) before the error goes on to
// the caller.
using System;
using System.IO;

namespace OpenPOP.MIMEParser
{
    public static class Utility
    {
        private static readonly object s_Lock = new object();

        /// <summary>Whether errors are written to OpenPOP.log.</summary>
        public static bool Log { get; set; }

        internal static void LogError(string text)
        {
            if (!Log) return;
            try
            {
                lock (s_Lock)
                {
                    File.AppendAllText("OpenPOP.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // The log is a help, never a cause of failure.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
