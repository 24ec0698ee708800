/*
 * Signature for handlers of the alerting event: sender plus argument object.
 */
namespace AxSIPActiveXLib
{
    public delegate void _ISIPClientCtlEvents_OnAlertingEventHandler(object sender, _ISIPClientCtlEvents_OnAlertingEvent e);
}
