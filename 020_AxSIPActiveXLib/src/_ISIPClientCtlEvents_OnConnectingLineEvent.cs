/*
 * Holds the caller URI and line number handed over by a connecting-line callback.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnConnectingLineEvent
    {
        public string sFromURI;
        public int nLine;

        public _ISIPClientCtlEvents_OnConnectingLineEvent(string sFromURI, int nLine)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
        }
    }
}
