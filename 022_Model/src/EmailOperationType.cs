namespace Model
{
	/// <summary>
	/// Summary description for EmailOperationType.
	/// </summary>
	public enum EmailOperationType
	{
		/// <summary>
		/// NoRead is -1, so an unset field defaults to 0, which is EndRead.
		/// </summary>
		NoRead = -1,
		EndRead = 0,
		Read = EndRead,
		// A mail written here (sent, or kept as a draft).
		Create = 1
	}
}
