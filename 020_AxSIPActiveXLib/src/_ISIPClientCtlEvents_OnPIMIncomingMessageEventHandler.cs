/*
 * Signature for handlers of the PIM message event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnPIMIncomingMessageEventHandler(object sender, _ISIPClientCtlEvents_OnPIMIncomingMessageEvent e);
}
