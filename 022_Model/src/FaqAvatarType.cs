namespace Model
{
	/// <summary>
	/// Summary description for FaqAvatarType.
	/// </summary>
	public enum FaqAvatarType
	{
		/// <summary>
		/// An unset field holds 0, which is AgentStatusChanged, not Unknown.
		/// </summary>
		Unknown = -1,
		AgentStatusChanged = 0,
		AgentInfoChanged = 1,
		NewAgent = 2,
		AgentDeleted = 3,
		DepartmentChanged = 4
	}
}
