using System;

namespace MineTia.com
{
    /// <summary>
    /// The other IM networks' gateway accounts (BRILETOR.IM: Yahoo, MSN, ...).
    /// </summary>
    public class ComIM
    {
        private Frm_Main m_Frm_Main;
        private BRILETOR.IM _im;
        public BRILETOR.IM IM
        {
            get
            {
                SubscribeEvent();
                return _im;
            }
        }

        internal ComIM(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Creates the gateway manager only once, with its contact lists shown in the IM tabs.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_im == null)
            {
                _im = new BRILETOR.IM();
                _im.onRestImControlEvent += new BRILETOR.IM.RestImControlHandler(_im_onRestImControlEvent);
                _im.onRemoveUserControlLinkManEvent += new BRILETOR.IM.RemoveUserControlLinkManHandler(_im_onRemoveUserControlLinkManEvent);
            }
        }

        /// <summary>
        /// A bound gateway's contact list: a page of the IM tabs named after its network (the one
        /// shown before is replaced); a contact double-clicked opens a chat with him.
        /// </summary>
        void _im_onRestImControlEvent(BRILETOR.UserControl.UserControlLinkMan linkMan)
        {
            _im_onRemoveUserControlLinkManEvent(linkMan.ImType);
            DevExpress.XtraTab.XtraTabPage xPage = new DevExpress.XtraTab.XtraTabPage();
            xPage.Name = linkMan.ImType.ToString();
            xPage.Text = linkMan.ImType.ToString();
            linkMan.Dock = System.Windows.Forms.DockStyle.Fill;
            linkMan.onInstantHandlerEvent += new BRILETOR.UserControl.UserControlLinkMan.InstantHandler(linkMan_onInstantHandlerEvent);
            xPage.Controls.Add(linkMan);
            m_Frm_Main.xtraTabControlIM.TabPages.Add(xPage);
            // The contacts' presences reach the list through its window handle (BeginInvoke), made
            // now: a page not shown yet has none.
            IntPtr handle = linkMan.Handle;
        }

        /// <summary>The chat opens on the agent's desk, the IM tabs' first page.</summary>
        void linkMan_onInstantHandlerEvent(agsXMPP.Jid userJid, string nickName, IxdaVia.IMtype imtype, agsXMPP.protocol.client.PresenceType statuType)
        {
            m_Frm_Main.xtraTabControlIM.SelectedTabPageIndex = 0;
            m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.add_ChatToolForm(nickName, userJid, statuType, null);
        }

        void _im_onRemoveUserControlLinkManEvent(IxdaVia.IMtype imType)
        {
            foreach (DevExpress.XtraTab.XtraTabPage xtab in m_Frm_Main.xtraTabControlIM.TabPages)
            {
                if (xtab.Name.Equals(imType.ToString()))
                {
                    m_Frm_Main.xtraTabControlIM.TabPages.Remove(xtab);
                    xtab.Dispose();
                    break;
                }
            }
        }
    }
}
