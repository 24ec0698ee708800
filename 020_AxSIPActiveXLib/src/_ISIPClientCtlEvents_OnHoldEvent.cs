/*
 * Holds the URI and line number handed over by a hold callback.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnHoldEvent
    {
        public string sFromURI;
        public int nLine;

        public _ISIPClientCtlEvents_OnHoldEvent(string sFromURI, int nLine)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
        }
    }
}
