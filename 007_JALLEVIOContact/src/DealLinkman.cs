/*
 * Stores, searches and edits contact records (LinkmanInfo objects) in the local object database
 * reached through FaqLocalDBHelper.Current. Lookups either build SODA constraints on LinkmanInfo's
 * stored field names or pass a delegate that tests each contact in memory. Results come back as a
 * raw IObjectSet, a single value, or rows flattened into a DataSet or DataTable. The DataSet
 * searches all refill one per-instance DataSet, so a result is replaced by the next search on that
 * instance, and it exists only under the bool constructor. Errors are caught, written to
 * userinfo.log and returned as null, false or an empty string rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.IO;
using Db4objects.Db4o;
using Db4objects.Db4o.Query;
using Db4objects.Db4o.Config;
using System.Data.SqlClient;
using System.Data.Common;
using agsXMPP;
using JALLEVIO;
using IxdaVia;
using Model;

namespace JALLEVIO.Contact
{
    /// <summary>
    /// Each instance holds its own result DataSet and its own cached friend group id, so two
    /// instances never overwrite each other's search results.
    /// </summary>
    public class DealLinkman
    {
        /// <summary>
        /// Holds one table built by InitialDS. Both DataSet overloads of ListLinkman clear and
        /// refill this same object and return it, so a caller that keeps an earlier result sees it
        /// replaced by the next search on this instance. It stays null under the parameterless
        /// constructor.
        /// </summary>
        private DataSet m_DataSet;
        /// <summary>
        /// Cached id of the group captioned "我的好友" (friends). The empty string means the group has
        /// not been found, so PacketContact runs initializeFriendGroupID again on each call until a
        /// match exists.
        /// </summary>
        private string m_FriendGroupID = "";
        /// <summary>
        /// Hashtable keys for a contact's email addresses, used in order by PacketContact, so at
        /// most five addresses can be stored that way. The agent and account savers put their
        /// single address under the first key.
        /// </summary>
        private string[] m_EmailKey = { "电子邮件...", "电子邮件2...", "电子邮件3...", "电子邮件4...", "电子邮件5..." };

        /// <summary>
        /// Only this constructor builds m_DataSet, which every DataSet-returning search writes
        /// into. If building the table fails, the error is logged and the instance is left without
        /// a usable table.
        /// </summary>
        public DealLinkman(bool isListView)
        {
            try
            {
                // The DataSet has to exist before InitialDS adds its table to it.
                m_DataSet = new DataSet();
                InitialDS();
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "初始化联系人列表数据结构，出错：　" + e.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Creates the list table with 12 columns in exactly the order SetDataSet fills its array:
        /// ID, FullName, Sex, Unit, DepartMent, Duty, Emails, BusinessPhone, Fax, HomePhone,
        /// MobilePhone, ChatNums. No DataType is given, so every column holds strings. Adding,
        /// removing or reordering a column shifts every value SetDataSet writes.
        /// </summary>
        private void InitialDS()
        {
            DataTable dTable = new DataTable();
            DataColumn dColumnID = new DataColumn();
            dColumnID.ColumnName = "ID";
            dTable.Columns.Add(dColumnID);
            DataColumn dCloumnFullName = new DataColumn();
            dCloumnFullName.ColumnName = "FullName";
            dTable.Columns.Add(dCloumnFullName);
            DataColumn dColumnSex = new DataColumn();
            dColumnSex.ColumnName = "Sex";
            dTable.Columns.Add(dColumnSex);
            DataColumn dColumnUnit = new DataColumn();
            dColumnUnit.ColumnName = "Unit";
            dTable.Columns.Add(dColumnUnit);
            DataColumn dColumnDepart = new DataColumn();
            dColumnDepart.ColumnName = "DepartMent";
            dTable.Columns.Add(dColumnDepart);
            DataColumn dColumnDuty = new DataColumn();
            dColumnDuty.ColumnName = "Duty";
            dTable.Columns.Add(dColumnDuty);
            DataColumn dCloumnEmail = new DataColumn();
            dCloumnEmail.ColumnName = "Emails";
            dTable.Columns.Add(dCloumnEmail);
            DataColumn dColumnB = new DataColumn();
            dColumnB.ColumnName = "BusinessPhone";
            dTable.Columns.Add(dColumnB);
            DataColumn dColumnFax = new DataColumn();
            dColumnFax.ColumnName = "Fax";
            dTable.Columns.Add(dColumnFax);
            DataColumn dColumnH = new DataColumn();
            dColumnH.ColumnName = "HomePhone";
            dTable.Columns.Add(dColumnH);
            DataColumn dColumnM = new DataColumn();
            dColumnM.ColumnName = "MobilePhone";
            dTable.Columns.Add(dColumnM);
            DataColumn dCloumnNums = new DataColumn();
            dCloumnNums.ColumnName = "ChatNums";
            dTable.Columns.Add(dCloumnNums);
            // As the only table added, this becomes Tables[0], the index that ListLinkman and
            // SetDataSet use.
            m_DataSet.Tables.Add(dTable);
        }

        /// <summary>
        /// Passes an empty keyword, so BreakSearchType picks contacts by caption or groupId instead
        /// of doing a text search.
        /// </summary>
        public DataSet GetLinkmanInfoList(string groupId, string caption)
        {
            return this.BreakSearchType(groupId, caption,"");
        }

        /// <summary>
        /// 根据条件取查取联系人（联系人窗口界面显示）
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="caption"></param>
        /// <param name="keystr"></param>
        /// <returns></returns>
        public DataSet GetLinkmanInfoList(string groupId, string caption, string keystr)
        {
            return this.BreakSearchType(groupId, caption, keystr);
        }

        /// <summary>
        /// 取所有带移动电话的联系人，直接返回列表（短信）
        /// </summary>
        /// <returns></returns>
        public IObjectSet GetMobileContactList()
        {
            try
            {
                // The filter is a freshly constructed LinkmanInfo, so the result depends on which
                // of its filter fields are set by default. If none are, only the mobile-phone
                // constraints apply and every contact with a mobile number is returned.
                return GetMobileContactList(new LinkmanInfo());
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "短信模块，取所有带移动电话的联系人，直接返回列表，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }


        /// <summary>
        /// 取所有带移动电话并满足所提供的条件的联系人，直接返回列表（短信，根据条件查找）
        /// </summary>
        /// <returns></returns>
        public IObjectSet GetMobileContactList(LinkmanInfo cInfo)
        {
            try
            {
                IObjectSet allLinkman;
                // Descend takes the stored private field names of LinkmanInfo (m_MobilePhone,
                // m_Emails and so on), not its property names. Renaming those fields would stop
                // these constraints from reaching the intended data, and the compiler would not
                // report it.
                IQuery condition = FaqLocalDBHelper.Current.Query;

                // Both constraints are attached to the query as soon as they are created. Every
                // branch below therefore returns only contacts whose mobile phone is neither null
                // nor the empty string, including the case where no filter field is set.
                IConstraint constraint = condition.Descend("m_MobilePhone").Constrain(null).Not();
                IConstraint constraint_1 = condition.Descend("m_MobilePhone").Constrain("").Not();

                //邮件通信录查找时的过滤
                if (cInfo.Emails != null && cInfo.Emails.Count > 0)
                {
                    // Email mode takes priority over every other filter field. Only the first
                    // non-null, non-empty value found while enumerating the filter's Emails
                    // Hashtable is used as the search text. If every value is blank, the method
                    // returns null instead of a list.
                    string email = "";
                    foreach (System.Collections.DictionaryEntry ht_entry in cInfo.Emails)
                    {
                        if (ht_entry.Value != null && !ht_entry.Value.ToString().Equals(""))
                        {
                            email = ht_entry.Value.ToString();
                            break;
                        }
                    }
                    if (email.Equals(""))
                        return null;

                    // These email constraints join the mobile ones, so the database returns
                    // contacts that have both a mobile number and a non-empty email field. The
                    // address text is then tested in memory below.
                    IConstraint constraint_limitEmail = condition.Descend("m_Emails").Constrain(null).Not();
                    IConstraint constraint_limitEmail_1 = condition.Descend("m_Emails").Constrain("").Not();
                    constraint_limitEmail_1.And(constraint).And(constraint_1).And(constraint_limitEmail);

                    allLinkman = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                    for (int i = allLinkman.Count - 1; i >= 0; i--)
                    {
                        LinkmanInfo linkman = (LinkmanInfo)allLinkman[i];
                        bool ifContains = false;
                        foreach (System.Collections.DictionaryEntry ht_entry in linkman.Emails)
                        {
                            if (ht_entry.Value.ToString().Contains(email))
                            {
                                ifContains = true;
                                break;
                            }
                        }
                        if (!ifContains)
                        {
                            allLinkman.Remove(linkman);
                        }
                    }
                    return allLinkman;
                }

                //姓名查找
                if (cInfo.Name != null && !cInfo.Name.Equals(""))
                {
                    // Only the first non-empty field in the order Name, MobilePhone, City,
                    // Birthday, DepartMent becomes a Like() constraint. For example, a filter with
                    // Name "Li" and a City set searches by name alone and ignores the city. Note
                    // that the Name value is matched against the stored full-name field.
                    condition.Descend("m_FullName").Constrain(cInfo.Name).Like().And(constraint).And(constraint_1);
                }
                //手机号码查找
                else if (cInfo.MobilePhone != null && !cInfo.MobilePhone.Equals(""))
                {
                    condition.Descend("m_MobilePhone").Constrain(cInfo.MobilePhone).Like().And(constraint).And(constraint_1);
                }
                //地区查找
                else if (cInfo.City != null && !cInfo.City.Equals(""))
                {
                    condition.Descend("m_City").Constrain(cInfo.City).Like().And(constraint).And(constraint_1);
                }
                //生日查找
                else if (cInfo.Birthday != null && !cInfo.Birthday.Equals(""))
                {
                    condition.Descend("m_Birthday").Constrain(cInfo.Birthday).Like().And(constraint).And(constraint_1);
                }
                //部门查找
                else if (cInfo.DepartMent != null && !cInfo.DepartMent.Equals(""))
                {
                    condition.Descend("m_DepartMent").Constrain(cInfo.DepartMent).Like().And(constraint).And(constraint_1);
                }

                // Reached only when the email branch did not return. The query carries the mobile
                // constraints plus at most one Like() constraint from the chain above.
                allLinkman = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                return allLinkman;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "短信模块，取所有带移动电话并满足所提供的条件的联系人，直接返回列表，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 取所有组下所有联系人的信息（联系人组）
        /// </summary>
        /// <returns></returns>
        public IObjectSet GetLinkmanInfoList()
        {
            try
            {
                IObjectSet lkList;
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // Matches every contact whose stored id is not the empty string. The raw result
                // set is returned unchanged for callers that iterate LinkmanInfo objects
                // themselves.
                condition.Descend("m_id").Constrain("").Not();
                lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                return lkList;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "取所有组下所有联系人的信息，直接返回列表，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 取所有组下所有联系人的信息（控制面板）
        /// </summary>
        /// <returns></returns>
        public DataTable GetLinkmanData()
        {
            try
            {
                // The table gets the 21 control-panel columns before any query runs. With no
                // contacts the caller still receives an empty table with its columns, and null
                // comes back only when an exception reaches this catch.
                DataTable dtable = new DataTable();
                InitDataTable(ref dtable);
                IQuery condition = FaqLocalDBHelper.Current.Query;
                condition.Descend("m_id").Constrain("").Not();
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                if (lkList.Count > 0)
                {
                    // This overload catches its own errors, so a failure while filling rows leaves
                    // a partly filled table that is still returned here.
                    ListLinkman(lkList, ref dtable);
                }
                return dtable;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "取所有组下所有联系人的信息，返回数据集，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 根据情况取所属组下所有联系人的信息（搜索）
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="caption"></param>
        /// <param name="keystr"></param>
        /// <returns></returns>
        private DataSet BreakSearchType(string groupId, string caption, string keystr)
        {
            // An empty keystr takes the database-query path, driven by caption and groupId. Any
            // other keystr takes a delegate predicate over contacts, which ignores groupId and
            // caption. Both paths return null for zero matches, and otherwise the shared m_DataSet
            // filled by ListLinkman.
            IObjectSet lkList = null;
            try
            {
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // keystr must not be null: pass "" to mean no keyword. A null value throws here
                // and the catch turns it into a null result.
                if (keystr.Equals(""))
                {
                    // These four captions are the fixed virtual groups: all contacts, email book,
                    // IM book and phone book. Any other caption is treated as a real group and
                    // filtered by groupId.
                    switch (caption)
                    {
                        case "所有联系人":
                            condition.Descend("m_id").Constrain("").Not();
                            break;
                        case "邮件通讯录":
                            // The email book only requires the Emails field to be set; a contact
                            // whose table is present but empty still qualifies.
                            condition.Descend("m_Emails").Constrain(null).Not();
                            break;
                        case "IM通讯录":
                            // The IM book requires an IM account that is neither the empty string
                            // nor null; the two constraints are joined with And.
                            IConstraint constraint = condition.Descend("m_imaccount").Constrain("").Not();
                            condition.Descend("m_imaccount").Constrain(null).Not().And(constraint);
                            break;
                        case "电话通讯录":
                            // Each of the four phone fields gets a non-null and a non-empty
                            // constraint joined with And, and the four pairs are then chained with
                            // Or.
                            IConstraint Home_A = condition.Descend("m_HomePhone").Constrain(null).Not();
                            IConstraint Home_B = condition.Descend("m_HomePhone").Constrain("").Not().And(Home_A);
                            IConstraint Mobile_A = condition.Descend("m_MobilePhone").Constrain(null).Not();
                            IConstraint Mobile_B = condition.Descend("m_MobilePhone").Constrain("").Not().And(Mobile_A);
                            IConstraint Bu_A = condition.Descend("m_BusinessPhone").Constrain(null).Not();
                            IConstraint Bu_B = condition.Descend("m_BusinessPhone").Constrain("").Not().And(Bu_A);
                            IConstraint Fax_A = condition.Descend("m_Fax").Constrain(null).Not();
                            IConstraint Fax_B = condition.Descend("m_Fax").Constrain("").Not().And(Fax_A);
                            IConstraint Phone = Fax_B.Or(Home_B).Or(Mobile_B).Or(Bu_B);
                            break;
                        default:
                            // Ordinary groups match on exact equality of the stored group id with
                            // groupId.
                            condition.Descend("m_groupid").Constrain(groupId);
                            break;
                    }
                   
                    lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);

                    // Zero matches yields null, not an empty DataSet, so callers must check for
                    // null before binding the result.
                    if (lkList.Count > 0)
                        return ListLinkman(lkList);
                    else
                        return null;
                }
                else
                {
                    // The delegate decides each contact in memory, and groupId and caption play no
                    // part on this path.
                    List<LinkmanInfo> lkList_linshi = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(
                     delegate(LinkmanInfo info)
                     {
                        // A keyword containing "@" is treated as an address search and looks only
                        // at email values. Any other keyword is a substring search across 18 text
                        // fields. For example, "13" matches a contact whose mobile, business
                        // phone, birthday or memo contains "13". String.Contains is an ordinal,
                        // case-sensitive test.
                        if (keystr.Contains("@"))
                        {
                            if (info.Emails != null && info.Emails.Count > 0)
                            {
                                foreach (System.Collections.DictionaryEntry ht_entry in info.Emails)
                                {
                                    // Each value is converted with ToString. A null value inside a
                                    // contact's email table would throw, and the whole search
                                    // would end in the catch and return null.
                                    if (ht_entry.Value.ToString().Contains(keystr))
                                    {
                                        return true;
                                    }
                                }
                                return false;
                            }
                            return false;
                        }
                        else
                        {
                            if (info.Surname != null && info.Surname.Contains(keystr) ||
                                info.Name != null && info.Name.Contains(keystr) ||
                                info.FullName != null && info.FullName.Contains(keystr) ||
                                info.Birthday != null && info.Birthday.Contains(keystr) ||
                                  info.BusinessPhone != null && info.BusinessPhone.Contains(keystr) ||
                                  info.City != null && info.City.Contains(keystr) ||
                                  info.Country != null && info.Country.Contains(keystr) ||
                                  info.DepartMent != null && info.DepartMent.Contains(keystr) ||
                                  info.Duty != null && info.Duty.Contains(keystr) ||
                                  info.Fax != null && info.Fax.Contains(keystr) ||
                                  info.HomePhone != null && info.HomePhone.Contains(keystr) ||
                                  info.ImAccount != null && info.ImAccount.Contains(keystr) ||
                                  info.Memo != null && info.Memo.Contains(keystr) ||
                                  info.MobilePhone != null && info.MobilePhone.Contains(keystr) ||
                                  info.Post != null && info.Post.Contains(keystr) ||
                                  info.Site != null && info.Site.Contains(keystr) ||
                                  info.Street != null && info.Street.Contains(keystr) ||
                                  info.Unit != null && info.Unit.Contains(keystr)
                                  )
                                return true;
                            else
                                return false;
                        }
                     }
                 );
                    if (lkList_linshi.Count > 0)
                        return ListLinkman(lkList_linshi);
                    else
                        return null;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据组ID取所属组下所有联系人的信息，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 根据情况取所属组下所有联系人的信息（搜索，人员查询模式）
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="caption"></param>
        /// <param name="keystr"></param>
        /// <returns></returns>
        public DataSet BreakSearchContacts(string groupId, string caption, string keystr)
        {
            IObjectSet lkList = null;
            try
            {
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // Unlike BreakSearchType, this Emails-not-null constraint is attached before the
                // switch, so it applies to every caption. This variant therefore only returns
                // contacts that have an email field set.
                IConstraint Email = condition.Descend("m_Emails").Constrain(null).Not();
                if (keystr.Equals(""))
                {
                    switch (caption)
                    {
                        // "所有联系人" and "邮件通讯录" add nothing beyond the up-front email constraint, so
                        // both captions give the same result.
                        case "所有联系人":
                            break;
                        case "邮件通讯录":
                            break;
                        case "IM通讯录":
                            IConstraint constraint = condition.Descend("m_imaccount").Constrain("").Not();
                            // The IM book here needs an IM account (neither empty nor null) and
                            // also the email field, through the And with Email.
                            condition.Descend("m_imaccount").Constrain(null).Not().And(constraint).And(Email); ;
                            break;
                        case "电话通讯录":
                            IConstraint Home_A = condition.Descend("m_HomePhone").Constrain(null).Not();
                            IConstraint Home_B = condition.Descend("m_HomePhone").Constrain("").Not().And(Home_A);
                            IConstraint Mobile_A = condition.Descend("m_MobilePhone").Constrain(null).Not();
                            IConstraint Mobile_B = condition.Descend("m_MobilePhone").Constrain("").Not().And(Mobile_A);
                            IConstraint Bu_A = condition.Descend("m_BusinessPhone").Constrain(null).Not();
                            IConstraint Bu_B = condition.Descend("m_BusinessPhone").Constrain("").Not().And(Bu_A);
                            IConstraint Fax_A = condition.Descend("m_Fax").Constrain(null).Not();
                            IConstraint Fax_B = condition.Descend("m_Fax").Constrain("").Not().And(Fax_A);
                            IConstraint Phone = Fax_B.Or(Home_B).Or(Mobile_B).Or(Bu_B);
                            Email.And(Phone);
                            break;
                        default:
                            condition.Descend("m_groupid").Constrain(groupId).And(Email);
                            break;
                    }
           
                    lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);

                    if (lkList.Count > 0)
                        return ListLinkman(lkList);
                    else
                        return null;
                }
                else
                {
                    List<LinkmanInfo> lkList_linshi = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(
                     delegate(LinkmanInfo info)
                     {
                         // Same keyword split as BreakSearchType. The "@" branch already needs an
                         // address to match against.
                         if (keystr.Contains("@"))
                         {
                             if (info.Emails != null && info.Emails.Count > 0)
                             {
                                 foreach (System.Collections.DictionaryEntry ht_entry in info.Emails)
                                 {
                                     if (ht_entry.Value.ToString().Contains(keystr))
                                     {
                                         return true;
                                     }
                                 }
                                 return false;
                             }
                             return false;
                         }
                         else
                         {
                             //收件人搜索范围如下
                             if (info.Surname != null && info.Surname.Contains(keystr) ||
                                 info.Name != null && info.Name.Contains(keystr) ||
                                 info.FullName != null && info.FullName.Contains(keystr) ||
                                 info.Birthday != null && info.Birthday.Contains(keystr) ||
                                 info.BusinessPhone != null && info.BusinessPhone.Contains(keystr) ||
                                 info.City != null && info.City.Contains(keystr) ||
                                 info.Country != null && info.Country.Contains(keystr) ||
                                 info.DepartMent != null && info.DepartMent.Contains(keystr) ||
                                 info.Duty != null && info.Duty.Contains(keystr) ||
                                 info.Fax != null && info.Fax.Contains(keystr) ||
                                 info.HomePhone != null && info.HomePhone.Contains(keystr) ||
                                 info.ImAccount != null && info.ImAccount.Contains(keystr) ||
                                 info.Memo != null && info.Memo.Contains(keystr) ||
                                 info.MobilePhone != null && info.MobilePhone.Contains(keystr) ||
                                 info.Post != null && info.Post.Contains(keystr) ||
                                 info.Site != null && info.Site.Contains(keystr) ||
                                 info.Street != null && info.Street.Contains(keystr) ||
                                 info.Unit != null && info.Unit.Contains(keystr)
                                 )
                             {
                                 // On the general text branch, a contact that matches on any field
                                 // is still dropped unless it has at least one email entry. For
                                 // example, a phone-number match on a contact with no address is
                                 // excluded.
                                 if (info.Emails != null && info.Emails.Count > 0)
                                     return true;
                                 else
                                     return false;
                             }
                             else
                             {
                                 return false;
                             }

                         }
                     }
                 );
                    if (lkList_linshi.Count > 0)
                        return ListLinkman(lkList_linshi);
                    else
                        return null;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据组ID取所属组下所有联系人的信息，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 把查找到的联系人对象转成数据集
        /// </summary>
        /// <param name="lkList"></param>
        /// <returns></returns>
        public DataSet ListLinkman(IObjectSet lkList)
        {
            try
            {
                // Clearing first means results never pile up between searches. Rows are appended
                // in result order by SetDataSet. If an error happens midway, the partly filled
                // shared DataSet is returned rather than null. Under the parameterless
                // constructor, m_DataSet is null, so this throws and the method returns null.
                m_DataSet.Tables[0].Clear();
                foreach (LinkmanInfo info in lkList)
                {
                    SetDataSet(info);
                }
                return m_DataSet;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把查找到的联系人对象转成数据集，出错：　" + e.Message.ToString(), "userinfo.log");
                return m_DataSet;
            }
        }

        /// <summary>
        /// 把查找到的联系人对象转成数据集
        /// </summary>
        /// <param name="lkList"></param>
        /// <returns></returns>
        private DataSet ListLinkman(List<LinkmanInfo> lkList)
        {
            // Same flow as the public overload, used for the lists produced by the delegate
            // searches.
            try
            {
                m_DataSet.Tables[0].Clear();
                foreach (LinkmanInfo info in lkList)
                {
                    SetDataSet(info);
                }
                return m_DataSet;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把查找到的联系人对象转成数据集，出错：　" + e.Message.ToString(), "userinfo.log");
                return m_DataSet;
            }
        }

        /// <summary>
        /// 把联系人对象封装到记录集
        /// </summary>
        /// <param name="info"></param>
        private void SetDataSet(LinkmanInfo info)
        {
            // Builds one 12-value row whose indices match the column order from InitialDS. A null
            // source field leaves its slot null, so that cell gets no value.
            object[] cls_A = new object[12];
            if (info.Id != null)
            {
                cls_A[0] = info.Id;
            }
            if (info.FullName != null)
            {
                cls_A[1] = info.FullName;
            }
            // Sex is a bool, so every row shows either "男" (true, male) or "女" (false, female);
            // there is no unknown state.
            if (info.Sex)
            {
                cls_A[2] = "男";
            }
            else
            {
                cls_A[2] = "女";
            }
            if (info.Unit != null)
            {
                cls_A[3] = info.Unit;
            }
            if (info.DepartMent != null)
            {
                cls_A[4] = info.DepartMent;
            }
            if (info.Duty != null)
            {
                cls_A[5] = info.Duty;
            }
            // Only the first non-empty address, in Hashtable enumeration order, goes into the
            // Emails column. Values are converted with ToString without a null check.
            if (info.Emails != null)
            {
                foreach (System.Collections.DictionaryEntry ht_entry in info.Emails)
                {
                    if (!ht_entry.Value.ToString().Equals(""))
                    {
                        cls_A[6] = ht_entry.Value.ToString();
                        break;
                    }
                }
            }
            if (info.BusinessPhone != null)
            {
                cls_A[7] = info.BusinessPhone;
            }
            if (info.Fax != null)
            {
                cls_A[8] = info.Fax;
            }
            if (info.HomePhone != null)
            {
                cls_A[9] = info.HomePhone;
            }
            if (info.MobilePhone != null)
            {
                cls_A[10] = info.MobilePhone;
            }
            // The ChatNums column receives only the user part of the JID; for example, a JID
            // "abc@server" gives "abc".
            if (info.Jid != null)
            {
                cls_A[11] = info.Jid.User;
            }
            m_DataSet.Tables[0].Rows.Add(cls_A);
        }

        /// <summary>
        /// 把查找到的联系人对象转成数据集（联系人组）
        /// </summary>
        /// <param name="lkList"></param>
        private void ListLinkman(IObjectSet lkList, ref DataTable dTable)
        {
            try
            {
                //界面上显示的数据集合的初始化。
                dTable.Clear();
                foreach(LinkmanInfo info in lkList)
                {
                    // Each row has 21 values matching the column order from InitDataTable. Every
                    // cell holds a string, with null fields turned into "". Index 7 (province),
                    // index 20 (photo) and the email slots before filling are always "".
                    object[] objValue = new object[21];
                    objValue[0] = info.Surname == null ? "" : info.Surname;
                    objValue[1] = info.Name == null ? "" : info.Name;
                    objValue[2] = info.Unit == null ? "" : info.Unit;
                    objValue[3] = info.DepartMent == null ? "" : info.DepartMent;
                    objValue[4] = info.Duty == null ? "" : info.Duty;
                    objValue[5] = info.Street == null ? "" : info.Street;
                    objValue[6] = info.City == null ? "" : info.City;
                    objValue[7] = "";
                    objValue[8] = info.Post == null ? "" : info.Post;
                    objValue[9] = info.Country == null ? "" : info.Country;
                    objValue[10] = info.Fax == null ? "" : info.Fax;
                    objValue[11] = info.BusinessPhone == null ? "" : info.BusinessPhone;
                    objValue[12] = info.HomePhone == null ? "" : info.HomePhone;
                    objValue[13] = info.MobilePhone == null ? "" : info.MobilePhone;
                    objValue[14] = "";
                    objValue[15] = "";
                    objValue[16] = "";
                    // Non-empty addresses are packed into columns 14, 15 and 16 in enumeration
                    // order. A fourth or later address overwrites column 16, so addresses a, b, c,
                    // d end up as a, b, d.
                    if (info.Emails != null)
                    {
                        foreach (System.Collections.DictionaryEntry email in info.Emails)
                        {
                            if (email.Value != null && !email.Value.ToString().Equals(""))
                            {
                                if (objValue[14].ToString().Equals(""))
                                {
                                    objValue[14] = email.Value.ToString();
                                }
                                else if (objValue[15].ToString().Equals(""))
                                {
                                    objValue[15] = email.Value.ToString();
                                }
                                else
                                {
                                    objValue[16] = email.Value.ToString();
                                }
                            }
                        }
                    }
                    objValue[17] = info.Memo == null ? "" : info.Memo;
                    objValue[18] = info.Birthday == null ? "" : info.Birthday;
                    objValue[19] = info.Site == null ? "" : info.Site;
                    objValue[20] = "";
                    dTable.Rows.Add(objValue);
                }
            }
            catch (Exception e)
            {
                // On failure the table keeps the rows added so far. Because the error is not
                // rethrown, GetLinkmanData returns that partial table.
                Util.WriterLog(DateTime.Now.ToString() + "把查找到的联系人对象封装到数据表，出错：　" + e.Message.ToString(), "userinfo.log");
            }

        }

        /// <summary>
        /// 根据ID删除一个联系人的信息（联系人组）
        /// </summary>
        /// <param name="lkid"></param>
        /// <returns></returns>
        public bool DeleteLinkman(string lkid)
        {
            try
            {
                // Deletes every stored contact whose Id equals lkid, so duplicates are removed
                // together. The result is true even when nothing matched; false means an exception
                // was raised.
                FaqLocalDBHelper.Current.DeleteObjects<LinkmanInfo>(
                     delegate(LinkmanInfo info)
                     {
                         return info.Id == lkid;
                     }
                 );
                return true;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID删除一个联系人的信息，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 根据姓名删除一个联系人的信息
        /// </summary>
        /// <param name="surName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool DeleteLinkman(string surName,string name)
        {
            try
            {
                FaqLocalDBHelper.Current.DeleteObjects<LinkmanInfo>(
                     delegate(LinkmanInfo info)
                     {
                         // Both names must match exactly. If a stored contact has a null Surname
                         // or Name, Equals on it throws, the catch runs, and the method returns
                         // false.
                         return info.Surname.Equals(surName) && info.Name.Equals(name);
                     }
                 );
                return true;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据姓名删除一个联系人的信息，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 保存同事或好友到联系人组（对接）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="stype"></param>
        /// <returns></returns>
        public bool AddLinkman<T>(T stype)
        {
            // Dispatch uses the simple name of the type argument T, not the runtime type of the
            // object. AddLinkman<Agent>(a) reaches the agent branch, while AddLinkman<object>(a)
            // falls to default and returns false. The result is true only when the object is
            // non-null, its JID user is not already stored, and the save succeeds.
            Type type = typeof(T);
            switch (type.Name)
            {
                case "Agent":
                    Agent ag = stype as Agent;
                    if (ag != null)
                    {
                        // IsExisting returns false when its own query fails, so a failed duplicate
                        // check lets the save go ahead.
                        if (!IsExisting(ag.Jid))
                        {
                            if (SavelinkmanAsAgent(ag))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                case "RegisterAccount":
                    RegisterAccount ra = stype as RegisterAccount;
                    if (ra != null)
                    {
                        if (!IsExisting(ra.Jid))
                        {
                            if (SavelinkmanAsAccount(ra))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// 保存到联系人组   
        /// </summary>
        /// <param name="ag"></param>
        /// <returns></returns>
        private bool SavelinkmanAsAgent(Agent ag)
        {
            try
            {
                //把一个座席成员保存到联系人组
                LinkmanInfo info = new LinkmanInfo();
                // Every saved contact gets a fresh GUID string as its Id, which the id-based
                // lookups, moves and deletes rely on.
                info.Id = Guid.NewGuid().ToString();
                // Takes the first group whose caption is "我的同事" (colleagues). If no such group
                // exists, Groupid keeps whatever LinkmanInfo starts with.
                foreach (string id in Linkmen.Groups.Keys)
                {
                    string str = Linkmen.Groups[id].ToString();
                    if (str.Equals("我的同事"))
                    {
                        info.Groupid = id;
                        break;
                    }
                }

                info.Jid = ag.Jid;
                // The IM account is the JID user up to the first underscore; for example, "abc_12"
                // gives "abc". A user without an underscore is kept whole.
                if (ag.Jid.User.Contains("_"))
                {
                    info.ImAccount = ag.Jid.User.Substring(0, ag.Jid.User.IndexOf('_'));
                }
                else
                {
                    info.ImAccount = ag.Jid.User;
                }

                // Missing phone values become "", so the four phone fields of a saved agent are
                // never null.
                info.HomePhone = ag.PrivateTel != null ? ag.PrivateTel : "";

                info.MobilePhone = ag.Mobile != null ? ag.Mobile : "";

                info.Fax = ag.Fax != null ? ag.Fax : "";

                info.BusinessPhone = ag.BusinessTel != null ? ag.BusinessTel : "";

                if (ag.Birthday != null)
                {
                    //座席对象里的生日定义为了DateTime类型
                    info.Birthday = ag.Birthday.ToString();
                }
                //国家
                if (ag.Country != null && ag.Country != null)
                {
                    info.Country = ag.Country;
                }
                //城市
                if (ag.Region != null && ag.Region != null)
                {
                    info.City = ag.Region;
                }
                //街道
                if (ag.Address != null && ag.Address != null)
                {
                    info.Street = ag.Address;
                }
                //邮编
                if (ag.PostCode != null && ag.PostCode != null)
                {
                    info.Post = ag.PostCode;
                }
                //备注
                if (ag.Comment != null && ag.Comment != null)
                {
                    info.Memo = ag.Comment;
                }

                //部门
                if (ag.Department != null)
                {
                    info.DepartMent = ag.Department.DeptName;
                }

                //职务
                if (ag.Duty != null)
                {
                    info.Duty = ag.Duty.DutyName;
                }

                //邮箱
                if (ag.Email != null && !ag.Email.Equals(""))
                {
                    // The single address goes under the first key of m_EmailKey, the same key
                    // PacketContact gives an edited contact's first address.
                    System.Collections.Hashtable ht = new System.Collections.Hashtable();
                    ht.Add("电子邮件...", ag.Email);
                    info.Emails = ht;
                }

                //昵称
                if (ag.NickName != null)
                {
                    // The nickname fills Surname, Name and FullName, so the contact can be found
                    // by name even without a real name. Commas are removed from FullName, as
                    // PacketContact also does.
                    info.Surname = ag.NickName;
                    info.Name = ag.NickName;
                    info.FullName = ag.NickName.Replace(",", "");
                }

                // A non-empty real name replaces only FullName; Surname and Name keep the
                // nickname.
                if (ag.RealName != null && !ag.RealName.Equals(""))
                {
                    info.FullName = ag.RealName.Replace(",", "");
                }

                //性别
                info.Sex = ag.Sex;

                if (ag.AgentPhoto != null)
                {
                    info.Photo = ag.AgentPhoto;
                }

                //保存本条记录
                FaqLocalDBHelper.Current.StoreObject<LinkmanInfo>(info);

                return true;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存同事联系人，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }


        /// <summary>
        /// Same shape as the agent save, but targets the first group captioned "我的好友" (friends) and
        /// copies no address, birthday, department or duty fields. Only JID, IM account, email,
        /// names, sex and photo come from the account, with all four phones set to "".
        /// </summary>
        private bool SavelinkmanAsAccount(RegisterAccount ra)
        {
            try
            {
                //把一个注册用户保存到联系人组
                LinkmanInfo info = new LinkmanInfo();
                info.Id = Guid.NewGuid().ToString();
                foreach (string id in Linkmen.Groups.Keys)
                {
                    string str = Linkmen.Groups[id].ToString();
                    if (str.Equals("我的好友"))
                    {
                        info.Groupid = id;
                        break;
                    }
                }

                info.Jid = ra.Jid;
                if (ra.Jid.User.Contains("_"))
                {
                    info.ImAccount = ra.Jid.User.Substring(0, ra.Jid.User.IndexOf('_'));
                }
                else
                {
                    info.ImAccount = ra.Jid.User;
                }

                //这里放电话的意思不是很大，主要为了使用户在以下页面找到登记过的联系人信息。
                info.HomePhone = "";

                info.MobilePhone = "";

                info.Fax = "";

                info.BusinessPhone = "";

                if (ra.Email != null && !ra.Email.Equals(""))
                {
                    System.Collections.Hashtable ht = new System.Collections.Hashtable();
                    ht.Add("电子邮件...", ra.Email);
                    info.Emails = ht;
                }

                //昵称
                if (ra.NickName != null)
                {
                    info.Surname = ra.NickName;
                    info.Name = ra.NickName;
                    info.FullName = ra.NickName.Replace(",", "");
                }

                if (ra.RealName != null && !ra.RealName.Equals(""))
                {
                    info.FullName = ra.RealName.Replace(",", "");
                }

                //性别
                info.Sex = ra.Sex;

                if (ra.UserPhoto != null)
                {
                    info.Photo = ra.UserPhoto;
                }
                //保存本条记录
                FaqLocalDBHelper.Current.StoreObject<LinkmanInfo>(info);

                return true;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存好友联系人，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 根据JID查找联系人是否存在
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        private bool IsExisting(Jid jid)
        {
            try
            {
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // Loads every contact that has a JID and compares only the user part. Two JIDs
                // with the same user on different servers therefore count as the same contact. Any
                // exception, such as a null jid argument met during the comparison, ends in a
                // false result.
                condition.Descend("m_jid").Constrain(null).Not(); ;
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                if (lkList.Count > 0)
                {
                    for (int i = 0; i < lkList.Count; i++)
                    {
                        LinkmanInfo ln = (LinkmanInfo)lkList[i];
                        if (ln != null)
                        {
                            if (ln.Jid != null)
                            {
                                if (ln.Jid.User == jid.User)
                                    return true;
                            }
                        }
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据JID查找联系人是否存在，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 根据ID取联系人JID
        /// </summary>
        /// <param name="lkid"></param>
        /// <returns></returns>
        public Jid GetJid(string lkid)
        {
            try
            {
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // The contact must also have a stored JID, so a contact saved without one gives
                // null, just as a missing id does.
                IConstraint constraint = condition.Descend("m_jid").Constrain(null).Not();
                // The m_id field is constrained by the lkid string, and the first match is
                // returned. No match gives null.
                condition.Descend("m_id").Constrain(lkid).And(constraint);
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                if (lkList.Count > 0)
                {
                    LinkmanInfo info = (LinkmanInfo)lkList[0];
                    if (info != null)
                    { 
                        return info.Jid;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID取联系人JID，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }


        /// <summary>
        /// 根据ID取联系人emails
        /// </summary>
        /// <param name="lkid"></param>
        /// <returns></returns>
        public System.Collections.Hashtable GetEmails(string lkid)
        {
            try
            {
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // The non-null and equality constraints on m_id together pick the contact by id.
                // The first result's Emails is returned, and that may itself be null.
                IConstraint constraint = condition.Descend("m_id").Constrain(null).Not();
                condition.Descend("m_id").Constrain(lkid).And(constraint);
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                if (lkList.Count > 0)
                {
                    LinkmanInfo info = (LinkmanInfo)lkList[0];
                    if (info != null)
                    {
                        return info.Emails;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID取联系人emails，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }


        /// <summary>
        /// 根据ID取联系人手机号码
        /// </summary>
        /// <param name="lkid"></param>
        /// <returns></returns>
        public string GetMobilePhone(string lkid)
        {
            try
            {
                // Not found and error both give "". A found contact returns its stored
                // MobilePhone, which can be null, so callers should test for both.
                IQuery condition = FaqLocalDBHelper.Current.Query;
                IConstraint constraint = condition.Descend("m_id").Constrain(null).Not();
                condition.Descend("m_id").Constrain(lkid).And(constraint);
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                if (lkList.Count > 0)
                {
                    LinkmanInfo info = (LinkmanInfo)lkList[0];
                    if (info != null)
                    {
                        // The value is returned without trimming or other normalisation.
                        return info.MobilePhone;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID取联系人手机号码，出错：　" + e.Message.ToString(), "userinfo.log");
                return "";
            }
        }

        /// <summary>
        /// 根据ID取联系人其他电话号码
        /// </summary>
        /// <param name="lkid"></param>
        /// <returns></returns>
        public List<string> GetOtherPhone(string lkid)
        {
            try
            {
                List<LinkmanInfo> lkList = new List<LinkmanInfo>();
                // Matches contacts by exact Id. Business phone, fax and home phone are collected
                // in that order, skipping null or empty values; the mobile number is left to
                // GetMobilePhone.
                lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(
                  delegate(LinkmanInfo info) { return info.Id != null && info.Id == lkid; }
              );
                // No contact with this id gives null. A contact with none of the three numbers
                // gives an empty list.
                if (lkList.Count > 0)
                {
                    List<string> lk = new List<string>();
                    for (int i = 0; i < lkList.Count; i++)
                    {
                        LinkmanInfo info = lkList[0];
                        if (info != null)
                        {
                            if (info.BusinessPhone != null && !info.BusinessPhone.Equals(""))
                            {
                                lk.Add(info.BusinessPhone);
                            }
                            if (info.Fax != null && !info.Fax.Equals(""))
                            {
                                lk.Add(info.Fax);
                            }
                            if (info.HomePhone != null && !info.HomePhone.Equals(""))
                            {
                                lk.Add(info.HomePhone);
                            }
                        }
                    }
                    return lk;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID取联系人手机号码，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        public Hashtable GetLinkmanCountById()
        {
            try
            {
                Hashtable ht = new Hashtable(); ;
                IQuery condition = FaqLocalDBHelper.Current.Query;
                condition.Descend("m_id").Constrain("").Not();
                // One query loads all contacts with a non-empty id. Each group's count is then
                // worked out in memory from that group's caption, using the same caption names as
                // BreakSearchType. The result maps group id to count. For example, a contact with
                // only a mobile number adds one to the all-contacts count, one to the phone-book
                // count and one to its own group.
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                foreach (System.Collections.DictionaryEntry group in Linkmen.Groups)
                {
                    string caption = group.Value.ToString();
                    string str_id = group.Key.ToString();
                    int num = 0;
                    switch (caption)
                    {
                        case "所有联系人":
                            num = lkList.Count;
                            break;
                        // The email book counts contacts whose email table holds at least one
                        // entry.
                        case "邮件通讯录":
                            foreach (LinkmanInfo info in lkList)
                            {
                                if (info.Emails != null && info.Emails.Count > 0)
                                    num++;
                            }
                            break;
                        case "IM通讯录":
                            foreach (LinkmanInfo info in lkList)
                            {
                                if (info.ImAccount != null && !info.ImAccount.Equals(""))
                                    num++;
                            }
                            break;
                        case "电话通讯录":
                            foreach (LinkmanInfo info in lkList)
                            {
                                if (info.BusinessPhone != null && info.BusinessPhone != "" ||
                                    info.Fax != null && info.Fax != "" ||
                                     info.HomePhone != null && info.HomePhone != "" ||
                                     info.MobilePhone != null && info.MobilePhone != "")
                                {
                                    num++;
                                }
                            }
                            break;
                        // Ordinary groups count contacts whose Groupid equals the group's key.
                        default:
                            foreach (LinkmanInfo info in lkList)
                            {
                                if (info.Groupid != null && info.Groupid.Equals(str_id))
                                {
                                    num++;
                                }
                            }
                            break;
                    }
                    // Keys come from enumerating the group dictionary, so each group id appears
                    // once and Add never meets a duplicate.
                    ht.Add(str_id, num);
                }
                return ht;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "取所有组的联系人个数，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 根据ID查找联系人
        /// </summary>
        /// <param name="lkid"></param>
        /// <returns></returns>
        public bool IIFExistLinkman(string lkid)
        {
            try
            {
                List<LinkmanInfo> lkList = new List<LinkmanInfo>();
                // True when at least one contact has exactly this Id; any error reads as false.
                lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(
                  delegate(LinkmanInfo info) { return info.Id != null && info.Id == lkid; }
              );
                if (lkList.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID查找联系人，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 根据姓名查找联系人
        /// </summary>
        /// <param name="surName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IIFExistLinkman(string surName, string name)
        {
            try
            {
                List<LinkmanInfo> lkList = new List<LinkmanInfo>();
                // Both name parts must be non-null and equal under String.Equals, which is
                // case-sensitive. Null checks come first, so contacts without names are skipped
                // rather than causing an exception.
                lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(
                  delegate(LinkmanInfo info) { return info.Surname != null && info.Surname.Equals(surName) && info.Name!=null && info.Name.Equals(name); }
              );
                if (lkList.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据姓名查找联系人，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        #region  外部调用

        /// <summary>
        /// Leaves m_DataSet null. Instances built this way are fit for the single-record, save,
        /// move and count methods, but not for the searches that return a DataSet.
        /// </summary>
        public DealLinkman()
        {
        }

        /// <summary>
        /// 根据ID取联系人信息（编辑联系人专用）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public LinkmanInfo GetLinkmanInfo(string id)
        {
            try
            {
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // Exact match on the stored id field. If several contacts share the id, the first
                // result is returned.
                condition.Descend("m_id").Constrain(id);
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                if (lkList.Count > 0)
                {
                    return lkList[0] as LinkmanInfo;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID取联系人信息，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }
        
        /// <summary>
        /// 保存联系人（如果isNew参数是true,新增一个联系人,如果是false,更新联系人信息.）
        /// </summary>
        /// <param name="lkInfo">要保存的联系人对象</param>
        /// <param name="isNew">联系人是否是新加的。保存失败时，写日志。</param>
        /// <returns></returns>
        public bool SaveLinkman(LinkmanInfo lkInfo, bool isNew)
        {
            try
            {
                // The flag alone chooses between storing a new object and a depth update of an
                // existing one. True only means no exception was raised, not that a record was
                // found or changed.
                if (isNew)
                {
                    FaqLocalDBHelper.Current.StoreObject<LinkmanInfo>(lkInfo);
                }
                else
                {
                    FaqLocalDBHelper.Current.DepthUpdateObjects<LinkmanInfo>(lkInfo);
                }
                return true;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存联系人信息，出错：　" + e.Message.ToString(), "userinfo.log");
                return false;
            }
        }

        /// <summary>
        /// 把联系人从一个组移到另一个组
        /// </summary>
        /// <param name="linkmanID"></param>
        /// <param name="groupID"></param>
        public void ChangeLinkmanGroup(string linkmanID, string groupID)
        {
            try
            {
                IQuery condition = FaqLocalDBHelper.Current.Query;
                // Only the first contact with this id is moved. No match does nothing, and the
                // caller cannot tell, because the method returns void and errors are only logged.
                condition.Descend("m_id").Constrain(linkmanID);
                IObjectSet lkList = FaqLocalDBHelper.Current.RetrieveObject<LinkmanInfo>(condition);
                if (lkList.Count > 0)
                {
                    LinkmanInfo info = (LinkmanInfo)lkList[0];
                    info.Groupid = groupID;
                    FaqLocalDBHelper.Current.DepthUpdateObjects<LinkmanInfo>(info);
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把联系人从一个组移到另一个组，出错：　" + e.Message.ToString(), "userinfo.log");
            }
        }


        /// <summary>
        /// 组装联系人信息（新增或编辑）
        /// </summary>
        public LinkmanInfo PacketContact(string id, string surName, string name,
                                                bool gender, string birthay, string photoPath,
                                                string unit, string departMent, string duty, string fullName,
                                                string site, string businessPhone, string homePhone, string fax,
                                                string mobilePhone, string post, string city, string street,
                                                string country, string memo, string[] emails, string im)
        {
            try
            {
                // Builds an unsaved LinkmanInfo from form values; the caller passes it to
                // SaveLinkman afterwards. A null id returns null immediately. A null photoPath,
                // emails or fullName throws later and also yields null through the catch, so pass
                // "" and an empty array instead.
                if (id == null)
                    return null;

                LinkmanInfo info = new LinkmanInfo();

                //id
                info.Id = id;

                //姓氏
                info.Surname = surName;

                //名字
                info.Name = name;

                //所属组的id
                if (m_FriendGroupID.Equals(""))
                {
                    // Every packed contact is placed in the friends group. The lookup runs only
                    // while the cache is still "", and the id stays "" if no such group exists.
                    initializeFriendGroupID();
                }
                info.Groupid = m_FriendGroupID;

                //性别
                info.Sex = gender;

                //生日
                info.Birthday = birthay;

                //头像信息
                if (!photoPath.Equals("") && File.Exists(photoPath))
                {
                    // The whole photo file is read into Photo. Any failure here is logged, and the
                    // contact is still built, without a photo.
                    try
                    {
                        // 创建文件流

                        FileStream fStream = new FileStream(photoPath, FileMode.Open);

                        // 创建文件流信息，用于得到文件流的长度

                        FileInfo fInfo = new FileInfo(photoPath);

                        // 根据文件流的长度创建字符串数组

                        byte[] pArray = new byte[fInfo.Length];

                        // 把文件流写入数组

                        fStream.Read(pArray, 0, (int)fInfo.Length);

                        // 把数组赋值给联系人信息类的照片属性

                        info.Photo = pArray;

                        // 关闭文件流

                        fStream.Close();
                        fStream.Dispose();

                    }
                    catch (Exception e)
                    {
                        Util.WriterLog(DateTime.Now.ToString() + "从文件里取联系人的图像，出错：　" + e.Message.ToString(), "userinfo.log");
                    }
                }
                if (info.Emails == null)
                    info.Emails = new Hashtable();
                //邮件地址
                int j = 0;
                // Non-empty addresses go onto consecutive keys, and blanks are skipped. For
                // example, {"", "a@x", null, "b@y"} stores "a@x" under "电子邮件..." and "b@y" under
                // "电子邮件2...". A sixth non-empty address would index past the five keys, and the
                // method would return null through the catch.
                foreach (string email in emails)
                {
                    if (email != null && !email.Equals(""))
                    {
                        info.Emails.Add(m_EmailKey[j], email);
                        j++;
                    }
                }
                //单位
                info.Unit = unit;

                //部门
                info.DepartMent = departMent;

                //职务
                info.Duty = duty;

                //全名
                info.FullName = fullName.Replace(",", "");

                //网页地址
                info.Site = site;

                //商务电话
                info.BusinessPhone = businessPhone;

                //住宅电话
                info.HomePhone = homePhone;

                //商务传真
                info.Fax = fax;

                //移动电话
                info.MobilePhone = mobilePhone;

                //邮编
                info.Post = post;

                //市县
                info.City = city;

                //街道
                info.Street = street;

                //国家（地区）
                info.Country = country;

                //备注
                info.Memo = memo;

                //IM账号
                info.ImAccount = im;

                return info;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把联系人信息组装，出错：　" + e.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 取联系人好友组ID
        /// </summary>
        /// <returns></returns>
        private void initializeFriendGroupID()
        {
            try
            {
                if (Linkmen.Groups.Count > 0)
                {
                    string caption;
                    // Scans every group without stopping, so if several groups have the caption
                    // "我的好友", the last one enumerated is cached.
                    foreach (string id in Linkmen.Groups.Keys)
                    {
                        caption = Linkmen.Groups[id].ToString();
                        if (caption.Equals("我的好友"))
                        {
                            m_FriendGroupID = id;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "取联系人好友组ID，出错：　" + e.Message.ToString(), "userinfo.log");
            }

        }

        /// <summary>
        /// 初始化数据表，封装联系人信息到数据表
        /// </summary>
        private void InitDataTable(ref DataTable data)
        {
            // Adds 21 string columns whose order is the index contract for the ref overload of
            // ListLinkman. The order is surname, name, unit, department, duty, street, city,
            // province, postcode, country, business fax, business phone, home phone, mobile, three
            // email columns, description, birthday, web address and photo. The header text is the
            // Chinese caption shown to the user.
            data.BeginInit();

            this.AddColumn(data, "姓氏", typeof(string));
            this.AddColumn(data, "名字", typeof(string));
            this.AddColumn(data, "单位", typeof(string));
            this.AddColumn(data, "部门", typeof(string));
            this.AddColumn(data, "职务", typeof(string));
            this.AddColumn(data, "街道", typeof(string));
            this.AddColumn(data, "市县", typeof(string));
            this.AddColumn(data, "省", typeof(string));
            this.AddColumn(data, "邮政编码", typeof(string));
            this.AddColumn(data, "国家", typeof(string));
            this.AddColumn(data, "商务传真", typeof(string));
            this.AddColumn(data, "商务电话", typeof(string));
            this.AddColumn(data, "住宅电话", typeof(string));
            this.AddColumn(data, "移动电话", typeof(string));
            this.AddColumn(data, "电子邮件1", typeof(string));
            this.AddColumn(data, "电子邮件2", typeof(string));
            this.AddColumn(data, "电子邮件3", typeof(string));
            this.AddColumn(data, "描述", typeof(string));
            this.AddColumn(data, "生日", typeof(string));
            this.AddColumn(data, "网页地址", typeof(string));
            this.AddColumn(data, "照片", typeof(string));

            data.EndInit();
        }

        /// <summary>
        /// Every column added through this overload is writable, since it passes false for
        /// read-only.
        /// </summary>
        private void AddColumn(DataTable data, string name, Type type)
        {
            this.AddColumn(data, name, type, false);
        }

        private void AddColumn(DataTable data, string name, Type type, bool ro)
        {
            // Name and caption are the same text, so a grid shows the column name as its header.
            DataColumn column = new DataColumn(name, type);
            column.Caption = name;
            column.ReadOnly = ro;
            data.Columns.Add(column);
        }
        #endregion
    }
}
