using System.Windows.Forms;

namespace MineTia.com
{
    /// <summary>
    /// The data panel (XDataControl) on the right of the chat view: forms, feedback, phrases and
    /// links; a phrase picked goes into the current chat.
    /// </summary>
    public class ComXDataControl
    {
        private Frm_Main m_Frm_Main;
        private MineTia.UserControl.XDataControl _xDataControl;
        public MineTia.UserControl.XDataControl XDataControl
        {
            get
            {
                SubscribeEvent();
                return _xDataControl;
            }
        }

        internal ComXDataControl(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        public void SubscribeEvent()
        {
            if (_xDataControl == null)
            {
                _xDataControl = new MineTia.UserControl.XDataControl(m_Frm_Main);
                _xDataControl.Dock = DockStyle.Fill;
                _xDataControl.onEditPhraseAndNetWorkEvent += new MineTia.UserControl.XDataControl.EditPhraseAndNetWorkHandler(_xDataControl_onEditPhraseAndNetWorkEvent);
                _xDataControl.OnSendForm += new MineTia.UserControl.XDataControl.SendForm(_xDataControl_OnSendForm);
                _xDataControl.SelectPhraseEvent += new MineTia.UserControl.XDataControl.SelectPhraseHandler(m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ChatContentAdd);
                _xDataControl.onCloseWindowEvent += delegate { m_Frm_Main.m_ComOperation.ShowCom(MineTia.Operation.ComType.HistoryRecordInfo); };
                _xDataControl.InitAll();
            }
        }

        /// <summary>
        /// 推送表单: the form goes to the visitor in a message, and the chat pane says so.
        /// </summary>
        void _xDataControl_OnSendForm(Model.XDataSheet dataSheet, agsXMPP.Jid jid)
        {
            agsXMPP.protocol.client.Message msg = new agsXMPP.protocol.client.Message(jid, agsXMPP.protocol.client.MessageType.normal, dataSheet.Title);
            msg.AddChild(dataSheet);
            IxdaVia.AgsConnection.CurrentAgsConnection.Send(msg);
            m_Frm_Main.m_ComOperation.ComDisplayInstant.UcDisPlayInstant.ShowSuggestiveInfo("已推送表单：" + dataSheet.Title, jid.ToString());
        }

        /// <summary>
        /// Opens the editor of the phrases or of the links.
        /// </summary>
        public void _xDataControl_onEditPhraseAndNetWorkEvent(Model.OftenType oftenType)
        {
            if (oftenType == Model.OftenType.Phrase)
                new NorvoVik.UserInfo.frm_NormalWords().ShowDialog();
            else
                new NorvoVik.UserInfo.frm_NormalURL().ShowDialog();
            XDataControl.InitOften();
        }
    }
}
