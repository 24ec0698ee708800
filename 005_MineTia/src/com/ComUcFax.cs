using System.Windows.Forms;
namespace MineTia.com
{
    /// <summary>
    /// The fax panel of the FAX view.
    /// </summary>
    public class ComUcFax
    {
        private Frm_Main m_Frm_Main;
        private GaldaRia.Control.UcFax _ucFax;
        public GaldaRia.Control.UcFax UcFax
        {
            get
            {
                SubscribeEvent();
                return _ucFax;
            }
        }

        internal ComUcFax(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Builds the fax panel once; later calls reuse it.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_ucFax == null)
            {
                _ucFax = new GaldaRia.Control.UcFax();
                _ucFax.Dock = DockStyle.Fill;
            }
        }

    }
}
