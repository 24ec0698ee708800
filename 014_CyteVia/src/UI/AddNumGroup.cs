namespace CyteVia.UI
{
    /// <summary>
    /// 保存号码列表: saves the numbers of the send list as a new group of PhoneNumber.xml, as
    /// NumGroup_AE adds a group, with the numbers as its text.
    /// </summary>
    public class AddNumGroup : NumGroup_AE
    {
        public AddNumGroup(string numbers) : base(0, 0, "", numbers)
        {
            this.Text = "保存号码列表";
        }
    }
}
