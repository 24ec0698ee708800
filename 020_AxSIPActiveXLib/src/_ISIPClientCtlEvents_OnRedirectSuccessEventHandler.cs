/*
 * Signature for handlers of the redirect-success event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnRedirectSuccessEventHandler(object sender, _ISIPClientCtlEvents_OnRedirectSuccessEvent e);
}
