/*
 * Placement values left, right and centre, with -1 for unknown.
 */
namespace MineTia.Operation
{
    public enum ComDisplayType
    {
        UnKnow = -1,
        Left = 0,
        Right = 1,
        Centre = 2,
     }
}
