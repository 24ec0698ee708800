using SydeTix;
using DataHandler.SNSSInfoMan;

namespace MineTia.com
{
    /// <summary>
    /// The web-IM access-point list and the chat-room list: one window each, forgotten when closed;
    /// a room picked in either is entered as a group chat.
    /// </summary>
    public class ComSiteIMGroupRoom
    {
        private Frm_Main m_Frm_Main;
        public Frm_SNSSList frmSNSSList;
        public Frm_ChatRoomsInf frmChatRoomsInf;

        internal ComSiteIMGroupRoom(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        public void frmSNSSList_onCloseWindow(object sender, System.EventArgs e)
        {
            frmSNSSList = null;
        }

        public void frmChatRoomsInf_onCloseWindow(object sender, System.EventArgs e)
        {
            frmChatRoomsInf = null;
        }

        public void frmSNSSList_onLoginGroupRoom(SubjectRoom sr)
        {
            JALLEVIO.Group.Frm_SiteIMManager frm = new JALLEVIO.Group.Frm_SiteIMManager(sr);
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.Show();
        }
    }
}
