<%@ WebService Language="C#" Class="RightManageService" %>
// Stand-in for the product's rights service (EPR.Data RightManage): groups of right items, and the
// group each user is in. Every account starts in group 1, which holds every right item.
// Requests are signed with MD5(... + time + key).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

public class Group { public int GroupId; public string GroupName; }
public class RightItem { public string RightItemId; public string ItemDescription; }
public class UserGroup { public Group Groups; public RightItem[] RightItems; }
public class GroupItems { public int GroupId; public string[] ItemIds; }
public class UserInGroup { public string Jid; public int GroupId; }

[WebService(Namespace = "http://tempuri.org/")]
public class RightManageService : WebService
{
    const string Key = "YOUR_SERVICE_KEY";

    static readonly RightItem[] Items = new[]
    {
        "1001 使用客服桌面", "1002 群发消息", "1003 发送文件", "1004 音视频", "1005 截图", "1006 QQ", "1007 Skype", "1008 MSN/Yahoo/GTalk",
        "1009 监控", "1010 创建会议", "1011 参加会议", "1012 文档管理", "1013 查询下载文件", "1014 查询聊天记录", "1015 远程协助",
        "1016 邮件", "1017 知识库", "1018 网络电话", "1019 短信", "1020 网络传真", "1021 电话会议", "1022 自定义皮肤", "1023 权限管理",
        "1024 报表", "1025 基本资料", "2001 客户服务", "2002 话术", "2003 留言", "2004 转接服务", "2005 公告管理",
        "3001 产品管理", "3002 报价管理", "3003 订单管理", "3004 客户管理",
    }.Select(s => new RightItem { RightItemId = s.Substring(0, 4), ItemDescription = s.Substring(5) }).ToArray();

    static List<Group> Groups()
    {
        List<Group> groups = Store.Load<Group>("Groups");
        if (groups.Count == 0) groups.Add(new Group { GroupId = 1, GroupName = "管理员" });
        return groups;
    }

    static string[] GroupItemIds(int groupId)
    {
        GroupItems g = Store.Load<GroupItems>("GroupItems").FirstOrDefault(x => x.GroupId == groupId);
        return g != null ? g.ItemIds : groupId == 1 ? Items.Select(i => i.RightItemId).ToArray() : new string[0];
    }

    static bool Signed(string text, string hash) { return Store.Md5(text + Key) == hash; }

    [WebMethod]
    public Group[] GetAllGroup(string ServiceName, string TimeStamp, string Hash)
    {
        return Signed(ServiceName + TimeStamp, Hash) ? Groups().ToArray() : null;
    }

    [WebMethod]
    public RightItem[] GetAllRightItem(string TimeStamp, string Hash)
    {
        return Signed(TimeStamp, Hash) ? Items : null;
    }

    [WebMethod]
    public RightItem[] QueryGroupRight(int GroupId, string TimeStamp, string Hash)
    {
        if (!Signed(GroupId + TimeStamp, Hash)) return null;
        string[] ids = GroupItemIds(GroupId);
        return Items.Where(i => ids.Contains(i.RightItemId)).ToArray();
    }

    /// <summary>The user's group and its right items; null for a user the server does not know.</summary>
    [WebMethod]
    public UserGroup GetUserRight(string ServiceName, string Jid, string TimeStamp, string Hash)
    {
        if (!Signed(ServiceName + Jid + TimeStamp, Hash) || !Store.Accounts.ContainsKey(Jid.Split('@')[0])) return null;
        UserInGroup member = Store.Load<UserInGroup>("UserGroups").FirstOrDefault(x => x.Jid == Jid);
        int groupId = member == null ? 1 : member.GroupId;
        Group group = Groups().FirstOrDefault(g => g.GroupId == groupId);
        string[] ids = GroupItemIds(groupId);
        return new UserGroup { Groups = group, RightItems = Items.Where(i => ids.Contains(i.RightItemId)).ToArray() };
    }

    [WebMethod]
    public int AddGroup(string ServiceName, string GroupName, string TimeStamp, string Hash)
    {
        if (!Signed(ServiceName + GroupName + TimeStamp, Hash)) return -1;
        List<Group> groups = Groups();
        Group group = new Group { GroupId = groups.Max(g => g.GroupId) + 1, GroupName = GroupName };
        groups.Add(group);
        Store.Save("Groups", groups);
        return group.GroupId;
    }

    /// <summary>Deletes a group that no user is in (group 1, the administrators, stays).</summary>
    [WebMethod]
    public bool DelGroup(int GroupId, string TimeStamp, string Hash)
    {
        if (!Signed(GroupId + TimeStamp, Hash) || GroupId == 1 || CountUsers(GroupId) > 0) return false;
        List<Group> groups = Groups();
        if (groups.RemoveAll(g => g.GroupId == GroupId) == 0) return false;
        Store.Save("Groups", groups);
        return true;
    }

    /// <summary>1 for the administrators' group, which can't be changed or deleted; 0 for others.</summary>
    [WebMethod]
    public int QueryGroupType(int GroupId, string TimeStamp, string Hash)
    {
        return Signed(GroupId + TimeStamp, Hash) ? (GroupId == 1 ? 1 : 0) : -1;
    }

    [WebMethod]
    public int QueryUsersByGroupId(int GroupId, string TimeStamp, string Hash)
    {
        return Signed(GroupId + TimeStamp, Hash) ? CountUsers(GroupId) : -1;
    }

    static int CountUsers(int groupId)
    {
        List<UserInGroup> members = Store.Load<UserInGroup>("UserGroups");
        int inGroup = members.Count(m => m.GroupId == groupId);
        return groupId == 1 ? Store.Accounts.Keys.Count(a => !members.Any(m => m.Jid.Split('@')[0] == a)) + inGroup : inGroup;
    }

    [WebMethod]
    public bool UpdateGroupItems(int GroupId, string[] ItemIds, string TimeStamp, string Hash)
    {
        if (!Signed(GroupId + TimeStamp, Hash) || !Groups().Any(g => g.GroupId == GroupId)) return false;
        List<GroupItems> all = Store.Load<GroupItems>("GroupItems");
        all.RemoveAll(g => g.GroupId == GroupId);
        all.Add(new GroupItems { GroupId = GroupId, ItemIds = ItemIds ?? new string[0] });
        Store.Save("GroupItems", all);
        return true;
    }

    [WebMethod]
    public bool ChangUserRight(string Jid, int GroupId, string TimeStamp, string Hash)
    {
        if (!Signed(Jid + GroupId + TimeStamp, Hash) || !Groups().Any(g => g.GroupId == GroupId)) return false;
        List<UserInGroup> members = Store.Load<UserInGroup>("UserGroups");
        members.RemoveAll(m => m.Jid == Jid);
        members.Add(new UserInGroup { Jid = Jid, GroupId = GroupId });
        Store.Save("UserGroups", members);
        return true;
    }

    /// <summary>The service's users are known from the accounts; nothing to copy.</summary>
    [WebMethod]
    public bool SynchronizationUserRight(string ServiceName, string[] Users, string TimeStamp, string Hash)
    {
        return Signed(ServiceName + TimeStamp, Hash);
    }
}
