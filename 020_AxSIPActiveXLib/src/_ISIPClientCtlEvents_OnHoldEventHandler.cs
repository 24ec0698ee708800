/*
 * Signature for handlers of the hold event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnHoldEventHandler(object sender, _ISIPClientCtlEvents_OnHoldEvent e);
}
