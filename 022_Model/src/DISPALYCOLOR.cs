namespace Model
{
    /// <summary>
    /// The pictures of the colleague tree (imageListTree), by what a node shows: a department or a
    /// colleague's presence (Util.GetRosterImageIndex gives 13 to 16).
    /// </summary>
    public enum DISPALYCOLOR
    {
        在线 = 13, 离开 = 14, 忙碌 = 15, 离线 = 16, 部门 = 17
    }

    /// <summary>
    /// Colleagues listed after the others in their department: those shown offline.
    /// </summary>
    public enum UserType
    {
        callCentreUser = DISPALYCOLOR.离线
    }
}
