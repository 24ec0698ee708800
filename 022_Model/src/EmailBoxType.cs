namespace Model
{
    /// <summary>
    /// Summary description for EmailBoxType.
    /// </summary>
    public enum EmailBoxType
    {
        /// <summary>
        /// Only GarbageBox is negative; the other folders run from 0 to 6.
        /// </summary>
        GarbageBox = -1,
        MailInBox = 0,
        InsideMailUnsettedBox = 1,
        ClientMailUnsettedBox = 2,
        MailDealingBox = 3,
        MailDealedBox = 4,
        SendBox = 5,
        DraftBox = 6
    }
}
