/*
 * Signature for handlers of the redirect-failure event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnRedirectFailureEventHandler(object sender, _ISIPClientCtlEvents_OnRedirectFailureEvent e);
}
