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

    /// <summary>
    /// A contact group of one IM type.
    /// </summary>
    public class Group
    {
        public string GroupName { get; set; }
        public IxdaVia.IMtype ImTypt { get; set; }

        public Group(string groupName, IxdaVia.IMtype imType)
        {
            GroupName = groupName;
            ImTypt = imType;
        }
    }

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

    /// <summary>
    /// State of the account bound on a gateway.
    /// </summary>
    public enum IMSericeState
    {
        Online,
        Offline,
        UserOrPassError,
    }

    /// <summary>
    /// What discovery found: a gateway the user is registered on, a gateway, or none.
    /// </summary>
    public enum ServiceResultType
    {
        ServiceAndReg,
        Service,
        NoService,
    }
}
