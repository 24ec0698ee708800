/*
 * Enumerates the UI pages. The aliases reuse the first three values 0, 1 and 2, and MessageList,
 * which follows Often, takes 3.
 */
namespace CyteVia.UserControl
{
    public enum ShowPage
    {
        TabCycle,
        TabSend,
        TabKind,
        // The list view reads the scheduled page as TimeSend and the main window names the pages
        // TimeMsg, SendedMsg and Often: each is the page above of the same meaning.
        TimeSend = TabCycle,
        TimeMsg = TabCycle,
        SendedMsg = TabSend,
        Often = TabKind,
        MessageList
    }
}
