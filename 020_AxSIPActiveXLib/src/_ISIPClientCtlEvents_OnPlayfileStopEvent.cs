/*
 * Holds the URI and line number handed over by a playfile-stop callback.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnPlayfileStopEvent
    {
        public string sFromURI;
        public int nLine;

        public _ISIPClientCtlEvents_OnPlayfileStopEvent(string sFromURI, int nLine)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
        }
    }
}
