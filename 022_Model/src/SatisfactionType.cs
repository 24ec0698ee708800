
/*
 * Ratings from Excellent 0 to Complaint 4, with Unknow at -1; the St_ names alias those same five
 * values.
 */
namespace Model
{
    public enum SatisfactionType
    {
        Unknow = -1, Excellent = 0, Normal = 1, Bad = 2, Terrible = 3, Complaint = 4,
        St_IsNonstandard = Excellent, St_IsStandard = Normal, St_IsPoor = Bad, St_IsVeryPoor = Terrible, St_IsComplaint = Complaint
    }
}
