namespace BRILETOR.Model
{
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
}
