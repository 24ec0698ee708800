using System.Data;
using System.Windows.Forms;

namespace MineTia.com
{
    /// <summary>
    /// The incoming-call pop-up (PMServer.CallNormalManage): a call sets the agent busy, a hang-up
    /// sets it free again, and the caller's number is looked up in, or added to, the address book.
    /// </summary>
    public class ComCallNormalManage
    {
        private Frm_Main m_Frm_Main;
        private PMServer.CallNormalManage _callNormalManage;
        public PMServer.CallNormalManage CallNormalManage
        {
            get
            {
                SubscribeEvent();
                return _callNormalManage;
            }
        }

        internal ComCallNormalManage(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Creates the call manager only once and subscribes its events.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_callNormalManage == null)
            {
                _callNormalManage = new PMServer.CallNormalManage();
                _callNormalManage.SetToBusy += delegate { SetState("忙碌"); };
                _callNormalManage.SetToNormal += delegate { SetState("空闲"); };
                _callNormalManage.getInfo += new PMServer.CallNormalManage.GetInfohandle(_callNormalManage_getInfo);
                _callNormalManage.disAddForm += delegate(string strTel) { m_Frm_Main.Invoke((MethodInvoker)delegate { m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.AddLinkman(strTel); }); };
                _callNormalManage.disDetailedForm += delegate(string strTel) { m_Frm_Main.Invoke((MethodInvoker)delegate { m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.AddLinkman(strTel); }); };
            }
        }

        private void SetState(string state)
        {
            m_Frm_Main.Invoke((MethodInvoker)delegate { m_Frm_Main.barEditItemState.EditValue = state; });
        }

        /// <summary>
        /// The caller's name and company from the phone address book, or an empty string.
        /// </summary>
        string _callNormalManage_getInfo(string strTel)
        {
            DataSet ds = m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.GetLinkManByPhone(strTel);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return "";
            DataRow row = ds.Tables[0].Rows[0];
            return row[0] + "|" + (row.Table.Columns.Count > 1 ? row[1] : "");
        }
    }
}
