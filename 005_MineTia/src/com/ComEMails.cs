/*
 * Builds the email list control on first use and answers its operations. The control gets the
 * account settings from ComOperation.ComEMailInfo before it is initialised. When the user marks an
 * email as dealt with, an EmailResponse carrying the service times and memo is sent over the
 * current XMPP connection to the email service. After every operation the main form's email window
 * is refreshed.
 */
using System;
using JALLEVIO.EmailControl;
using IxdaVia;
using agsXMPP.protocol.client;
using agsXMPP;
using agsXMPP.Xml.Dom;
using Model;

namespace MineTia.com
{
    public class ComEMails
    {
        #region [变量]

        Frm_Main m_Frm_Main;

        #endregion

        #region [属性]

        private JALLEVIO.EmailControl.eMails _eMails;

        public JALLEVIO.EmailControl.eMails Emails
        {
            get
            {
                SubscribeEvent();
                return _eMails;
            }
        }

        #endregion

        #region [构造函数]
        internal ComEMails(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }
        #endregion

        #region[函数]

        public void SubscribeEvent()
        {
            if (_eMails == null)
            {

                _eMails = new JALLEVIO.EmailControl.eMails();
                // The settings are in place before InitialEmails runs. Docking and the event
                // subscription follow.
                _eMails.EmailInfo = m_Frm_Main.m_ComOperation.ComEMailInfo.EMailInfo;
                _eMails.InitialEmails();
                _eMails.Dock = System.Windows.Forms.DockStyle.Fill;
                _eMails.OnEmailOperation += new JALLEVIO.EmailControl.eMails.Operation(_eMails_OnEmailOperation);
            }
        }

        void _eMails_OnEmailOperation(Model.EmailBoxType btype, JALLEVIO.EmailControl.eMails.OperationType otype, string eMailid, string eMailServiceStartTime, string eMailDealedTime, string eMailPigeonholeMemo)
        {
            if (otype == JALLEVIO.EmailControl.eMails.OperationType.UserDealedEmail)
            {
                EmailResponse email_response = new EmailResponse();
                email_response.EmailID = eMailid;
                // DateTime.Parse uses the current culture and throws on text it cannot read. A
                // failure here skips both the send and the window refresh.
                email_response.ServiceStartTime = DateTime.Parse(eMailServiceStartTime);
                email_response.ServiceFinishTime = DateTime.Parse(eMailDealedTime);
                email_response.ServiceMemo = eMailPigeonholeMemo;


                agsXMPP.protocol.client.Message ComRoomText = new agsXMPP.protocol.client.Message();
                ComRoomText.GenerateId();
                // The JID is "email_" plus the checked service JID, then "/email" as the resource.
                // If CheckIsWebJid returned "svc@host", the target would be
                // "email_svc@host/email".
                ComRoomText.To = new agsXMPP.Jid("email_" + IxdaVia.Util.CheckIsWebJid(AgsConnection.CurrentAgsConnection.ServiceJid.ToString()) + "/" + IxdaVia.XmppResourseType.email.ToString());
                ComRoomText.Type = MessageType.NONE;
                // The attribute name comes from typeof(FaqMessageType).Name and its value is
                // "EmailReponse", which marks what kind of payload the message carries.
                ComRoomText.Attributes.Add(typeof(FaqMessageType).Name, FaqMessageType.EmailReponse.ToString());
                ComRoomText.AddChild(email_response);
                AgsConnection.CurrentAgsConnection.Send(ComRoomText);
            }
            // This runs for every operation type, not just UserDealedEmail.
            m_Frm_Main.InintEmailWindow(null);
        }

        #endregion


    }
}
