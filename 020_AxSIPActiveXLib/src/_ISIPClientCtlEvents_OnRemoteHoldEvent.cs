/*
 * Holds the URI and line number handed over by a remote-hold callback.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnRemoteHoldEvent
    {
        public string sFromURI;
        public int nLine;

        public _ISIPClientCtlEvents_OnRemoteHoldEvent(string sFromURI, int nLine)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
        }
    }
}
