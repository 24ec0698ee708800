namespace Model
{
	/// <summary>
	/// Summary description for EmailType.
	/// </summary>
	public enum EmailType
	{
		/// <summary>
		/// Default is -1; an unset field holds 0, which is Deleted, not Default.
		/// </summary>
		Default = -1,
		Deleted = 0,
		Junk = 1,
		Sended = 2,
		NeedSend = 3,
		NeedAutoReply = 4,
		SendFailed = 5,
		CheckList = 6,
		Ordinary = Default,
	}
}
