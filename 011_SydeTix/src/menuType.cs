namespace SydeTix
{
    /// <summary>
    /// The main window's views. The code names each view in several ways (the navigation groups,
    /// the panel holders, the toolbar and the chat desk); the names of one view share its value.
    /// </summary>
    public enum menuType
    {
        Instant, Computer = Instant, 即时通讯 = Instant, Exec = Instant,
        Note, GuestbookSevice = Note,
        Mail, Email = Mail, 邮件 = Mail,
        Address, AddressBook = Address, LinkMen = Address, 通讯簿 = Address,
        Message, PhoneMessage = Message,
        Task, Diary = Task, 任务中心 = Task,
        FAX, Fax = FAX,
        APP,
        会议,
        QQ,
        SKYPE,
    }
}
