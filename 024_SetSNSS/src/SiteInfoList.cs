using SetSNSS.WebSNSSInfo;

namespace SetSNSS
{
    /// <summary>An item of the setting screen's combo boxes: the value and the text shown.</summary>
    public class ComboBoxItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// The company's web sites, opened from the setting screen's "add site" button, which binds the
    /// sites again once it closes. Sites are the same in both versions of the access point service,
    /// so this is the newer screen's list.
    /// </summary>
    public class SiteInfoList : SydeTix.Frm_SiteInfoList
    {
        public SiteInfoList(int companyID, WSSNSSInfo webSNSSInfo)
        {
        }
    }
}
