/*
 * Holds the caller URI and line number handed over by a connected callback.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnConnectedEvent
    {
        public string sFromURI;
        public int nLine;

        public _ISIPClientCtlEvents_OnConnectedEvent(string sFromURI, int nLine)
        {
            this.sFromURI = sFromURI;
            this.nLine = nLine;
        }
    }
}
