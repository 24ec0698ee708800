
/*
 * Names the FAQ service modes; a default value is Free, not Unknown.
 */
namespace Model
{
    public enum FaqServiceMode : int
    {
        Unknown = -1, Free = 0, Charges = 1, VIP = 2
    }
}
