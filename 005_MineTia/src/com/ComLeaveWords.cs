using JALLEVIO.Chat;
using Model;
using System.Windows.Forms;
using IxdaVia;
using IxdaVia.UI;

namespace MineTia.com
{
    public class ComLeaveWords
    {
        private Frm_Main m_Frm_Main = null;
        private UcLeaveWords _leaveWords;
        public UcLeaveWords UcLeaveWords
        {
            get
            {
                // Reading this property builds and wires the panel on first access, so callers
                // never see a null control.
                SubscribeEvent();
                return _leaveWords;
            }
        }

        internal ComLeaveWords(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        //订阅事件
        public void SubscribeEvent()
        {
            // Builds only once; later calls leave the existing panel and its single event
            // subscription untouched.
            if (_leaveWords == null)
            {
                _leaveWords = new UcLeaveWords();

                // Subscribes before InitialLeaveWords so a count raised during initial loading
                // still reaches the main form.
                _leaveWords.currentlyDataNumEventArgs += new UcLeaveWords.currentlyDataNumEventHandler(_leaveWords_currentlyDataNumEventArgs);

                _leaveWords.InitialLeaveWords();
                _leaveWords.Dock = DockStyle.Fill;
                _leaveWords.Inputs = m_Frm_Main.m_ComOperation.ComUcLeaveWordDetailparti.UcLeaveWordDetailparti;
            }

        }

        /// <summary>
        /// Passes the panel's current offline-message count to the main form's unread display.
        /// </summary>
        void _leaveWords_currentlyDataNumEventArgs(int dataNum)
        {
            m_Frm_Main.SetOffMsgNum(dataNum);
        }


    }
}
