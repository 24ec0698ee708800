/*
 * Manages contact groups kept as a single PupGroupList<LinkmanGroup> record in the local object
 * store reached through FaqLocalDBHelper.Current. Each public method loads all such records, works
 * only on the first one and writes changes back with DepthUpdateObjects. GetGroups creates and
 * stores the seven default groups when no record exists. IsInitialGroup recognises default groups
 * by caption, and they cannot be renamed or deleted; a group that any LinkmanInfo still points to
 * cannot be deleted either. Exceptions are logged to userinfo.log and turned into null or false
 * results.
 */
using System;
using System.Collections.Generic;
using IxdaVia;
using Model;

namespace JALLEVIO.Contact
{
    //联系人分组 
    public class DealLinkManGroup
    {
        //返回联系人所有组
        public List<LinkmanGroup> GetGroups()
        {
            try
            {
                PupGroupList<LinkmanGroup> glists = new PupGroupList<LinkmanGroup>();
                List<PupGroupList<LinkmanGroup>> groupboxes = new List<PupGroupList<LinkmanGroup>>();
                // Only the first stored list is used; any further records of this type are
                // ignored.
                groupboxes = FaqLocalDBHelper.Current.RetrieveAllObject<PupGroupList<LinkmanGroup>>();
                if (groupboxes.Count > 0)
                {
                    glists = groupboxes[0];
                    return glists.GroupList;
                }
                else
                {
                    // With an empty store the defaults are built and persisted, so later calls
                    // find a record instead of seeding again with new GUIDs.
                    InitializationLinkmanGroup(glists);
                    FaqLocalDBHelper.Current.StoreObject(glists);
                    
                    return glists.GroupList;
                }
            }
            catch (Exception ex)
            {
                // Any failure returns null, so callers must handle null as well as a list.
                Util.WriterLog(DateTime.Now.ToString() + "返回联系人所有组，出错：　" + ex.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        //新增组
        public string AddGroup(string caption)
        {
            try
            {
                // A null caption throws here, and the catch block returns null, the same as for an
                // empty caption.
                if (caption.Equals(""))
                    return null;
                bool flag = false;
                PupGroupList<LinkmanGroup> glists = new PupGroupList<LinkmanGroup>();
                List<PupGroupList<LinkmanGroup>> groupboxes = new List<PupGroupList<LinkmanGroup>>();
                groupboxes = FaqLocalDBHelper.Current.RetrieveAllObject<PupGroupList<LinkmanGroup>>();
                if (groupboxes.Count > 0)
                {
                    flag = true;
                    glists = groupboxes[0];
                    foreach (LinkmanGroup item in glists.GroupList)
                    {
                        // Comparison is exact and case-sensitive; a duplicate caption yields null,
                        // which callers cannot tell apart from an error.
                        if (item.Caption.Equals(caption))
                            return null;
                    }
                    LinkmanGroup lg = new LinkmanGroup();
                    // Callers get this fresh GUID string back and identify the group by it rather
                    // than by caption.
                    lg.ID = Guid.NewGuid().ToString();
                    lg.Caption = caption;
                    glists.AddGroupToList(lg);
                    // flag was set just above, so this branch updates the existing record in
                    // place.
                    if (flag)
                        FaqLocalDBHelper.Current.DepthUpdateObjects(glists);
                    else
                        FaqLocalDBHelper.Current.StoreObject(glists);
                    return lg.ID;
                }
                else
                {
                    // No record exists yet, so the new list holds just this group and is stored as
                    // a new record; GetGroups will then find it and add no defaults.
                    LinkmanGroup lg = new LinkmanGroup();
                    lg.ID = Guid.NewGuid().ToString();
                    lg.Caption = caption;
                    glists.AddGroupToList(lg);
                    if (flag)
                        FaqLocalDBHelper.Current.DepthUpdateObjects(glists);
                    else
                        FaqLocalDBHelper.Current.StoreObject(glists);
                    return lg.ID;
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "添加联系人新组，出错：　" + ex.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        //初始化
        private void InitializationLinkmanGroup(PupGroupList<LinkmanGroup> groupList)
        {
            // These captions must match the cases in IsInitialGroup, because default groups are
            // recognised only by caption when rename or delete is refused.
            LinkmanGroup lg0 = new LinkmanGroup();
            lg0.ID = Guid.NewGuid().ToString();
            lg0.Caption = "所有联系人";
            groupList.AddGroupToList(lg0);
            LinkmanGroup lg1 = new LinkmanGroup();
            lg1.ID = Guid.NewGuid().ToString();
            lg1.Caption = "电话通讯录";
            groupList.AddGroupToList(lg1);
            LinkmanGroup lg2 = new LinkmanGroup();
            lg2.ID = Guid.NewGuid().ToString();
            lg2.Caption = "邮件通讯录";
            groupList.AddGroupToList(lg2);
            LinkmanGroup lg3 = new LinkmanGroup();
            lg3.ID = Guid.NewGuid().ToString();
            lg3.Caption = "IM通讯录";
            groupList.AddGroupToList(lg3);
            LinkmanGroup lg4 = new LinkmanGroup();
            lg4.ID = Guid.NewGuid().ToString();
            lg4.Caption = "我的同事";
            groupList.AddGroupToList(lg4);
            LinkmanGroup lg5 = new LinkmanGroup();
            lg5.ID = Guid.NewGuid().ToString();
            lg5.Caption = "我的好友";
            groupList.AddGroupToList(lg5);
            LinkmanGroup lg6 = new LinkmanGroup();
            lg6.ID = Guid.NewGuid().ToString();
            lg6.Caption = "我的客户";
            groupList.AddGroupToList(lg6);
        }

        //删除组
        public bool DeleteGroup(string id)
        {
            try
            {
                PupGroupList<LinkmanGroup> glists = new PupGroupList<LinkmanGroup>();
                List<PupGroupList<LinkmanGroup>> groupboxes = new List<PupGroupList<LinkmanGroup>>();
                groupboxes = FaqLocalDBHelper.Current.RetrieveAllObject<PupGroupList<LinkmanGroup>>();
                if (groupboxes.Count > 0)
                {
                    glists = groupboxes[0];
                    foreach (LinkmanGroup item in glists.GroupList)
                    {
                        // Only the argument is trimmed; stored IDs are compared exactly as saved.
                        if (item.ID.Equals(id.Trim()))
                        {
                            // Contact membership is checked before the default-group check; either
                            // one refuses the delete with false.
                            if (HaveLinkman(id.Trim()))
                                return false;
                            if (IsInitialGroup(item.Caption))
                                return false;
                            // Removing during the foreach is harmless only because the method
                            // returns right after, before the loop moves on.
                            glists.DeleteGroupFromList(item);
                            FaqLocalDBHelper.Current.DepthUpdateObjects(glists);
                            return true;
                        }
                    }
                }
                // An unknown id or an empty store also gives false, the same result as a refused
                // delete.
                return false;
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "删除联系人组，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }
        //判断有联系人的组
        private bool HaveLinkman(string groupid)
        {
            List<LinkmanInfo> li = new List<LinkmanInfo>();
            // The predicate matches Groupid exactly, and DeleteGroup passes the id already
            // trimmed; one match is enough to report the group as in use.
            li = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(delegate(LinkmanInfo info) { return info.Groupid == groupid; });
            if (li.Count > 0)
                return true;
            return false;
        }

        //修改组名称
        public bool UpdateGroup(string id, string newcaption)
        {
            try
            {
                // Only the exact empty string is rejected here; a null caption throws and the
                // catch returns false.
                if (newcaption.Equals(""))
                    return false;
                PupGroupList<LinkmanGroup> glists = new PupGroupList<LinkmanGroup>();
                List<PupGroupList<LinkmanGroup>> groupboxes = new List<PupGroupList<LinkmanGroup>>();
                groupboxes = FaqLocalDBHelper.Current.RetrieveAllObject<PupGroupList<LinkmanGroup>>();
                if (groupboxes.Count > 0)
                {
                    glists = groupboxes[0];
                    foreach (LinkmanGroup item in glists.GroupList)
                    {
                        // The check covers every group, including the one being renamed, so
                        // renaming a group to its current caption returns false.
                        if (item.Caption.Equals(newcaption.Trim()))
                            return false;
                    }
                    foreach (LinkmanGroup item in glists.GroupList)
                    {
                        if (item.ID.Equals(id.Trim()))
                        {
                            if (IsInitialGroup(item.Caption))
                                return false;
                            // The caption is stored as passed in, untrimmed, although the
                            // duplicate check above used the trimmed form.
                            item.Caption = newcaption;
                            FaqLocalDBHelper.Current.DepthUpdateObjects(glists);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "更新联系人组，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        //判断是否是初始化的组
        private bool IsInitialGroup(string txt)
        {
            // Protection depends only on the caption text, so renaming a custom group to one of
            // these captions is blocked earlier by the duplicate check.
            switch (txt)
            {
                case "所有联系人":
                    return true;
                case "电话通讯录":
                    return true;
                case "邮件通讯录":
                    return true;
                case "IM通讯录":
                    return true;
                case "我的同事":
                    return true;
                case "我的好友":
                    return true;
                case "我的客户":
                    return true;
                default:
                    return false;
            }
        }

    }
}
