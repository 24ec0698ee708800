/*
 * Carries only the line number of a failed redirect.
 */
namespace AxSIPActiveXLib
{
    public class _ISIPClientCtlEvents_OnRedirectFailureEvent
    {
        public int nLine;

        public _ISIPClientCtlEvents_OnRedirectFailureEvent(int nLine)
        {
            this.nLine = nLine;
        }
    }
}
