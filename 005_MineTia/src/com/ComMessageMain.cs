/*
 * Creates the compose-message control on first access and serves its requests. The "all contacts"
 * and "find contact" requests are answered with mobile contacts taken from ComLinkmen.Linkmen and
 * pushed back through SetContant. A save result is passed to the message list control, and then
 * the bound SMS info is reloaded.
 */
using CyteVia;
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
    public class ComMessageMain
    {
        #region [变量]

        Frm_Main m_Frm_Main;

        #endregion

        #region [属性]

        private CyteVia.UserControl.UserControl_MsgMain _userControl_MsgMain;

        public CyteVia.UserControl.UserControl_MsgMain UserControl_MsgMain
        {
            get
            {
                // The getter is also used by ComMessageInfo and ComMessageOften, so whichever
                // reads it first creates the control.
                SubscribeEvent();
                return _userControl_MsgMain;
            }
        }

        #endregion

        #region [构造函数]
        internal ComMessageMain(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }
        #endregion

        #region[函数]

        public void SubscribeEvent()
        {
            if (_userControl_MsgMain == null)
            {

                _userControl_MsgMain = new CyteVia.UserControl.UserControl_MsgMain();
                _userControl_MsgMain.Dock = System.Windows.Forms.DockStyle.Fill;
                _userControl_MsgMain.OnAllContact += new CyteVia.UserControl.UserControl_MsgMain.AllContactHandler(_userControl_MsgMain_OnAllContact);
                _userControl_MsgMain.OnFindContact += new CyteVia.UserControl.UserControl_MsgMain.QeryContactHandler(_userControl_MsgMain_OnFindContact);
                _userControl_MsgMain.OnSaveMsg += new CyteVia.UserControl.UserControl_MsgMain.SaveMsgHander(_userControl_MsgMain_OnSaveMsg);
            }
        }

        private void _userControl_MsgMain_OnSaveMsg(bool isOK, CyteVia.UserControl.ShowPage value)
        {
            // Reaching UserControl_MsgListView may create the list control, which registers itself
            // back as this control's MsgListView. The list is updated before GetBindSMSInfo runs.
            m_Frm_Main.m_ComOperation.ComMessageInfo.UserControl_MsgListView.OnSaveMsg(isOK, value);
            m_Frm_Main.m_ComOperation.GetBindSMSInfo();
        }

        private void _userControl_MsgMain_OnFindContact(Model.LinkmanInfo Contact)
        {
            // The same contact source is used as in the handler below, filtered by the given
            // contact.
            this.UserControl_MsgMain.SetContant(m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.GetMobileContacts(Contact));
        }

        private void _userControl_MsgMain_OnAllContact()
        {
            this.UserControl_MsgMain.SetContant(m_Frm_Main.m_ComOperation.ComLinkmen.Linkmen.GetMobileContacts());
        }

        #endregion

    }
}
