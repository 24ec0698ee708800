/*
 * Carries the retry count of a reregistration callback, stored without validation.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnReregistrationEvent
    {
        public int nRetries;

        public _ISIPClientCtlEvents_OnReregistrationEvent(int nRetries)
        {
            this.nRetries = nRetries;
        }
    }
}
