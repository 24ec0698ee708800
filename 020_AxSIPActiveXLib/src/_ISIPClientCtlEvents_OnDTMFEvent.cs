/*
 * Holds the URI, line number and signal value of a DTMF callback, copied unchanged from the
 * multicaster.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnDTMFEvent
    {
        public string sFromURI;
        public int nLine;
        public int nSignal;

        public _ISIPClientCtlEvents_OnDTMFEvent(string sFromURI, int nLine, int nSignal)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
            this.nSignal = nSignal;
        }
    }
}
