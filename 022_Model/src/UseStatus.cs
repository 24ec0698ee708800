namespace Model
{
    public enum UseStatus : int
    {
        /// <summary>
        /// StopUse takes the implicit value 1; a default value means AllowUse.
        /// </summary>
        AllowUse = 0, StopUse,
        /// <summary>
        /// The names the user-information form uses for the same states.
        /// </summary>
        Enable = AllowUse, Disable = StopUse
    }
}
