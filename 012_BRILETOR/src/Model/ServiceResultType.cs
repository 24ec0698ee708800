namespace BRILETOR.Model
{
    /// <summary>
    /// What discovery found: a gateway the user is registered on, a gateway, or none.
    /// </summary>
    public enum ServiceResultType
    {
        ServiceAndReg,
        Service,
        NoService,
    }
}
