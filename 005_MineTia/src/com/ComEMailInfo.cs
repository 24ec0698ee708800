using System.Windows.Forms;
namespace MineTia.com
{
    /// <summary>
    /// The reading pane of the mail view, the right half beside the mail list (ComEMails).
    /// </summary>
    public class ComEMailInfo
    {
        private Frm_Main m_Frm_Main;
        private JALLEVIO.EmailControl.eMailInfo _eMailInfo;
        public JALLEVIO.EmailControl.eMailInfo EMailInfo
        {
            get
            {
                SubscribeEvent();
                return _eMailInfo;
            }
        }

        internal ComEMailInfo(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Builds the mail reading pane once; later calls reuse it.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_eMailInfo == null)
            {
                _eMailInfo = new JALLEVIO.EmailControl.eMailInfo();
                _eMailInfo.Dock = DockStyle.Fill;
            }
        }

    }
}
