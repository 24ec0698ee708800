/*
 * Carries only the line number of a successful redirect.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnRedirectSuccessEvent
    {
        public int nLine;

        public _ISIPClientCtlEvents_OnRedirectSuccessEvent(int nLine)
        {
            this.nLine = nLine;
        }
    }
}
