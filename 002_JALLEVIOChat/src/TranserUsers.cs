/*
 * Offers the current customer for transfer to another online agent. The list holds the bare jids
 * of agents who are not unavailable and whose CheckIsWebJid form differs from this connection's.
 * Picking one and pressing the button sends that agent an IQ of type set. The IQ carries the
 * customer's jid, the request id that UcManageList has for it, and the AgentForward marker. The
 * window then closes with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using DevExpress.XtraEditors;
using IxdaVia;
using Model;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// The transfer of the current customer (currentUserInfo["userJid"]) to a colleague picked
    /// from the agents online: the colleague is sent an AgentForward IQ with the customer's jid and
    /// request id, as the main window's forward does. OK once sent.
    /// </summary>
    public class TranserUsers : XtraForm
    {
        private readonly Hashtable _currentUserInfo;
        private readonly UcManageList _manageList;
        private readonly ListBox lstAgents = new ListBox();

        public TranserUsers(Hashtable currentUserInfo, UcManageList manageList, int x, int y, HistoryRecord historyRecord)
        {
            _currentUserInfo = currentUserInfo;
            _manageList = manageList;
            Text = "转接";
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);
            ClientSize = new Size(220, 260);
            lstAgents.Dock = DockStyle.Fill;
            Jid me = AgsConnection.CurrentAgsConnection.MyJid;
            // Util.AgentAll is walked as a table of AgentStatus values; entries of any other type
            // are skipped.
            foreach (DictionaryEntry entry in Util.AgentAll)
            {
                AgentStatus agent = entry.Value as AgentStatus;
                // Leaves out agents with no jid, unavailable agents, and any entry whose
                // CheckIsWebJid form matches this connection's, which drops the agent itself.
                if (agent != null && (object)agent.AgentJid != null && agent.PresenceType != PresenceType.unavailable
                    && !Util.CheckIsWebJid(agent.AgentJid.ToString()).Equals(Util.CheckIsWebJid(me.ToString())))
                {
                    lstAgents.Items.Add(agent.AgentJid.Bare);
                }
            }
            Button btnOK = new Button();
            btnOK.Text = "转接";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.Add(lstAgents);
            Controls.Add(btnOK);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing picked, the button does nothing and the window stays open.
            if (lstAgents.SelectedItem == null)
            {
                return;
            }
            // Requires currentUserInfo to hold a "userJid" entry; its text is used as the
            // customer's jid.
            string userJid = _currentUserInfo["userJid"].ToString();
            IQ iqForward = new IQ(IqType.set);
            // GenerateId gives the IQ its own id.
            iqForward.GenerateId();
            iqForward.Attributes.Add("userJid", userJid);
            // The request id is found by the CheckIsWebJid form of the customer's jid, the same
            // key the list uses.
            iqForward.Attributes.Add("requestId", _manageList.GetRequestByJid(Util.CheckIsWebJid(userJid)));
            // The attribute name is the enum's type name, FaqIqType, and its value is the text
            // AgentForward.
            iqForward.Attributes.Add(typeof(FaqIqType).Name, FaqIqType.AgentForward.ToString());
            iqForward.To = new Jid(lstAgents.SelectedItem.ToString());
            AgsConnection.CurrentAgsConnection.Send(iqForward);
            // OK only means the IQ was handed to the connection; the colleague's answer is not
            // awaited here.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
