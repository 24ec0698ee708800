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
        /// Creates the gateway manager only once.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_im == null)
            {
                _im = new BRILETOR.IM();
            }
        }
    }
}
