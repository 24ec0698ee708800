/*
 * Signature for handlers of the reregistration event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnReregistrationEventHandler(object sender, _ISIPClientCtlEvents_OnReregistrationEvent e);
}
