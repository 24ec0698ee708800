/*
 * Creates the common-message dictionary control on first access. Picking an entry puts its content
 * into the compose control owned by ComMessageMain, replacing the text it held. Reaching that
 * compose control may create it as well.
 */
using CyteVia;
using CyteVia.Model;
using agsXMPP;
using agsXMPP.Xml.Dom;
using IxdaVia;

namespace MineTia.com
{
    /// <summary>
    /// 类名：发送消息管理类
    /// 日期：20090317
    /// 功能：将MineTia中频繁使用且数据量大的控件卸下
    /// </summary>
    public class ComMessageOften
    {
        #region [变量]

        Frm_Main m_Frm_Main;

        #endregion

        #region [属性]

        private CyteVia.UserControl.UserControl_MsgDictionary _userControl_MsgDictionary;

        public CyteVia.UserControl.UserControl_MsgDictionary UserControl_MsgDictionary
        {
            get
            {
                SubscribeEvent();
                return _userControl_MsgDictionary;
            }
        }

        #endregion

        #region [构造函数]
        internal ComMessageOften(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }
        #endregion

        #region[函数]

        public void SubscribeEvent()
        {
            if (_userControl_MsgDictionary == null)
            {

                // Only OnSelectMsg is wired. The control is docked to fill whatever container the
                // main form places it in.
                _userControl_MsgDictionary = new CyteVia.UserControl.UserControl_MsgDictionary();
                _userControl_MsgDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
                _userControl_MsgDictionary.OnSelectMsg += new CyteVia.UserControl.UserControl_MsgDictionary.SelectMsgHander(_userControl_MsgDictionary_OnSelectMsg);
            }
        }

        private void _userControl_MsgDictionary_OnSelectMsg(OftenMessage Msg)
        {
            m_Frm_Main.m_ComOperation.ComMessageMain.UserControl_MsgMain.Msg = Msg.Content;
        }

        #endregion

    }
}
