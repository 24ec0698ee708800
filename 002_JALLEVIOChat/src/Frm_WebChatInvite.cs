/*
 * Sends a chat invitation to a web visitor with the words typed, through
 * WebChatInviteHandler.InviteWebUser. The handler's answer is passed to OnInviteOK with the
 * visitor's id, whatever the answer is, and the window then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataHandler;
using DevExpress.XtraEditors;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// Invites a web visitor to a chat with the words typed: the invitation service answers "0"
    /// (sent), "-1" or "-2" (refused), handed to OnInviteOK.
    /// </summary>
    public class Frm_WebChatInvite : XtraForm
    {
        public delegate void InviteOK(string webUserID, string res);
        public event InviteOK OnInviteOK;

        private readonly TextBox txtWords = new TextBox();

        public Frm_WebChatInvite(string webUserID, string visitorsID, string companyID, string agentJid, string agentName, string title)
        {
            Text = "邀请访客 " + title;
            ClientSize = new Size(320, 160);
            txtWords.Multiline = true;
            txtWords.Dock = DockStyle.Fill;
            // Prefilled with a default greeting that the agent can edit before inviting.
            txtWords.Text = "您好，请问有什么可以帮您？";
            Button btnInvite = new Button();
            btnInvite.Text = "邀请";
            btnInvite.Dock = DockStyle.Bottom;
            btnInvite.Click += delegate
            {
                string res = DataAssembly.WebChatInviteHandler.InviteWebUser(webUserID, companyID, agentJid, agentName, txtWords.Text);
                if (OnInviteOK != null)
                {
                    // Raised for failures too, so subscribers must inspect res themselves.
                    OnInviteOK(webUserID, res);
                }
                // Closes in every case, so a refused invitation has to be sent again from a new
                // window.
                Close();
            };
            // The Fill box is added before the bottom button so the button is docked first and the
            // box takes the rest.
            Controls.Add(txtWords);
            Controls.Add(btnInvite);
        }
    }
}
