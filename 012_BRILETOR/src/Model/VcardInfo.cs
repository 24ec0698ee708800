namespace BRILETOR.Model
{
    /// <summary>
    /// What a gateway contact's vCard tells.
    /// </summary>
    public class VcardInfo
    {
        public System.Drawing.Image Photo { get; set; }
        public string NickName { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
    }
}
