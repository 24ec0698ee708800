
/*
 * Two ways to measure payment: by time (0) or by count (1).
 */
namespace Model
{
    public enum PaymentType
    {
        MeasureByTime=0,MeasureByCount
    }
}
