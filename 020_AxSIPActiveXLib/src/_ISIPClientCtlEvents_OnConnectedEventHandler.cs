/*
 * Signature for handlers of the connected event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnConnectedEventHandler(object sender, _ISIPClientCtlEvents_OnConnectedEvent e);
}
