/*
 * Stores, updates, deletes and queries OftenClass groups and OftenNetWorkStation records in the
 * local database reached through FaqLocalDBHelper.OMDbManager. Each method wraps one or two
 * database calls in try/catch. On any exception it writes a timestamped line to userinfo.log and
 * returns false, null or 0 instead of throwing, so callers must check the return value. No state
 * is kept between calls; every method queries the database afresh.
 */
using System;
using System.Collections.Generic;
using IxdaVia;

using System.Windows.Forms;
using Model;

namespace NorvoVik.UserInfo
{
    public class NormalWordGroup
    {
        /// <summary>
        /// Stores the group only when no OftenClass with the same Caption already exists under type
        /// ot. The duplicate check filters on the ot argument, not on the group's own Often_Type.
        /// Returns true only after a store.
        /// </summary>
        public bool AddGroup(OftenClass normalWordGroup,OftenType ot)
        {
            try
            {

                List<OftenClass> oftenClass = new List<OftenClass>();
                oftenClass = FaqLocalDBHelper.OMDbManager.RetrieveObject<OftenClass>(oc => oc.Caption.Equals(normalWordGroup.Caption) && oc.Often_Type == ot);
                // A count of zero means the caption is free for this type, so the group is stored.
                if (oftenClass.Count <= 0)//同一类型下没有名称相同的组
                {
                    FaqLocalDBHelper.OMDbManager.StoreObject<OftenClass>(normalWordGroup);
                    return true;
                }
                else
                    return false;

            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "保存一个常用语组，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// Returns true whenever the update call raises no exception. The method itself makes no
        /// check that a matching record existed.
        /// </summary>
        public bool UpdateGroup(OftenClass normalWordGroup)
        {
            try
            {
                FaqLocalDBHelper.OMDbManager.DepthUpdateObjects<OftenClass>(normalWordGroup);
                return true;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "更新一个常用语组，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        public bool DeleteGroup(string id)
        {
            try
            {
                // Deletes every OftenClass whose Id equals id. Returns true even when nothing
                // matched.
                FaqLocalDBHelper.OMDbManager.DeleteObjects<OftenClass>(oc => oc.Id.Equals(id));

                return true;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "检查当前分类是否存在有子分类，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }


        /// <summary>
        /// Removes the entry at a zero-based index from the OftenObjectList of the first group
        /// whose Id equals gid, then writes the whole group back. Returns false if no group has
        /// that Id.
        /// </summary>
        public bool DeleteNormalWord(string gid,int index)
        {
            try
            {
                List<OftenClass> oftenClass = new List<OftenClass>();
                oftenClass = FaqLocalDBHelper.OMDbManager.RetrieveObject<OftenClass>(oc => oc.Id.Equals(gid));
                if (oftenClass.Count > 0)
                {
                    OftenClass oc1 = new OftenClass();
                    oc1 = oftenClass[0];
                    // An index outside the list throws ArgumentOutOfRangeException before the
                    // update runs, so nothing is saved and the catch returns false. For example,
                    // index 3 on a three-entry list gives false.
                    oc1.OftenObjectList.RemoveAt(index);
                    FaqLocalDBHelper.OMDbManager.DepthUpdateObjects<OftenClass>(oc1);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "检查当前分类是否存在有子分类，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        public bool DeleteNormalUrl(string id)
        {
            try
            {
                // Deletes every OftenNetWorkStation whose Id equals id. Returns true even when
                // nothing matched.
                FaqLocalDBHelper.OMDbManager.DeleteObjects<OftenNetWorkStation>(op => op.Id.Equals(id));

                return true;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "检查当前分类是否存在有子分类，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// Returns the database result when the query succeeds and null on failure.
        /// </summary>
        public List<OftenClass> GetNormalWordsList(OftenType ot)
        {
            try
            {
                List<OftenClass> oftenClass = new List<OftenClass>();
                oftenClass = FaqLocalDBHelper.OMDbManager.RetrieveObject<OftenClass>(oc => oc.Often_Type == ot);
                return oftenClass;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "取所有分类及其常用语，出错：　" + ex.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// Returns 0 both when no groups exist and when the query fails, so the two cases look the
        /// same.
        /// </summary>
        public int GetNormalWordsListCount(OftenType ot)
        {
            try
            {
                List<OftenClass> oftenClass = new List<OftenClass>();
                oftenClass = FaqLocalDBHelper.OMDbManager.RetrieveObject<OftenClass>(oc => oc.Often_Type == ot);
                return oftenClass.Count;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "取所有分类及其常用语，出错：　" + ex.Message.ToString(), "userinfo.log");
                return 0;
            }
        }

        public int IIfHaveChild(string id)
        {
            try
            {
                List<OftenClass> oftenClass = new List<OftenClass>();
                // The null test runs before Equals, so groups with no PaterClass are skipped
                // rather than throwing. Groups with an empty PaterClass are skipped as well.
                oftenClass = FaqLocalDBHelper.OMDbManager.RetrieveObject<OftenClass>(oc =>( oc.PaterClass!=null &&!oc.PaterClass.Equals("")&& oc.PaterClass.Equals(id)));
                return oftenClass.Count;
            }
            catch (Exception ex)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "检查当前分类是否存在有子分类，出错：　" + ex.Message.ToString(), "userinfo.log");
                return 0;
            }
        }
    }
}
