/*
 * Holds the right-item ids granted to one user and answers yes/no questions about single rights.
 * GetRight must run first. It reduces the JID to its bare form and looks the user's group up in
 * the shared DataAssembly._dicUserGroup cache. On a miss it asks the rights service and caches any
 * non-null answer, then copies the group's item ids into a private list. Each HaveX method turns
 * one enum member into its integer text and checks that list, so a right counts only when the
 * service returned exactly that number as a string.
 */
using System.Collections.Generic;
using agsXMPP;

namespace DataHandler.Handler
{
    /// <summary>
    /// 当前用户的操作权限：GetRight 取一次，然后用 HaveX() 判断每一项。
    /// 取不到权限时（服务失败、用户不在任何组）所有 HaveX() 都为 false。
    /// </summary>
    public class RightsOperation
    {
        /// <summary>
        /// Ids are kept as the service's RightItemId strings and stay empty until GetRight fills
        /// them.
        /// </summary>
        private List<string> rights = new List<string>();

        /// <summary>
        /// 取用户的权限项，先查 DataAssembly._dicUserGroup 缓存
        /// </summary>
        public void GetRight(string jid)
        {
            // Cleared first, so a second call for another user never keeps the earlier user's
            // rights, and a failed lookup leaves every HaveX false.
            rights.Clear();
            // Bare drops the resource, so "a_b@host/desk" and "a_b@host/web" share the cache key
            // "a_b@host".
            string bare = new Jid(jid).Bare;
            RightManage.UserGroup uGroup;
            // For bare "agent_corp@host" the service argument is "corp@host"; with no '_' IndexOf
            // gives -1, so the whole bare JID is passed.
            if (!DataAssembly._dicUserGroup.TryGetValue(bare, out uGroup))
            {
                // The service is the part of the user name after the first '_', as in Frm_RightManager.
                uGroup = DataAssembly.RightsManage.GetUserRight(bare.Substring(bare.IndexOf('_') + 1), bare);
                // Only non-null groups are cached, so a user whose lookup failed is asked for
                // again on the next GetRight.
                if (uGroup != null)
                {
                    DataAssembly._dicUserGroup[bare] = uGroup;
                }
            }
            // A group whose RightItems is null is treated like no group: the list stays empty.
            if (uGroup != null && uGroup.RightItems != null)
            {
                foreach (RightManage.RightItem item in uGroup.RightItems)
                {
                    rights.Add(item.RightItemId);
                }
            }
        }

        private bool Have(RightItemEnum.RightItem item)
        {
            // A member whose value is 5 matches only the exact string "5", so an id such as "05"
            // or " 5" is never a match.
            return rights.Contains(((int)item).ToString());
        }

        public bool HaveUseUCDesk() { return Have(RightItemEnum.RightItem.UseUCDesk); }
        public bool HaveRights() { return Have(RightItemEnum.RightItem.Rights); }
        public bool HaveGroupMsg() { return Have(RightItemEnum.RightItem.GroupMsg); }
        public bool HaveSendFile() { return Have(RightItemEnum.RightItem.SendFile); }
        public bool HaveAudioAndVideo() { return Have(RightItemEnum.RightItem.AudioAndVideo); }
        public bool HaveCutMap() { return Have(RightItemEnum.RightItem.CutMap); }
        public bool HaveQQ() { return Have(RightItemEnum.RightItem.QQ); }
        public bool HaveSkype() { return Have(RightItemEnum.RightItem.Skype); }
        public bool HaveYMG() { return Have(RightItemEnum.RightItem.YMG); }
        public bool HaveMonitor() { return Have(RightItemEnum.RightItem.Monitor); }
        public bool HaveCreateMeeting() { return Have(RightItemEnum.RightItem.CreateMeeting); }
        public bool HaveJoinMeeting() { return Have(RightItemEnum.RightItem.JoinMeeting); }
        public bool HaveManagementdoc() { return Have(RightItemEnum.RightItem.Managementdoc); }
        public bool HaveQueryIMMsg() { return Have(RightItemEnum.RightItem.QueryIMMsg); }
        public bool HaveEMail() { return Have(RightItemEnum.RightItem.EMail); }
        public bool HaveKnowledgeBase() { return Have(RightItemEnum.RightItem.KnowledgeBase); }
        public bool HaveVOIPPhone() { return Have(RightItemEnum.RightItem.VOIPPhone); }
        public bool HaveSMS() { return Have(RightItemEnum.RightItem.SMS); }
        public bool HaveNetFaxes() { return Have(RightItemEnum.RightItem.NetFaxes); }
        public bool HaveCustomCutis() { return Have(RightItemEnum.RightItem.CustomCutis); }
        public bool HaveReports() { return Have(RightItemEnum.RightItem.Reports); }
        public bool HaveMakeScript() { return Have(RightItemEnum.RightItem.MakeScript); }
        public bool HaveLeaveWord() { return Have(RightItemEnum.RightItem.LeaveWord); }
        public bool HaveManageBulletin() { return Have(RightItemEnum.RightItem.BulletinManage); }
    }
}
