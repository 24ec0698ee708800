/*
 * Signature for handlers of the connecting-line event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnConnectingLineEventHandler(object sender, _ISIPClientCtlEvents_OnConnectingLineEvent e);
}
