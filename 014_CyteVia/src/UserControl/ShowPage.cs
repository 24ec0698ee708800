namespace CyteVia.UserControl
{
    public enum ShowPage
    {
        TabCycle,
        TabSend,
        TabKind
    }
}
