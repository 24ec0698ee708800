/*
 * Three close behaviours, with DOWN, STOP and TRANSPARENCE numbered 0 to 2.
 */
namespace IxdaVia.UI
{
    public enum CloseType
    {
        DOWN = 0,
        STOP = 1,
        TRANSPARENCE = 2,
    }

}
