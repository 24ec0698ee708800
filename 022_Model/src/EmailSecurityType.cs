namespace Model
{
    /// <summary>
    /// Summary description for EmailSecurityType.
    /// </summary>
    public enum EmailSecurityType
    {
		/// <summary>
		/// Values are implicit, None = 0 to Default = 3; reordering renumbers them.
		/// </summary>
		None,
		SSL,
		TLS,
		Default,
		NONE = None,
    }
}
