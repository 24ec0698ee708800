/*
 * Signature for handlers of the DTMF event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnDTMFEventHandler(object sender, _ISIPClientCtlEvents_OnDTMFEvent e);
}
