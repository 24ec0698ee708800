namespace Model
{
    /// <summary>
    /// The states of an invited web visitor the chat list sets (its names of them: 0 browsing,
    /// 1 refused, 2 being invited, 3 in a session).
    /// </summary>
    public static class InviteStatus
    {
        public const int Respond = 3;
    }
}
