namespace MineTia.com
{
    /// <summary>
    /// The holder of the soft-phone view (navBarGroupSoftPhone). The soft phone is a program of its
    /// own (018 TALNOTRA); nothing in the main window reads this holder.
    /// </summary>
    public class ComVoip
    {
        private Frm_Main m_Frm_Main;

        internal ComVoip(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }
    }
}
