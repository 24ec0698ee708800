using System.Windows.Forms;
namespace MineTia.com
{
    /// <summary>
    /// The detail pane of the leave-words view, the right half beside the list (ComLeaveWords).
    /// </summary>
    public class ComUcLeaveWordDetailparti
    {
        private Frm_Main m_Frm_Main;
        private JALLEVIO.Chat.ucLeaveWordDetailparti _ucLeaveWordDetailparti;
        public JALLEVIO.Chat.ucLeaveWordDetailparti UcLeaveWordDetailparti
        {
            get
            {
                SubscribeEvent();
                return _ucLeaveWordDetailparti;
            }
        }

        internal ComUcLeaveWordDetailparti(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Builds the leave-word detail pane once; later calls reuse it.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_ucLeaveWordDetailparti == null)
            {
                _ucLeaveWordDetailparti = new JALLEVIO.Chat.ucLeaveWordDetailparti();
                _ucLeaveWordDetailparti.Dock = DockStyle.Fill;
            }
        }

    }
}
