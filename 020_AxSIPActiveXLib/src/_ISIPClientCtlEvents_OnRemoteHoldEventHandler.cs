/*
 * Signature for handlers of the remote-hold event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnRemoteHoldEventHandler(object sender, _ISIPClientCtlEvents_OnRemoteHoldEvent e);
}
