
namespace Model
{
    /// <summary>
    /// FieldToElement and ElementToField move values between fields and tags; NoMove, Save and UP
    /// leave them where they are. A default value means FieldToElement.
    /// </summary>
    public enum MoveType : int
    {
        FieldToElement = 0, ElementToField = 1, NoMove, Save, UP
    }
}
