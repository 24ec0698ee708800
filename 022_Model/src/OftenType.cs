
namespace Model
{
    /// <summary>
    /// Unkown is -1, so a default-initialized value reads as Phrase (0).
    /// </summary>
    public enum OftenType
    {
        Unkown = -1, Phrase = 0, NetWorkStation = 1
    }
}
