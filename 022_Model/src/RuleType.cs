
/*
 * Two rule modes: All is 0 and Either is 1.
 */
namespace Model
{
    public enum RuleType : int
    {
        All = 0, Either
    }
}
