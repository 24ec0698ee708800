/*
 * Service availability with Disabled at -1, so a default value reads as Enabled.
 */
namespace Model
{
    public enum ServiceStatus : int
    {
        Disabled = -1, Enabled = 0, Trial = 1
    }
}
