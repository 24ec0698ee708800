namespace Model
{
	/// <summary>
	/// Summary description for EmailManagerStatus.
	/// </summary>
	public enum EmailManagerStatus
	{
		/// <summary>
		/// Disabled is -1, so an unset field defaults to 0, which is Enabled.
		/// </summary>
		Disabled = -1,
		Enabled = 0,
	}
}
