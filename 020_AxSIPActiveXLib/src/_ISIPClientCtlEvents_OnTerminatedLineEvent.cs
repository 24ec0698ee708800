/*
 * Holds the URI and line number handed over by a terminated-line callback.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnTerminatedLineEvent
    {
        public string sFromURI;
        public int nLine;

        public _ISIPClientCtlEvents_OnTerminatedLineEvent(string sFromURI, int nLine)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
        }
    }
}
