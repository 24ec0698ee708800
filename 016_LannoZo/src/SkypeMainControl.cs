/*
 * Shows the Skype plug-in's panel: a contact list docked at the top and a record list filling the
 * rest. The constructor lists every sender found in the chats and calls stored in ImDB, and
 * AddContact adds later ones from any thread. Selecting a contact clears the record list and
 * refills it from DbOp with that contact's chats, then its calls, one line each.
 */
using System;
using System.Windows.Forms;
using DataHandler;
using IxdaVia;
using LannoZo.model;
using LannoZo.operation;

namespace LannoZo
{
    /// <summary>
    /// Skype面板: the contacts Skype chatted or talked with, and the selected one's chats and calls
    /// read back from ImDB.
    /// </summary>
    public class SkypeMainControl : UserControl
    {
        private ListBox lstContact = new ListBox();
        private ListBox lstRecord = new ListBox();
        private DbOp m_dbOp;

        internal SkypeMainControl(DbOp dbOp)
        {
            m_dbOp = dbOp;
            lstContact.Dock = DockStyle.Top;
            lstContact.Height = 120;
            lstContact.SelectedIndexChanged += new EventHandler(lstContact_SelectedIndexChanged);
            lstRecord.Dock = DockStyle.Fill;
            // The Fill list is added before the Top list, so the Top list is docked first and the
            // Fill list takes the space left over.
            Controls.Add(lstRecord);
            Controls.Add(lstContact);
            foreach (SkypeMsg msg in FaqLocalDBHelper.ImDB.RetrieveAllObject<SkypeMsg>())
                AddContact(msg.FromSkype);
            foreach (SkypeCall call in FaqLocalDBHelper.ImDB.RetrieveAllObject<SkypeCall>())
                AddContact(call.FromSkype);
        }

        /// <summary>列出联系人; the records shown are read again if it is the selected one.</summary>
        internal void AddContact(string skype)
        {
            // Calls from another thread are re-posted to the control's thread with BeginInvoke and
            // return at once.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddContact), skype);
                return;
            }
            // Duplicates are skipped by string match. If the contact is the selected one, its
            // records are reloaded so a new chat or call shows.
            if (!lstContact.Items.Contains(skype))
                lstContact.Items.Add(skype);
            else if (skype.Equals(lstContact.SelectedItem))
                lstContact_SelectedIndexChanged(null, null);
        }

        void lstContact_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstRecord.Items.Clear();
            string skype = lstContact.SelectedItem as string;
            if (skype == null) return;
            foreach (SkypeMsg msg in m_dbOp.GetChatBySkypeID(skype))
                lstRecord.Items.Add(msg.ChatTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg.FromSkype + ": " + msg.Body);
            foreach (SkypeCall call in m_dbOp.GetCallBySkypeID(skype))
                lstRecord.Items.Add(call.CallStartDateTime.ToString("yyyy-MM-dd HH:mm:ss") + " 通话 " + call.FromSkype
                    + " " + (int)(call.CallEndDateTime - call.CallStartDateTime).TotalSeconds + "秒 " + call.Call_Status);
        }
    }
}
