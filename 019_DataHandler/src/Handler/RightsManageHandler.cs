/*
 * Wraps the rights management web service: the groups of a service, the right items, the items of
 * a group, and the group a user belongs to. Each call sends the current time as text with an MD5
 * of some arguments, that time and KEY. Exceptions go to warning.log and become an empty list,
 * null, false or -1, depending on the method. Changing a user's group or a group's items also
 * removes entries from DataAssembly._dicUserGroup, which is keyed by jid.
 */
using System;
using System.Collections.Generic;
using DataHandler.RightManage;
using IxdaVia;

namespace DataHandler.Handler
{
    /// <summary>
    /// 权限管理：权限组、权限项和用户所在的组
    /// </summary>
    public class RightsManageHandler
    {
        /// <summary>
        /// One proxy per handler; the constructor may point it at another address.
        /// </summary>
        private RightManageService rm = new RightManageService();

        public RightsManageHandler()
        {
            // An empty result from QueryUrl keeps the address the proxy was created with.
            string url = DataAssembly.QueryUrl("RightManage");
            if (url != "")
            {
                rm.Url = url;
            }
        }

        /// <summary>
        /// 服务下的所有权限组，失败返回空列表
        /// </summary>
        public List<Group> GetAllGroup(string serviceName)
        {
            string time = DateTime.Now.ToString();
            // For serviceName "svc", the hashed text is "svc" followed directly by the time text
            // and KEY, with no separators.
            string md5 = DataAssembly.GetStrMd5(serviceName + time + DataAssembly.KEY);
            try
            {
                Group[] groups = rm.GetAllGroup(serviceName, time, md5);
                // Callers never get null here: a null array and an exception both give an empty
                // list.
                return groups == null ? new List<Group>() : new List<Group>(groups);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理GetAllGroup接口调用失败！详细信息：" + ex.Message, "warning.log");
                return new List<Group>();
            }
        }

        /// <summary>
        /// 所有权限项，失败返回null
        /// </summary>
        public List<RightItem> GetAllRightItem()
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(time + DataAssembly.KEY);
            try
            {
                RightItem[] items = rm.GetAllRightItem(time, md5);
                // Unlike GetAllGroup, a null array gives null here; an empty array gives an empty
                // list.
                return items == null ? null : new List<RightItem>(items);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理GetAllRightItem接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 权限组的权限项，没有或失败返回null
        /// </summary>
        public List<RightItem> QueryGroupRight(int groupId)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(groupId.ToString() + time + DataAssembly.KEY);
            try
            {
                RightItem[] items = rm.QueryGroupRight(groupId, time, md5);
                // An empty array is treated like no array and also gives null, so callers need
                // only a null check for "no items".
                return items == null || items.Length == 0 ? null : new List<RightItem>(items);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理QueryGroupRight接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 把用户放进权限组
        /// </summary>
        public bool ChangUserRight(string jid, int groupId)
        {
            string time = DateTime.Now.ToString();
            // Signed with the jid and then the group id, followed by the time and KEY.
            string md5 = DataAssembly.GetStrMd5(jid + groupId.ToString() + time + DataAssembly.KEY);
            try
            {
                // The user's cache entry is removed next whether ok is true or false; if this call
                // throws, that removal is skipped.
                bool ok = rm.ChangUserRight(jid, groupId, time, md5);
                // The cached rights of this user are stale now.
                DataAssembly._dicUserGroup.Remove(jid);
                return ok;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理ChangUserRight接口调用失败！详细信息：" + ex.Message, "warning.log");
                return false;
            }
        }

        /// <summary>
        /// 把服务的座席列表同步到权限管理（新座席进默认组）
        /// </summary>
        public bool SynchronizationUserRight(string serviceName, string[] users)
        {
            string time = DateTime.Now.ToString();
            // Only the service name is signed; the user list is sent but not hashed.
            string md5 = DataAssembly.GetStrMd5(serviceName + time + DataAssembly.KEY);
            try
            {
                return rm.SynchronizationUserRight(serviceName, users, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理SynchronizationUserRight接口调用失败！详细信息：" + ex.Message, "warning.log");
                return false;
            }
        }

        /// <summary>
        /// 用户所在的权限组及其权限项，失败返回null
        /// </summary>
        public UserGroup GetUserRight(string serviceName, string jid)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(serviceName + jid + time + DataAssembly.KEY);
            try
            {
                // The proxy's result is returned as is; only an exception is turned into null
                // here.
                return rm.GetUserRight(serviceName, jid, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理GetUserRight接口调用失败！详细信息：" + ex.Message, "warning.log");
                return null;
            }
        }

        /// <summary>
        /// 权限组类型（0、1为系统组，不能删除），失败返回-1
        /// </summary>
        public int QueryGroupType(int groupId)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(groupId.ToString() + time + DataAssembly.KEY);
            try
            {
                // The service's value is passed through unchanged; an exception gives -1.
                return rm.QueryGroupType(groupId, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理QueryGroupType接口调用失败！详细信息：" + ex.Message, "warning.log");
                return -1;
            }
        }

        /// <summary>
        /// 设置权限组的权限项
        /// </summary>
        public bool UpdateGroupItems(int groupId, string[] itemIds)
        {
            string time = DateTime.Now.ToString();
            // Only the group id is signed; the item ids are sent but not hashed.
            string md5 = DataAssembly.GetStrMd5(groupId.ToString() + time + DataAssembly.KEY);
            try
            {
                bool ok = rm.UpdateGroupItems(groupId, itemIds, time, md5);
                // Any user in the group may now have different rights, so the whole cache is
                // cleared whatever ok is; a call that throws leaves the cache untouched.
                DataAssembly._dicUserGroup.Clear();
                return ok;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理UpdateGroupItems接口调用失败！详细信息：" + ex.Message, "warning.log");
                return false;
            }
        }

        /// <summary>
        /// 权限组中的用户数，失败返回-1
        /// </summary>
        public int QueryUsersByGroupId(int groupId)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(groupId.ToString() + time + DataAssembly.KEY);
            try
            {
                // The service's count is returned as is; -1 stands for an exception.
                return rm.QueryUsersByGroupId(groupId, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理QueryUsersByGroupId接口调用失败！详细信息：" + ex.Message, "warning.log");
                return -1;
            }
        }

        /// <summary>
        /// 删除权限组
        /// </summary>
        public bool DelGroup(int groupId)
        {
            string time = DateTime.Now.ToString();
            string md5 = DataAssembly.GetStrMd5(groupId.ToString() + time + DataAssembly.KEY);
            try
            {
                // Neither QueryGroupType nor QueryUsersByGroupId is consulted here; the service's
                // answer is returned as is.
                return rm.DelGroup(groupId, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理DelGroup接口调用失败！详细信息：" + ex.Message, "warning.log");
                return false;
            }
        }

        /// <summary>
        /// 创建权限组: the new group's id, or -1.
        /// </summary>
        public int AddGroup(string serviceName, string groupName)
        {
            string time = DateTime.Now.ToString();
            // Signed with the service name and then the group name, followed by the time and KEY.
            string md5 = DataAssembly.GetStrMd5(serviceName + groupName + time + DataAssembly.KEY);
            try
            {
                return rm.AddGroup(serviceName, groupName, time, md5);
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]权限管理AddGroup接口调用失败！详细信息：" + ex.Message, "warning.log");
                return -1;
            }
        }
    }
}
