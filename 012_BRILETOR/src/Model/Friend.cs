namespace BRILETOR.Model
{
    /// <summary>
    /// A contact of a gateway account, as the roster holds it: its IM type, group and nick.
    /// </summary>
    public class Friend
    {
        public IxdaVia.IMtype ImType { get; set; }
        public string Group { get; set; }
        public string NickName { get; set; }
        public agsXMPP.Jid Jid { get; set; }
    }
}
