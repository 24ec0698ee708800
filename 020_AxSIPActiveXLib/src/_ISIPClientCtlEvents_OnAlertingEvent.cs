/*
 * Holds the caller URI and line number of an alerting callback; it is a plain class, not an
 * EventArgs.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnAlertingEvent
    {
        public string sFromURI;
        public int nLine;

        public _ISIPClientCtlEvents_OnAlertingEvent(string sFromURI, int nLine)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
        }
    }
}
