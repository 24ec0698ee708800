/*
 * Holds the sender URI, subject and body of an incoming PIM message; it has no line number, unlike
 * most argument classes here.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnPIMIncomingMessageEvent
    {
        public string sFromURI;
        public string sSubject;
        public string sMessage;

        public _ISIPClientCtlEvents_OnPIMIncomingMessageEvent(string sFromURI, string sSubject, string sMessage)
        {
            this.sFromURI = sFromURI;
            this.sSubject = sSubject;
            this.sMessage = sMessage;
        }
    }
}
