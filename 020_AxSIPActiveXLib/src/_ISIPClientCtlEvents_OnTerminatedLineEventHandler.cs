/*
 * Signature for handlers of the terminated-line event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnTerminatedLineEventHandler(object sender, _ISIPClientCtlEvents_OnTerminatedLineEvent e);
}
