namespace Model
{
	/// <summary>
	/// Summary description for FaqClientType.
	/// </summary>
	public enum FaqClientType
	{
		/// <summary>
		/// No member is 0, so an unset field matches neither Unknown, Web nor Client.
		/// </summary>
		Unknown = -1,
		Web = 1,
		Client = 2
	}
}
