/*
 * Wraps the contact list control, building it once and connecting its events to the main form. The
 * control is created on the first read of Linkmen; the contact tree fill is then queued on the
 * thread pool. Its count, selection, email and chat events update tree node captions, the status
 * text and bar buttons, or pass on to the mail and instant-message features.
 */
using System;
using System.Collections.Generic;
using JALLEVIO.Contact;
using System.Windows.Forms;
using System.Collections;
using agsXMPP;
using JALLEVIO.Group;
using System.Threading;

namespace MineTia.com
{
    public class ComLinkmen
    {
        Frm_Main m_Frm_Main;
        JALLEVIO.Contact.Linkmen _linkmen;
        /// <summary>
        /// Every read runs SubscribeEvent, so the control and its handlers are built before they
        /// are returned.
        /// </summary>
        public JALLEVIO.Contact.Linkmen Linkmen { get { SubscribeEvent(); return _linkmen; } }
        internal ComLinkmen(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        public void SubscribeEvent()
        {
            // The null guard makes creation and event wiring happen once; later calls do nothing.
            if (_linkmen == null)
            {
                _linkmen = new JALLEVIO.Contact.Linkmen();
                _linkmen.Dock = DockStyle.Fill;
                _linkmen.OnChatClick += _linkmen_OnChatClick;
                _linkmen.OnEmailClick += _linkmen_OnEmailClick;
                _linkmen.OnLinkManSelected += new JALLEVIO.Contact.Linkmen.On_LinkManSelected(_linkmen_OnLinkManSelected);
                _linkmen.OnLinkMenCountChange += new JALLEVIO.Contact.Linkmen.On_LinkMenCountChange(_linkmen_OnLinkMenCountChange);
                // The tree fill runs on a pool thread, so the caller gets the control back before
                // the tree is filled.
                ThreadPool.QueueUserWorkItem(new WaitCallback(m_Frm_Main.InitTreeLinkMen));
            }
        }

        void _linkmen_OnLinkMenCountChange(string groupId, string caption)
        {
            // The keys are node names under the tree's first root node, and the values are counts.
            Hashtable cs = Linkmen.GetLinkmenCount();
            if (cs != null && cs.Count > 0)
            {
                TreeNode one;
                foreach (string key in cs.Keys)
                {
                    one = m_Frm_Main.treeViewLinkMen.Nodes[0].Nodes[key];
                    // The caption keeps its text before '[' and gets the new count; for example,
                    // "Friends[3]" with a count of 5 becomes "Friends[5]".
                    one.Text = one.Text.Substring(0, one.Text.IndexOf('[')) + "[" + cs[key].ToString() + "]";
                    // The node whose caption holds "所有联系人" also sets the status bar to its count.
                    if (one.Text.Contains("所有联系人"))
                    {
                        m_Frm_Main.m_PublicOperation.SetStatus("所有联系人：" + cs[key].ToString() + "人", "", "");
                    }
                }
            }
            else
            {
                // A null or empty count table disables b30018.
                m_Frm_Main.b30018.Enabled = false;
            }
        }

        /// <summary>
        /// Chat buttons are enabled only when the contact has a Jid, and mail buttons only when it
        /// has at least one email.
        /// </summary>
        void _linkmen_OnLinkManSelected(string id, List<string> eMails, Jid jid)
        {
            m_Frm_Main.b30018.Enabled = true;
            if (jid == null)
            {
                m_Frm_Main.barButtonItemChat.Enabled = false;
                m_Frm_Main.b300172.Enabled = false;
            }
            else
            {
                m_Frm_Main.barButtonItemChat.Enabled = true;
                m_Frm_Main.b300172.Enabled = true;
            }
            if (eMails.Count <= 0)
            {
                m_Frm_Main.barButtonItemSendMail.Enabled = false;
                m_Frm_Main.b300171.Enabled = false;
            }
            else
            {
                m_Frm_Main.barButtonItemSendMail.Enabled = true;
                m_Frm_Main.b300171.Enabled = true;
            }
        }

        void _linkmen_OnEmailClick(List<string> emails)
        {
            // Reading ComEmails creates the mail wrapper if needed before the addresses are
            // written into it.
            m_Frm_Main.m_ComOperation.ComEmails.Emails.WriteEmails(emails);
        }

        /// <summary>
        /// Both arguments are ignored; every chat click goes to the same instant-message handler.
        /// </summary>
        void _linkmen_OnChatClick(Linkmen.ChatType index, Jid jId)
        {
            m_Frm_Main.m_PublicOperation.LinkMenInstant();
        }
    }
}
