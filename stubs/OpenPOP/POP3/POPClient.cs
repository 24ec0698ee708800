// Stand-in for OpenPOP.NET (OpenPOP.POP3.POPClient), written from the program's calls; the POP3
// work is handed on to MailKit's Pop3Client and the parsing to MimeKit (NuGet).
// Message numbers are POP3's own, from 1 (the keys of LIST()), as in OpenPOP.NET; MailKit counts
// from 0. Deletions (DeleteMessage) take effect when Disconnect() ends the session with QUIT.
// Errors come to the caller as exceptions (MailKit's), and are logged first when Utility.Log is on.
using System;
using System.Collections.Generic;
using System.IO;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;
using OpenPOP.MIMEParser;

namespace OpenPOP.POP3
{
    public class POPClient
    {
        private Pop3Client m_Client = new Pop3Client();

        public POPClient()
        {
        }

        /// <summary>Whether the client is connected to a server.</summary>
        public bool Connected
        {
            get { return m_Client.IsConnected; }
        }

        /// <summary>Connects to a POP3 server; with useSsl, over SSL/TLS from the start (e.g. port 995).</summary>
        public void Connect(string strHost, int intPort, bool useSsl)
        {
            Run("Connect", () =>
            {
                m_Client.Connect(strHost, intPort, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
                return true;
            });
        }

        /// <summary>Logs in; fails (AuthenticationException) on a wrong name or password.</summary>
        public void Authenticate(string strlogin, string strPassword)
        {
            Run("Authenticate", () =>
            {
                m_Client.Authenticate(strlogin, strPassword);
                return true;
            });
        }

        /// <summary>Ends the session (QUIT, which carries out deletions) and closes the connection.</summary>
        public void Disconnect()
        {
            Run("Disconnect", () =>
            {
                if (m_Client.IsConnected) m_Client.Disconnect(true);
                return true;
            });
        }

        /// <summary>The messages on the server: message number → size in bytes, both as text.</summary>
        public Dictionary<string, string> LIST()
        {
            return Run("LIST", () =>
            {
                Dictionary<string, string> list = new Dictionary<string, string>();
                IList<int> sizes = m_Client.GetMessageSizes();
                for (int i = 0; i < sizes.Count; i++)
                    list.Add((i + 1).ToString(), sizes[i].ToString());
                return list;
            });
        }

        /// <summary>The headers of a message (POP3 TOP n 0); its body and attachments are left empty.</summary>
        public Message GetMessageHeader(int intNumber)
        {
            return GetMessage(intNumber, true);
        }

        /// <summary>A whole message (POP3 RETR n): headers, body texts and attachments.</summary>
        public Message GetMessage(int intNumber, bool blnOnlyHeader = false)
        {
            return Run("GetMessage", () =>
            {
                using (Stream raw = m_Client.GetStream(intNumber - 1, blnOnlyHeader))
                    return new Message(MimeMessage.Load(raw), blnOnlyHeader);
            });
        }

        /// <summary>Marks a message for deletion at the end of the session; false if there is no such message or the server refuses.</summary>
        public bool DeleteMessage(int intNumber)
        {
            try
            {
                return Run("DeleteMessage", () =>
                {
                    m_Client.DeleteMessage(intNumber - 1);
                    return true;
                });
            }
            catch (Pop3CommandException)
            {
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                // No such message number (MailKit checks before asking the server).
                return false;
            }
        }

        private static T Run<T>(string what, Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                Utility.LogError("POPClient." + what + ": " + e.GetType().Name + ": " + e.Message);
                throw;
            }
        }
    }
}
