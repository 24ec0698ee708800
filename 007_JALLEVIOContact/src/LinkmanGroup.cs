namespace JALLEVIO.Contact
{
    /// <summary>
    /// 联系人组: one entry of the group list (PupGroupList) kept in the local database. Contacts
    /// name their group by its ID (LinkmanInfo.Groupid); the seven standard groups are known by
    /// their Caption.
    /// </summary>
    public class LinkmanGroup
    {
        private string m_ID;
        private string m_Caption;

        /// <summary>
        /// 组ID
        /// </summary>
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// 组名
        /// </summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }
    }
}
