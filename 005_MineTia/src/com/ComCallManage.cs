/*
 * Holds the main form and a CallManage instance that is created lazily on first use of CallManage
 * or SubscribeEvent.
 */
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml.Dom;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using agsXMPP.protocol.iq.vcard;
using IxdaVia;

namespace MineTia.com
{
    public class ComCallManage
    {
        private Frm_Main m_Frm_Main;
        private PMServer.CallManage _callManage;
        public PMServer.CallManage CallManage
        {
            get
            {
                // Each read ensures the instance exists, so the getter never returns null.
                SubscribeEvent();
                return _callManage;
            }
        }

        /// <summary>
        /// 内部使用构造函数
        /// </summary>
        /// <param name="frm_Main">主窗体父类的实例</param>
        internal ComCallManage(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Creates the CallManage only when absent, so repeated calls keep one instance; no event
        /// handlers are attached here.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_callManage == null)
            {
                _callManage = new PMServer.CallManage();
            }

        }

    }
}
