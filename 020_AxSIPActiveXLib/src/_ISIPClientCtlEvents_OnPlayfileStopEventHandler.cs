/*
 * Signature for handlers of the playfile-stop event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnPlayfileStopEventHandler(object sender, _ISIPClientCtlEvents_OnPlayfileStopEvent e);
}
