using Common.Validates;
using Common.Utility;

namespace Model
{
    /// <summary>
    /// Only two directions exist; a default value means FieldToElement.
    /// </summary>
    public enum MoveType : int
    {
        FieldToElement = 0, ElementToField = 1
    }
}
