namespace Model
{
	/// <summary>
	/// Summary description for EmailServerSendConfigType.
	/// </summary>
	public enum EmailServerSendConfigType
	{
		/// <summary>
		/// None = 0 is also what an unset field holds.
		/// </summary>
		None = 0,
		AsRetrieve = 1,
		AsSpecial = 2,
		// The names 009 writes: no authentication, or the same as the receiving server.
		NoAuthenticate = None,
		NoSecurity = None,
		uselearSecu = AsRetrieve
	}
}
