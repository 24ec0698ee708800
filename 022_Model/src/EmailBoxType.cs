namespace Model
{
    /// <summary>
    /// Summary description for EmailBoxType.
    /// </summary>
    public enum EmailBoxType
    {
        /// <summary>
        /// Only GarbageBox is negative; the other folders run from 0 to 6, then the boxes of the mail
        /// view (009) that have no counterpart here from 7 on.
        /// </summary>
        GarbageBox = -1,
        MailInBox = 0,
        InsideMailUnsettedBox = 1,
        ClientMailUnsettedBox = 2,
        MailDealingBox = 3,
        MailDealedBox = 4,
        SendBox = 5,
        DraftBox = 6,
        // The mail view's (009) names for the boxes above (its WorkBox, where a mail's handling
        // time runs, is the dealing box), then its boxes that have no counterpart.
        Garbage = GarbageBox,
        Incepted = MailInBox,
        Dealling = MailDealingBox,
        WorkBox = MailDealingBox,
        Dealed = MailDealedBox,
        Sended = SendBox,
        dbox_sentbox = SendBox,
        Draft = DraftBox,
        dbox_editbox = DraftBox,
        Deleted = 7,
        DealedDeleted,
        Gathering,
        Activity,
        employee,
        outer,
        valuekeeper,
        Inbox = MailInBox, Removed = Deleted, Submitted = SendBox, Saved = DraftBox,
        Disposed = MailDealedBox, Undisposed = MailDealingBox, Unapproved = GarbageBox
    }
}
