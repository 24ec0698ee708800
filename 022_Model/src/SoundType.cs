
namespace Model
{
    public enum SoundType
    {
        /// <summary>
        /// All values are implicit, from UnKnow 0 to NoteInfo 8; inserting a member renumbers those
        /// after it.
        /// </summary>
        UnKnow,SystemInfo,SessionInfo, TelInfo, LoginInfo, MailInfo, TaskInfo, RequestInfo, NoteInfo,
        /// <summary>
        /// The names the settings page uses for the same sounds.
        /// </summary>
        NewSessionInfo = SessionInfo, Telephone = TelInfo, UserLogin = LoginInfo, NewMailInfo = MailInfo,
        PromptMessage = TaskInfo, SatisfactoryScore = RequestInfo, FormContent = NoteInfo,
        Msg = SessionInfo, Logout = LoginInfo
    }
}
