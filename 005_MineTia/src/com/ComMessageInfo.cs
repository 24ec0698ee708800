/*
 * Creates the message list control on first access and links it to the compose control owned by
 * ComMessageMain. Choosing a message copies its content into the compose control. Updating a
 * scheduled message opens it there through ShowTabPage with all its schedule fields. Closing the
 * list switches the operation area to the MessageOften view through ShowCom.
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
    public class ComMessageInfo
    {
        #region [变量]

        Frm_Main m_Frm_Main;

        #endregion

        #region [属性]

        private CyteVia.UserControl.UserControl_MsgListView _userControl_MsgListView;

        public CyteVia.UserControl.UserControl_MsgListView UserControl_MsgListView
        {
            get
            {
                // Every read goes through SubscribeEvent, so the first access builds and wires the
                // control.
                SubscribeEvent();
                return _userControl_MsgListView;
            }
        }

        #endregion

        #region [构造函数]
        internal ComMessageInfo(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }
        #endregion

        #region[函数]

        public void SubscribeEvent()
        {
            if (_userControl_MsgListView == null)
            {

                _userControl_MsgListView = new CyteVia.UserControl.UserControl_MsgListView();
                // The field is assigned on the line above, so this property read does not recurse:
                // the nested SubscribeEvent sees a non-null field and returns. Reading
                // UserControl_MsgMain here may create the compose control too.
                m_Frm_Main.m_ComOperation.ComMessageMain.UserControl_MsgMain.MsgListView = UserControl_MsgListView;
                _userControl_MsgListView.Dock = System.Windows.Forms.DockStyle.Fill;
                _userControl_MsgListView.OnCloseUserControl += new System.ComponentModel.HandledEventHandler(_userControl_MsgListView_OnCloseUserControl);
                _userControl_MsgListView.OnSelectMsg += new CyteVia.UserControl.UserControl_MsgListView.SelectMsgHander(_userControl_MsgListView_OnSelectMsg);
                _userControl_MsgListView.OnUpDateMsg += new CyteVia.UserControl.UserControl_MsgListView.UpDateMsgHander(_userControl_MsgListView_OnUpDateMsg);
            }
        }

        private void _userControl_MsgListView_OnUpDateMsg(
            string strScheduleID,
            string Dest,
            string Content,
            string SendTime,
            string SendCycle,
            int State,
            string BeginDate,
            string EndDate
            )
        {
            // All eight schedule values are passed through unchanged. State is the only one that
            // is not a string.
            m_Frm_Main.m_ComOperation.ComMessageMain.UserControl_MsgMain.ShowTabPage(
                strScheduleID,
                Dest,
                Content,
                SendTime,
                SendCycle,
                State,
                BeginDate,
                EndDate
            );
        }

        void _userControl_MsgListView_OnCloseUserControl(object sender, System.ComponentModel.HandledEventArgs e)
        {
            m_Frm_Main.m_ComOperation.ShowCom(Operation.ComType.MessageOften);
        }

        private void _userControl_MsgListView_OnSelectMsg(OftenMessage Msg)
        {
            // This overwrites whatever text the compose control held, in the same way as
            // ComMessageOften's select handler.
            m_Frm_Main.m_ComOperation.ComMessageMain.UserControl_MsgMain.Msg = Msg.Content;
        }

        #endregion

    }
}
