namespace LannoZo.model
{
    /// <summary>
    /// The agent's status as Skype is given it (Busy and DND both become Skype's do-not-disturb).
    /// </summary>
    public enum SkypeStatusType
    {
        Online,
        Away,
        Busy,
        DND,
        Offline
    }
}
