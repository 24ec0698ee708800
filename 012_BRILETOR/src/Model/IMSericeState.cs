namespace BRILETOR.Model
{
    /// <summary>
    /// State of the account bound on a gateway.
    /// </summary>
    public enum IMSericeState
    {
        Online,
        Offline,
        UserOrPassError,
    }
}
