
namespace Model
{
    /// <summary>
    /// FieldToElement and ElementToField move values between fields and tags; NoMove and UP leave
    /// them where they are. Save, before an object is stored, is ElementToField: the stored queries
    /// read the fields (_mailId, _emailId, _isActive, ...). A default value means FieldToElement.
    /// </summary>
    public enum MoveType : int
    {
        FieldToElement = 0, ElementToField = 1, NoMove, UP, Save = ElementToField
    }
}
