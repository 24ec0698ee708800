namespace Model
{
    /// <summary>
    /// Summary description for ExtendInterfaceEventType.
    /// </summary>
    public enum ExtendInterfaceEventType
    {
		/// <summary>
		/// Values are implicit, URLEvent = 0 and ApplicationEvent = 1; reordering swaps them.
		/// </summary>
		URLEvent,
		ApplicationEvent,
		/// <summary>
		/// Null (-1) is what a missing or unreadable tag reads as.
		/// </summary>
		BillIn,
		Null = -1,
    }
}
