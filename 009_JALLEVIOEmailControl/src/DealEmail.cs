/*
 * Stores, finds and changes mail accounts, messages, attachments and archive records in db4o
 * object stores, and turns query results into DataTables for display. Accounts and messages go
 * through FaqLocalDBHelper.Email using SODA queries or predicates. Attachment lists go into the
 * separate FaqLocalDBHelper.EmDbManager store, keyed by mail id. The shared table in m_DataSet is
 * cleared and refilled on each message search, and m_DataTable on each account listing, so a table
 * returned earlier changes when the next search runs. Public methods catch their own exceptions,
 * write a timestamped line to userinfo.log, and return null, false or the partly filled table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Db4objects.Db4o;
using Db4objects.Db4o.Query;

using Model;
using IxdaVia;
using OpenPOP.MIMEParser;

namespace JALLEVIO.EmailControl
{
    /// <summary>
    /// Each method reads or writes the stores directly. The only per-instance state is the two
    /// display tables, whose column layouts are built once in the constructor.
    /// </summary>
    public class DealEmail
    {
        /// <summary>
        /// Holds a single table, Tables[0], whose 15 columns must stay in the same order as the
        /// 15-slot row arrays that ListEmail fills.
        /// </summary>
        DataSet m_DataSet;
        /// <summary>
        /// Account display table with five columns, filled positionally by
        /// ListEmailAccount(IObjectSet).
        /// </summary>
        DataTable m_DataTable;

        /// <summary>
        /// Builds both display schemas. If building them fails, the error is only logged and the
        /// instance is still created, so a later search may then fail inside its own try block.
        /// </summary>
        public DealEmail()
        {
            try
            {
                m_DataSet = new DataSet();
                m_DataTable = new DataTable();
                // Both fields must already exist here, because InitialDS adds its table to
                // m_DataSet and InitialDatatable adds columns to m_DataTable.
                InitialDS();
                InitialDatatable();
            }
            catch (Exception e)
            {
                // Logs the exception message with the current time instead of rethrowing it.
                Util.WriterLog(DateTime.Now.ToString() + "初始化邮件处理类，出错："
                   + e.Message.ToString(), "userinfo.log");
            }//end try

        }//end method DealEmail

      
        //初始化邮件显示数据集
        private void InitialDS()
        {
            // Columns are added in a fixed order, because ListEmail adds rows as object arrays
            // where index 0 maps to "id", index 1 to "Read", and so on up to index 14, "TimeOut".
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "id";
            dt.Columns.Add(dc);

            DataColumn dc1 = new DataColumn();
            dc1.ColumnName = "Read";
            // Read and HasAttachment are typed Int32 so that the 0 and 1 values set in ListEmail
            // stay integers. Columns given no DataType default to string.
            dc1.DataType = System.Type.GetType("System.Int32");
            dt.Columns.Add(dc1);

            DataColumn dc2 = new DataColumn();
            dc2.ColumnName = "HasAttachment";
            dc2.DataType = System.Type.GetType("System.Int32");
            dt.Columns.Add(dc2);

            DataColumn dc3 = new DataColumn();
            dc3.ColumnName = "Subject";
            dt.Columns.Add(dc3);

            DataColumn dc4 = new DataColumn();
            dc4.ColumnName = "FromName";
            dt.Columns.Add(dc4);

            DataColumn dc5 = new DataColumn();
            dc5.ColumnName = "Received";
            dt.Columns.Add(dc5);

            DataColumn dc6 = new DataColumn();
            dc6.ColumnName = "EmailSize";
            dt.Columns.Add(dc6);

            DataColumn dc7 = new DataColumn();
            dc7.ColumnName = "EmailAccount";
            // Typed as Object so the EmailAccount instance itself can be stored in the row rather
            // than a string form of it.
            dc7.DataType = System.Type.GetType("System.Object");
            dt.Columns.Add(dc7);

            DataColumn dc8 = new DataColumn();
            dc8.ColumnName = "From";
            dt.Columns.Add(dc8);

            DataColumn dc9 = new DataColumn();
            // Position 9, the DoAgent column, is the slot that ListEmail fills with the message's
            // MailTo value.
            dc9.ColumnName = "DoAgent";
            dt.Columns.Add(dc9);

            DataColumn dc10 = new DataColumn();
            dc10.ColumnName = "EmailType";
            // EmailType is also an Object column, so the value placed at index 10 keeps its own
            // type.
            dc10.DataType = System.Type.GetType("System.Object");
            dt.Columns.Add(dc10);


            DataColumn dc11 = new DataColumn();
            dc11.ColumnName = "EmailNote";
            dt.Columns.Add(dc11);

            DataColumn dc12 = new DataColumn();
            dc12.ColumnName = "ExpireTime";
            dt.Columns.Add(dc12);

            DataColumn dc13 = new DataColumn();
            dc13.ColumnName = "Contents";
            dt.Columns.Add(dc13);

            DataColumn dc14 = new DataColumn();
            dc14.ColumnName = "TimeOut";
            dt.Columns.Add(dc14);

            // This becomes Tables[0], the table that ListEmail clears and refills.
            m_DataSet.Tables.Add(dt);

        }//end method InitialDS

        //初始化邮件账号显示用数据集
        private void InitialDatatable()
        {
            // Five columns in order id, UserName, UserEmail, AccountType and Absolute, matching
            // the five-slot arrays built in ListEmailAccount(IObjectSet).
            DataColumn dc = new DataColumn();
            dc.ColumnName = "id";
            m_DataTable.Columns.Add(dc);

            DataColumn dc1 = new DataColumn();
            dc1.ColumnName = "UserName";
            m_DataTable.Columns.Add(dc1);

            DataColumn dc2 = new DataColumn();
            dc2.ColumnName = "UserEmail";
            m_DataTable.Columns.Add(dc2);

            DataColumn dc3 = new DataColumn();
            dc3.ColumnName = "AccountType";
            m_DataTable.Columns.Add(dc3);

            DataColumn dc4 = new DataColumn();
            // Absolute receives "1" for the active account and "0" for the others.
            dc4.ColumnName = "Absolute";
            m_DataTable.Columns.Add(dc4);

        }//end method InitialDatatable

        //取邮件帐户
        public EmailAccount GetEmailAccount()
        {
            try
            {
                // Returns the first stored EmailAccount whose _isActive field is true, or null
                // when none is active or the query throws.
                IQuery query = FaqLocalDBHelper.Email.Query;
                // Descend names the stored private field, so renaming _isActive in EmailAccount
                // would silently make this query match nothing.
                query.Descend("_isActive").Constrain(true);
                IObjectSet eAccSet = FaqLocalDBHelper.Email.RetrieveObject<EmailAccount>(query);
                if (eAccSet.Count > 0)
                {
                    // If more than one account were marked active, only the first one in the
                    // result set is returned.
                    return eAccSet[0] as EmailAccount;
                }
                else
                {
                    return null;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "读取邮件账号 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
                return null;
            }//end try
        }//end method GetEmailAccount

        /// <summary>
        /// 根据id取邮件帐户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EmailAccount GetEmailAccount(string id)
        {
            try
            {
                //条件：id=id
                IQuery query = FaqLocalDBHelper.Email.Query;
                // Constrain without Contains or Like is an equality match, so only an account
                // whose _emailId equals id is found. This differs from the substring matching used
                // for mail ids further down.
                query.Descend("_emailId").Constrain(id);
                IObjectSet eAccSet = FaqLocalDBHelper.Email.RetrieveObject<EmailAccount>(query);

                if (eAccSet.Count > 0)
                {
                    return eAccSet[0] as EmailAccount;
                }
                else
                {
                    return null;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "读取邮件账号 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
                return null;
            }//end try

        }//end method GetEmailAccount

        /// <summary>
        /// 查找账号列表
        /// </summary>
        /// <returns></returns>
        public List<EmailAccount> GetEmailAccountList()
        {
            try
            {
                List<EmailAccount> eAccList = new List<EmailAccount>();
                IQuery query = FaqLocalDBHelper.Email.Query;
                // Keeps every account whose id is not the empty string, which covers all accounts
                // saved through SaveEmailAccount, since they always receive a GUID.
                query.Descend("_emailId").Constrain("").Not();
                IObjectSet eAccObjectList = FaqLocalDBHelper.Email.RetrieveObject<EmailAccount>(query);
                foreach (EmailAccount eAcc in eAccObjectList)
                {
                    eAccList.Add(eAcc);
                }
                // An empty list comes back when no accounts exist. Null is returned only when an
                // exception was logged.
                return eAccList;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "读取邮件账号 ，返回一个泛型列表，出错：　" +
                    e.Message.ToString(), "userinfo.log");
                return null;
            }
        }//end method GetEmailAccountList


        public DataTable ListEmailAccount()
        {
            try
            {
                IQuery query = FaqLocalDBHelper.Email.Query;
                query.Descend("_emailId").Constrain("").Not();
                IObjectSet eAccSet = FaqLocalDBHelper.Email.RetrieveObject<EmailAccount>(query);
                // Returns null, not an empty table, when no accounts exist, so callers must check
                // for null before binding.
                if (eAccSet.Count > 0)
                {
                    IObjectSet eAccSet1 = eAccSet;
                    // Fills and returns the shared m_DataTable, not a new table.
                    return ListEmailAccount(eAccSet1);
                }
                else
                {
                    return null;
                }//end if 

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "读取所有邮件账号，返回一个数据集 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
                return null;
            }//end try

        }//end method ListEmailAccount

        //保存邮件账号
        /// <summary>
        /// 保存或修改邮件账号
        /// </summary>
        /// <param name="emailaccount"></param>
        public void SaveEmailAccount(EmailAccount emailaccount)
        {
            try
            {
                //只是一个邮件账号
                IQuery query = FaqLocalDBHelper.Email.Query;

                // Counts the existing accounts to decide which of the three save paths applies.
                query.Descend("_emailId").Constrain("").Not();
                IObjectSet eAccSet = FaqLocalDBHelper.Email.RetrieveObject<EmailAccount>(query);
                // When the store has no accounts yet, the given account always receives a new GUID
                // and becomes active, even if it already carried an id.
                if (eAccSet.Count <= 0) ///这是第一个邮件账号
                {
                    emailaccount.EmailId = Guid.NewGuid().ToString();
                    emailaccount.IsActive = true;
                    emailaccount.Move(MoveType.Save);
                    FaqLocalDBHelper.Email.StoreObject<EmailAccount>(emailaccount);
                }
                else if (emailaccount.EmailId == null || emailaccount.EmailId.Equals("")) ///要新建一个邮件账号
                {
                    // When accounts already exist, a new one (null or empty id) gets a GUID but
                    // starts inactive. ActiveEmailAccount is what switches the active account.
                    emailaccount.EmailId = Guid.NewGuid().ToString();
                    emailaccount.IsActive = false;
                    emailaccount.Move(MoveType.Save);
                    FaqLocalDBHelper.Email.StoreObject<EmailAccount>(emailaccount);
                }
                else
                {
                    // A non-empty id is treated as an already stored account and updated in place
                    // rather than inserted.
                    emailaccount.Move(MoveType.Save);
                    // DepthUpdateObjects is used for updates and StoreObject for inserts, matching
                    // the new-versus-existing choice above.
                    FaqLocalDBHelper.Email.DepthUpdateObjects<EmailAccount>(emailaccount);
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存或修改邮件账号 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
            }//end try

        }//end method SaveEmailAccount

        //启用/停用邮件账号
        public void ActiveEmailAccount(string id)
        {
            try
            {
                //只是一个邮件账号
                IQuery query = FaqLocalDBHelper.Email.Query;
                // Loads every account, because activating one by id also needs every other account
                // set inactive.
                query.Descend("_emailId").Constrain("").Not();
                IObjectSet eAccSet = FaqLocalDBHelper.Email.RetrieveObject<EmailAccount>(query);
                if (eAccSet.Count > 0)
                {
                    // An empty id means "activate whatever comes first". DeleteEmailAccount relies
                    // on this after removing the active account. A null id throws here, and the
                    // exception is caught and logged.
                    if (id.Equals("")) ///这是第一个邮件账号
                    {
                        // Only the first account is changed. The flags of the others are left as
                        // they were.
                        EmailAccount eAcc = eAccSet[0] as EmailAccount;
                        eAcc.IsActive = true;
                        eAcc.Move(MoveType.Save);
                        FaqLocalDBHelper.Email.DepthUpdateObjects<EmailAccount>(eAcc);
                    }
                    else
                    {
                        // Exactly one account ends up active when id matches one, for example ids
                        // A, B, C with id B gives B true and A and C false. If id matches none,
                        // every account is set inactive.
                        foreach (EmailAccount eAcc in eAccSet)
                        {
                            if (eAcc != null)
                            {
                                // Compared with Equals, so the match is exact and case-sensitive.
                                if (eAcc.EmailId != null && eAcc.EmailId.Equals(id))
                                {
                                    eAcc.IsActive = true;
                                }
                                else
                                {
                                    eAcc.IsActive = false;
                                }

                                // Every account in the set is written back, including those whose
                                // flag did not change.
                                eAcc.Move(MoveType.Save);
                                FaqLocalDBHelper.Email.DepthUpdateObjects<EmailAccount>(eAcc);
                            }//end if
                        }//end for each
                    }//end if

                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把邮件账号设为启用或停用 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
            }//end try

        }//end method ActiveEmailAccount

        /// <summary>
        /// 删除邮件账户
        /// </summary>
        /// <param name="id">账户id</param>
        /// <param name="iifActive">true为删除的是启用账户</param>
        public void DeleteEmailAccount(string id, bool iifActive)
        {
            try
            {
                //删除邮件账户
                FaqLocalDBHelper.Email.DeleteObjects<EmailAccount>(new Predicate<EmailAccount>(
                    delegate(EmailAccount eAcc)
                    {
                        // Null accounts and accounts with a null or empty EmailId never match, so
                        // an empty id cannot delete them.
                        if (eAcc != null)
                        {
                            if (eAcc.EmailId != null && !eAcc.EmailId.Equals(""))
                            {
                                // Removes only accounts whose EmailId equals id exactly.
                                return eAcc.EmailId.Equals(id);
                            }//end if

                        }//end if
                        return false;
                    }
                ));

                //如果删的是当前活动账号就把剩下的第一个账号设为活动账号
                if (iifActive)
                {
                    // Runs after the delete, so the account chosen is the first of those
                    // remaining. If none remain, ActiveEmailAccount finds an empty set and does
                    // nothing.
                    ActiveEmailAccount("");
                }

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "删除一个邮件账号 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
            }//end try

        }//end method DeleteEmailAccount


        /// <summary>
        /// 查询邮件是否已在本地存在
        /// </summary>
        /// <param name="eMsg"></param>
        /// <returns></returns>
        public bool IsExist(Message eMsg)
        {
            try
            {
                //内部查询条件
                IObjectSet emailSet = null;
                // A duplicate is detected by MessageID when the message has one. Otherwise it
                // falls back to sender plus date.
                if (eMsg.MessageID != null && !eMsg.MessageID.Equals(""))
                {
                    //通过MailId查询
                    IQuery query = FaqLocalDBHelper.Email.Query;
                    // Contains makes this a substring match on _mailId, so a stored id that merely
                    // contains the MessageID also counts as existing.
                    query.Descend("_mailId").Constrain(eMsg.MessageID).Contains();
                    emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
                }
                else
                {
                    // With no MessageID, the fallback needs both a sender address and a date
                    // string. If either is missing, the message is reported as not existing.
                    if (eMsg.FromEmail != null && !eMsg.FromEmail.Equals("") && eMsg.Date!=null && !eMsg.Date.Equals(""))
                    {
                        ////通过 发送方-邮件方-收件时间 查询
                        try
                        {
                            // An unparseable date string throws here, and the inner catch reports
                            // the message as not existing rather than logging it.
                            DateTime ssstt = DateTime.Parse(eMsg.Date);
                            IQuery query = FaqLocalDBHelper.Email.Query;
                            // Both constraints are combined with And, so a stored Email must match
                            // the received time and also contain the sender address in _emailFrom.
                            IConstraint constr1 = query.Descend("_emailReceivedTime").Constrain(ssstt).Contains();
                            query.Descend("_emailFrom").Constrain(eMsg.FromEmail).Contains().And(constr1);
                            emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }//end if
                }//end if

                // Any match at all counts as a duplicate. The number of matches is not otherwise
                // used.
                if (emailSet != null && emailSet.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }//end if
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "检查邮件是否已经在本地存在，出错：　" +
                    e.Message.ToString(), "userinfo.log");
                return false;
            }//end try

        }//end method IsExist


        /// <summary>
        /// 上层解析保存邮件用，解析出邮件信息及附件
        /// </summary>
        /// <param name="email">原始email对象</param>
        /// <param name="Attachments">存放附件二进制对象</param>
        public void SaveEmail(Email email, ArrayList Attachments)
        {
            try
            {
                // Gives the message a GUID when it has none, so the attachment record saved next
                // can be keyed by the same MailId.
                if (email.MailId == null || email.MailId.Equals(""))
                { email.MailId = Guid.NewGuid().ToString(); }

                // Attachments are stored separately only when the list holds more than one item.
                // With one item or none, only the Email object is saved.
                if (Attachments != null && Attachments.Count>1)
                {
                    //只保存邮件
                    if (OnlySaveEmail(email))
                    {
                        //只保存附件
                        OnlySaveAttachments(email.MailId, Attachments);
                    }//end if

                    //完成一封新邮件的保存
                }
                else
                {
                    // Its result is ignored here, and a failure is visible only in the log.
                    OnlySaveEmail(email);
                }//end if
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存邮件，分析邮件及解析附件，出错：　" +
                    e.Message.ToString(), "userinfo.log");

            }//end try

        }//end method SaveEmail(Email email, ArrayList Attachments)


        //只保存邮件
        private bool OnlySaveEmail(Email email)
        {
            try
            {
                //保存发送成功的邮件，先是查找有没有相同的邮件，有则更新，没有则新建。
                Email em= GetEmail(email.MailId);
                // GetEmail matches mail ids by substring, so an existing message whose id contains
                // email.MailId is the one overwritten.
                if (em != null)
                {
                    //repacket
                    RepacketEmail(ref em, email);
                    // The linked account is also prepared with Move before the update, on both the
                    // update and the insert path.
                    if (em.EmailAccount != null) { em.EmailAccount.Move(MoveType.Save); }
                    em.Move(MoveType.Save);

                    // The stored object keeps its own MailId, EmailAccount, Attachments and
                    // ExpireLimit, because RepacketEmail does not copy those fields.
                    FaqLocalDBHelper.Email.DepthUpdateObjects<Email>(em);

                }
                else
                {
                    // A new message is inserted as is, with whatever MailId it carries.
                    if (email.EmailAccount != null) { email.EmailAccount.Move(MoveType.Save); }
                    email.Move(MoveType.Save);
                    FaqLocalDBHelper.Email.StoreObject<Email>(email);
                }//end if

                // True means only that no exception occurred, whichever branch ran.
                return true;
            }
            catch (Exception e)
            {
                //保存解析邮件得到的Email邮件
                Util.WriterLog(DateTime.Now.ToString() + "保存收到的邮件 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method OnlySaveEmail


        //上层保存发送的邮件，只保存邮件对象      
        public bool SaveEmail(Email email, string revAddr, string revName)
        {
            try
            {
                // The recipient is set before saving, so it is also what RepacketEmail copies when
                // an older message with a matching id exists.
                email.MailTo = revAddr;
                email.MailToName = revName;
                //完成一封新邮件的保存: false when it could not be stored
                return OnlySaveEmail(email);
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存邮件，分析邮件及解析附件，出错：　" +
                    e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method SaveEmail(Email email, string revAddr, string revName)

        /// <summary>
        /// 只保存邮件附件
        /// </summary>
        /// <param name="emailid">邮件id</param>
        /// <param name="al">附件对象</param>
        private void OnlySaveAttachments(string emailid, ArrayList al)
        {
            try
            {
                // One EmailAttachment object holds every item of the list for one message, and
                // GetAttachments later reads it back by MailId.
                EmailAttachment eAttachments = new EmailAttachment();
                eAttachments.MailId = emailid;
                for (int i = 0; i < al.Count; i++)
                {
                    // Items are copied in order without checking their type, so GetAttachments
                    // returns them in the same order.
                    eAttachments.Attachments.Add(al[i]);
                }
                // Written to the EmDbManager store, not the Email store that holds the messages
                // themselves.
                FaqLocalDBHelper.EmDbManager.StoreObject<EmailAttachment>(eAttachments);
            }
            catch (Exception e)
            {
                //保存解析邮件得到的Email邮件
                Util.WriterLog(DateTime.Now.ToString() + "保存邮件附件 ，出错：　" +
                    e.Message.ToString(), "userinfo.log");
            }//end try
        }//end method

        /// <summary>
        /// 取邮件附件
        /// </summary>
        /// <param name="mailid">邮件id</param>
        /// <returns></returns>
        public ArrayList GetAttachments(string mailid)
        {
            try
            {
                List<EmailAttachment> eattch = new List<EmailAttachment>();
                // The predicate is run against the stored EmailAttachment objects, and the matches
                // come back as a List.
                eattch = FaqLocalDBHelper.EmDbManager.RetrieveObject<EmailAttachment>(
                    new Predicate<EmailAttachment>(delegate(EmailAttachment ema)
                    {
                        // Unlike the SODA lookups on messages, this is an exact id comparison.
                        return ema.MailId == mailid;
                    }));
                if (eattch.Count > 0)
                {
                    // If several attachment records share the id, only the first one's list is
                    // returned. Null means none was found or the lookup failed.
                    return eattch[0].Attachments;
                }
                else
                {
                    return null;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID取邮件附件 ，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return null;
            }//end try
        }//end method

        //获取邮件
        public Email GetEmail(string id)
        {
            try
            {
                //这个变量用于存储查询出来的结果
                IObjectSet emailSet = null;
                IQuery query = FaqLocalDBHelper.Email.Query;
                // A substring match, so for example an id of "12" would also match a stored
                // "a12b". The first match is returned.
                query.Descend("_mailId").Constrain(id).Contains();
                emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);

                if (emailSet != null && emailSet.Count > 0)
                {
                    // This same lookup is what OnlySaveEmail uses to choose between updating and
                    // inserting.
                    return (Email)emailSet[0];
                }
                else
                {
                    return null;
                }//end if
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID查找对应的邮件 ，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return null;
            }//end try
        }//end method

        /// <summary>
        /// 获取归档邮件明细
        /// </summary>
        /// <param name="id">归档邮件原始邮件id</param>
        /// <returns></returns>
        public EmailServiceArchive GetArchiveEmail(string id)
        {
            try
            {
                List<EmailServiceArchive> emaS = new List<EmailServiceArchive>();
                // Archive records are found through the MailId of the SourceMail they hold, not
                // through AgentResponse.EmailID, which ArchiveEmail and DeleteEmail use.
                emaS = FaqLocalDBHelper.Email.RetrieveObject<EmailServiceArchive>(
                    new Predicate<EmailServiceArchive>(delegate(EmailServiceArchive ea)
                    {
                        // Records with no source mail or no source id never match.
                        if (ea.SourceMail != null && ea.SourceMail.MailId != null)
                        {
                            return ea.SourceMail.MailId == id;
                        }

                        return false;
                    }));

                if (emaS!=null)
                {
                    // Returns the first match. The loop exits on its first pass, and null is
                    // returned when the list is empty.
                    foreach (EmailServiceArchive eas in emaS)
                    {
                        return eas;
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据ID查找对应的邮件 ，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return null;
            }//end try
        }//end method
      
        //查找指定组的所属邮件
        public DataSet SearchEmails(EmailBoxType ebt)
        {
            try
            {
                IObjectSet emailSet = null;

                //加入根条件
                IQuery query = FaqLocalDBHelper.Email.Query;
                // The query has no constraints, so every stored Email is loaded and the box
                // filtering happens in ListEmail.
                emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
                if (emailSet != null && emailSet.Count > 0)
                {
                    // When Email objects exist but none is in box ebt, the result is an empty
                    // table, not null. Null means the store has no Email objects at all.
                    return ListEmail(emailSet, ebt);
                }
                else
                {
                    return null;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "查找指定组的所属邮件，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return null;
            }//end try
        }//end method SearchEmails(EmailBoxType ebt)

        /// <summary>
        /// Has no try/catch, so unlike the other lookups its exceptions reach the caller.
        /// </summary>
        public IObjectSet SearchEmailAll()
        {
            IQuery query = FaqLocalDBHelper.Email.Query;
            // Keeps every Email whose _mailId is not the empty string and returns the raw result
            // set without building a table.
            query.Descend("_mailId").Constrain("").Not();
            return FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
        }

        /// <summary>
        /// 按关键字及指定组查找邮件
        /// 
        /// 查找本组中对应联系人、邮件标题、或邮件内容包含关键字的所有邮件
        /// </summary>
        /// <param name="ebt"></param>
        /// <param name="keyStr">关键字</param>
        /// <returns></returns>
        public DataSet SearchEmails(EmailBoxType ebt, string keyStr)
        {
            try
            {
                IObjectSet emailSet = null;
                IQuery query = FaqLocalDBHelper.Email.Query;
                //查询本组
                IConstraint constr1 = query.Descend("_mailBoxType").Constrain(ebt).Contains();

                //关键字
                IConstraint constr2 = query.Descend("_emailContext").Constrain(keyStr).Like().And(constr1);
                // constr2 is the content match joined with And to the box constraint. Each
                // following Or widens it, giving fromName Or from Or title Or (content And box).
                IConstraint constr3 = query.Descend("_emailTitle").Constrain(keyStr).Like().Or(constr2);
                IConstraint constr4 = query.Descend("_emailFrom").Constrain(keyStr).Like().Or(constr3);
                // The last Or attaches to the query, so a match on sender name, sender address or
                // title may come from any box. ListEmail then drops rows not in ebt.
                query.Descend("_emailFromName").Constrain(keyStr).Like().Or(constr4);

                emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);

                if (emailSet != null && emailSet.Count > 0)
                {
                    // Because ListEmail keeps only rows whose MailBoxType equals ebt, the
                    // displayed result is limited to that box for every kind of keyword match.
                    return ListEmail(emailSet, ebt);
                }
                else
                {
                    return null;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "按关键字及指定组查找邮件，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return null;
            }//end try
        }//end method SearchEmails(EmailBoxType ebt, string keyStr)

        //修改邮件所属组
        public bool UpdateEmail(string id, EmailBoxType bt)
        {
            try
            {
                IObjectSet emailSet = null;
                IQuery query = FaqLocalDBHelper.Email.Query;
                // A substring lookup like GetEmail, and only the first match is changed.
                query.Descend("_mailId").Constrain(id).Contains();
                emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
                if (emailSet != null && emailSet.Count > 0)
                {
                    Email email = (Email)emailSet[0];
                    if (email != null)
                    {
                        email.MailBoxType = bt;

                        // Moving a message to Activity resets its received time to now. That
                        // received time is the start point ListEmail uses for the WorkBox overtime
                        // check.
                        if (bt == EmailBoxType.Activity)
                        {
                            email.EmailReceivedTime = DateTime.Now;
                        }//end if

                        // The linked account is prepared with Move before the message is, as in
                        // the other update paths.
                        if (email.EmailAccount != null)
                        {
                            email.EmailAccount.Move(MoveType.Save);
                        }//end if
                        email.Move(MoveType.Save);
                        FaqLocalDBHelper.Email.DepthUpdateObjects<Email>(email);
                    }//end if
                    // True whenever the query returned something, even if the first element was
                    // null and nothing was changed.
                    return true;
                }
                else
                {
                    return false;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "修改邮件所属组，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method UpdateEmail(

        /// <summary>
        /// 邮件归档
        /// </summary>
        /// <param name="id">邮件id</param>
        /// <param name="bt">邮件所属组</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="dealedtime">结束时间</param>
        /// <param name="dealmemo">归档备注</param>
        /// <returns></returns>
        public bool UpdateEmail(string id, EmailBoxType bt, string startTime, string dealedtime, string dealmemo)
        {
            try
            {
                IObjectSet emailSet = null;
                IQuery query = FaqLocalDBHelper.Email.Query;
                // The same substring id lookup as the other UpdateEmail overloads, used on the
                // first match only.
                query.Descend("_mailId").Constrain(id).Contains();
                emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
                if (emailSet != null && emailSet.Count > 0)
                {
                    Email em = (Email)emailSet[0];
                    if (em != null)
                    {
                        // The box changes only after an archive record was stored. If one already
                        // exists for this id, or a time string fails to parse, the message stays
                        // where it was and false is returned.
                        if (ArchiveEmail(em, id, startTime, dealedtime, dealmemo))
                        {
                            // The box is set only after archiving, so a failed archive leaves
                            // MailBoxType unchanged.
                            em.MailBoxType = bt;

                            if (em.EmailAccount != null)
                            {
                                em.EmailAccount.Move(MoveType.Save);
                            }//end if
                            em.Move(MoveType.Save);
                            // The archive record was already stored before this update, so if this
                            // write throws, the record stays in the store even though false is
                            // returned.
                            FaqLocalDBHelper.Email.DepthUpdateObjects<Email>(em);
                            return true;
                        }
                        else
                        {
                            return false;
                        }//end if
                    }
                    else
                    {
                        return false;
                    }//end if
                }
                else
                {
                    return false;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "修改邮件所属组（归档），出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method UpdateEmail(

        //重新封装保存的邮件
        public void RepacketEmail(ref Email oldEM, Email newEM)
        {
            try
            {
                //from
                oldEM.EmailFromName = newEM.EmailFromName;
                oldEM.EmailFrom = newEM.EmailFrom;

                //to
                oldEM.MailTo = newEM.MailTo;
                oldEM.MailToName = newEM.MailToName;
                // A null body or title from the new message becomes the empty string. Other
                // fields, including nulls, are copied as they are.
                oldEM.EmailContext = newEM.EmailContext == null ? "" : newEM.EmailContext;
                oldEM.EmailTitle = newEM.EmailTitle == null ? "" : newEM.EmailTitle;
                oldEM.EmailSize = newEM.EmailSize;
                oldEM.EmailType = newEM.EmailType;
                oldEM.EmailReceivedTime = newEM.EmailReceivedTime;
                oldEM.EmailType = newEM.EmailType;
                // Copying MailBoxType and MailOperationType means a re-save also moves the stored
                // message to the new message's box and read state.
                oldEM.MailOperationType = newEM.MailOperationType;
                oldEM.MailBoxType = newEM.MailBoxType;
                // MailId, EmailAccount, Attachments and ExpireLimit are not copied, so the stored
                // message keeps its own values for these.
                oldEM.EmaiNote = newEM.EmaiNote;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "保存修改后的草稿，重新封装，出错：　" +
                     e.Message.ToString(), "userinfo.log");
            }//end try
        }//end method RepacketEmail(

        /// <summary>
        /// 邮件归档
        /// </summary>
        /// <param name="eMail">原始邮件对象</param>
        /// <param name="id">原始邮件id</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="dealedtime">结束时间</param>
        /// <param name="dealmemo">归档备注</param>
        /// <returns></returns>
        private bool ArchiveEmail(Email eMail, string id, string startTime, string dealedtime, string dealmemo)
        {
            try
            {
                // The response record carries the original id, which is the key used for the
                // duplicate check below and for deletion in DeleteEmail.
                EmailResponse eRes = new EmailResponse();
                eRes.EmailID = id;
                // Blank or whitespace-only time strings leave the service times unset. A null
                // string throws on Trim and ends in the catch, returning false.
                if (!startTime.Trim().Equals(""))
                {
                    // DateTime.Parse uses the current culture, and text it cannot read throws,
                    // which ends in the catch and returns false.
                    eRes.ServiceStartTime = DateTime.Parse(startTime);
                }//end if
                if (!dealedtime.Trim().Equals(""))
                {
                    eRes.ServiceFinishTime = DateTime.Parse(dealedtime);
                }//end if
                eRes.ServiceMemo = dealmemo;

                // The record links the full source Email object and the agent response, and is
                // time-stamped with the archiving moment.
                EmailServiceArchive eSArchive = new EmailServiceArchive();
                eSArchive.SourceMail = eMail;
                eSArchive.EmailArchiveTime = DateTime.Now;
                eSArchive.AgentResponse = eRes;

                List<EmailServiceArchive> eSAList = new List<EmailServiceArchive>();
                eSAList = FaqLocalDBHelper.Email.RetrieveObject<EmailServiceArchive>(
                    new Predicate<EmailServiceArchive>(delegate(EmailServiceArchive earchive)
                    {
                        // Existing records match when their AgentResponse.EmailID equals id.
                        // Records without a response or an EmailID are ignored.
                        return (earchive.AgentResponse!=null  && earchive.AgentResponse.EmailID!=null)?earchive.AgentResponse.EmailID == id:false;
                    }));
                // At most one archive record is stored per id. Archiving an already archived id
                // stores nothing and returns false.
                if (eSAList.Count <= 0)
                {
                    FaqLocalDBHelper.Email.StoreObject<EmailServiceArchive>(eSArchive);
                    return true;
                }//end if
                // False here means an archive for this id already exists, which makes the calling
                // UpdateEmail also return false.
                return false;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "邮件归档信息，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method ArchiveEmail

        /// <summary>
        /// 修改邮件操作属性
        /// </summary>
        /// <param name="id">邮件id</param>
        /// <param name="bt">邮件操作属性</param>
        /// <returns></returns>
        public bool UpdateEmail(string id, EmailOperationType bt)
        {
            try
            {
                IObjectSet emailSet = null;
                IQuery query = FaqLocalDBHelper.Email.Query;
                query.Descend("_mailId").Constrain(id).Contains();
                emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
                if (emailSet != null && emailSet.Count > 0)
                {
                    Email email = (Email)emailSet[0];
                    if (email != null)
                    {
                        // Only the operation type changes. ListEmail shows a Read state as 1 in
                        // the Read column and any other state as 0.
                        email.MailOperationType = bt;
                        if (email.EmailAccount != null)
                        {
                            email.EmailAccount.Move(MoveType.Save);
                        }//end if
                        email.Move(MoveType.Save);
                        FaqLocalDBHelper.Email.DepthUpdateObjects<Email>(email);
                    }//end if
                    // True whenever a match was found, even if the first element was null.
                    return true;
                }
                else
                {
                    return false;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "修改邮件操作属性，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method UpdateEmail(


        /// <summary>
        /// 修改邮件收件人、标题及内容
        /// </summary>
        /// <param name="id">邮件id</param>
        /// <param name="receiver">收件人</param>
        /// <param name="copy">抄送</param>
        /// <param name="title">标题</param>
        /// <param name="contents">内容</param>
        /// <returns></returns>
        public bool UpdateEmail(string id,string receiver,string copy, string title, string contents)
        {
            try
            {
                IObjectSet emailSet = null;
                IQuery query = FaqLocalDBHelper.Email.Query;
                query.Descend("_mailId").Constrain(id).Contains();
                emailSet = FaqLocalDBHelper.Email.RetrieveObject<Email>(query);
                if (emailSet != null && emailSet.Count > 0)
                {
                    Email email = (Email)emailSet[0];
                    if (email != null)
                    {
                        // Only MailTo, title and body are replaced. Sender, box and timing fields
                        // are left as they were.
                        email.MailTo = receiver;
                        email.EmailTitle = title;
                        email.EmailContext = contents;
                        if (email.EmailAccount != null)
                        {
                            email.EmailAccount.Move(MoveType.Save);
                        }//end if
                        email.Move(MoveType.Save);
                        FaqLocalDBHelper.Email.DepthUpdateObjects<Email>(email);
                    }//end if
                    // As with the other overloads, true means only that the query returned
                    // something.
                    return true;
                }
                else
                {
                    return false;
                }//end if

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "修改邮件操作属性，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method UpdateEmail(

        /// <summary>
        /// 删除邮件
        /// </summary>
        /// <param name="id">邮件id</param>
        /// <param name="eBoxType">邮件所属组</param>
        /// <returns></returns>
        public bool DeleteEmail(string id, EmailBoxType eBoxType)
        {
            try
            {
                // For the Gathering folder the archive entry is deleted along with the Email
                // object. Every other folder deletes the Email. Attachments are
                // removed in both cases.
                if (eBoxType == EmailBoxType.Gathering)
                {

                    // The archive record is matched by AgentResponse.EmailID, the key ArchiveEmail
                    // sets, so it is removed together with the message.
                    FaqLocalDBHelper.Email.DeleteObjects<EmailServiceArchive>(
                        new Predicate<EmailServiceArchive>(delegate(EmailServiceArchive ea)
                        {
                            return (ea.AgentResponse!=null && ea.AgentResponse.EmailID!=null)?ea.AgentResponse.EmailID == id:false;
                        })
                    );
                    // Unlike the lookups, deletion compares MailId exactly, so only a message
                    // whose id equals id is removed.
                    FaqLocalDBHelper.Email.DeleteObjects<Email>(
                        new Predicate<Email>(delegate(Email e)
                        {
                            return e.MailId == id;
                        })
                    );
                }
                else
                {
                    FaqLocalDBHelper.Email.DeleteObjects<Email>(
                        new Predicate<Email>(delegate(Email e)
                        {
                            return e.MailId == id;
                        })
                    );
                }//end if
                // Attachments live in the separate EmDbManager store and are deleted by exact
                // MailId whichever box the message was in.
                FaqLocalDBHelper.EmDbManager.DeleteObjects<EmailAttachment>(
                        new Predicate<EmailAttachment>(delegate(EmailAttachment ea)
                        {
                            return ea.MailId == id;
                        })
                    );
                // True means no exception occurred, even when no object matched id.
                return true;
            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "删除邮件，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                return false;
            }//end try
        }//end method DeleteEmail(

        /// <summary>
        /// Converts Email objects into rows of the shared Tables[0], keeping only those in box ebt.
        /// Earlier rows are cleared first, so the result reflects only this call.
        /// </summary>
        private DataSet ListEmail(IObjectSet elist, EmailBoxType ebt)
        {
            try
            {
                //清空
                m_DataSet.Tables[0].Clear();

                // Accessed by index rather than foreach, reading each object from the result set
                // in turn.
                for (int i = 0; i < elist.Count; i++)
                {
                    Email e = (Email)elist[i];
                    // Null entries and messages from other boxes are skipped, so both SearchEmails
                    // overloads end up box-filtered here.
                    if (e != null && e.MailBoxType == ebt)
                    {
                        // One slot per column of Tables[0]. Slots that are never set stay null and
                        // appear as DBNull in the row.
                        object[] o = new object[15];
                        if (e.MailId != null)
                        {
                            // Messages with an empty id are left out entirely. A null id is kept,
                            // with an empty id column.
                            if (e.MailId.Equals(""))
                            {
                                continue;
                            }
                            o[0] = e.MailId;
                        }
                        // Read is 1 only for EmailOperationType.Read. Every other operation state
                        // gives 0.
                        if (e.MailOperationType == EmailOperationType.Read)
                        {
                            o[1] = 1;
                        }
                        else
                        {
                            o[1] = 0;
                        }//end if
                        // HasAttachment stays empty when the Attachments collection is null.
                        // Otherwise it is 0 when the collection has items and 1 when it is empty,
                        // as the note below says.
                        if (e.Attachments != null)
                        {
                            if (e.Attachments.Count > 0)
                            {
                                o[2] = 0;
                            }
                            else
                            {
                                o[2] = 1; //1-not have any attachments
                            }//end if
                        }
                        if (e.EmailTitle != null)
                        {
                            o[3] = e.EmailTitle;
                        }
                        if (e.EmailFromName != null)
                        {
                            // A sender name that looks like an address is cut at the first '@', so
                            // "ab@cd" is shown as "ab". Names without '@' are shown whole.
                            if (e.EmailFromName.Contains("@"))
                            {
                                o[4] = e.EmailFromName.Substring(0,e.EmailFromName.IndexOf('@'));
                            }
                            else
                            {
                                o[4] = e.EmailFromName;
                            }//end if
                        }
                        // The received time goes into the Received column only when the nullable
                        // has a value. Otherwise that column stays empty.
                        if (e.EmailReceivedTime.HasValue)
                        {
                            if (!e.EmailReceivedTime.Equals(""))
                            {
                                try
                                {
                                    o[5] = e.EmailReceivedTime;
                                }
                                catch
                                {
                                    o[5] = e.EmailReceivedTime;
                                }//end try
                            }
                            else
                            {
                                o[5] = "";
                            }//end if
                        }
                        if (e.EmailSize != null)
                        {
                            o[6] = e.EmailSize;
                        }
                        if (e.EmailAccount != null)
                        {
                            o[7] = e.EmailAccount;
                        }
                        if (e.EmailFrom != null)
                        {
                            o[8] = e.EmailFrom;
                        }
                        if (e.MailTo != null)
                        {
                            o[9] = e.MailTo;
                        }
                        // EmailType is always set, unlike the optional fields around it.
                        o[10] = e.EmailType;
                        if (e.EmaiNote != null)
                        {
                            o[11] = e.EmaiNote;
                        }

                        // Only WorkBox, Dealed and Gathering rows get a time limit and an overtime
                        // flag. Every other box gets empty strings in both columns.
                        if (ebt == EmailBoxType.WorkBox || ebt == EmailBoxType.Dealed || ebt == EmailBoxType.Gathering)
                        {
                            TimeSpan ss = e.ExpireLimit;
                            if (!(e.ExpireLimit).ToString().Equals(""))
                            {
                                // The time limit shows as whole hours, minutes and seconds, so
                                // 1 day 2 hours shows as "26:00:00".
                                o[12] = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                      "{0:00}:{1:00}:{2:00}", (long)ss.TotalHours, ss.Minutes, ss.Seconds);
                                // Because rows were already filtered to ebt, e.MailBoxType equals
                                // ebt here. WorkBox is measured against the current time, and the
                                // other two boxes against the archived service times.
                                if (e.MailBoxType == EmailBoxType.WorkBox)
                                {
                                    if (e.EmailReceivedTime.HasValue)
                                    {
                                        if (!e.EmailReceivedTime.ToString().Equals(""))
                                        {
                                            DateTime dt = e.EmailReceivedTime.Value;
                                            // Deadline is the received time plus the limit. For
                                            // example, received at 09:00 with a 2 hour limit and
                                            // now 12:00 gives 11:00, which is before now, so
                                            // TimeOut becomes "1".
                                            dt = new DateTime(dt.Ticks + e.ExpireLimit.Ticks);
                                            // A deadline equal to the current time also counts as
                                            // overtime, because the comparison uses <=.
                                            if (dt <= DateTime.Now)
                                            {
                                                //over time
                                                o[14] = "1";
                                            }
                                            else
                                            {
                                                o[14] = "0";
                                            }//end if
                                        }//end if
                                    }//end if
                                }
                                else
                                {
                                    //归档
                                    EmailServiceArchive ear = GetArchiveEmail(e.MailId);
                                    // For Dealed and Gathering rows, the overtime flag is set only
                                    // when an archive record with a response and both service
                                    // times exists. Otherwise TimeOut stays empty.
                                    if (ear != null)
                                    {
                                        if (ear.AgentResponse != null)
                                        {
                                            if (ear.AgentResponse.ServiceFinishTime.HasValue)
                                            {
                                                if (ear.AgentResponse.ServiceStartTime.HasValue)
                                                {
                                                    if (!(e.ExpireLimit).ToString().Equals(""))
                                                    {
                                                        if (!(ear.AgentResponse.ServiceStartTime).ToString().Equals(""))
                                                        {
                                                            if (!(e.ExpireLimit).ToString().Equals(""))
                                                            {
                                                                if (!(ear.AgentResponse.ServiceFinishTime).ToString().Equals(""))
                                                                {
                                                                    // Deadline is the service start plus the limit. For
                                                                    // example, a start at 10:00 with a 1 hour limit and
                                                                    // a finish at 11:30 gives 11:00, which is before the
                                                                    // finish, so "1".
                                                                    DateTime dt = ear.AgentResponse.ServiceStartTime.Value;
                                                                    dt = dt.Add(e.ExpireLimit);
                                                                    // The finish is compared with <=, so finishing
                                                                    // exactly at the deadline is also marked overtime.
                                                                    if (dt <= ((DateTime)ear.AgentResponse.ServiceFinishTime))
                                                                    {
                                                                        //over time
                                                                        o[14] = "1";
                                                                    }
                                                                    else
                                                                    {
                                                                        o[14] = "0";
                                                                    }
                                                                }//end if
                                                            }//end if
                                                        }//end if
                                                    }//end if  
                                                }//end if 
                                            }//end if 
                                        }//end if 
                                    }//end if 
                                }//end if
                            }//end if 
                        }//end if
                        else
                        {
                            // Rows outside the three timed boxes always get empty strings here
                            // rather than null.
                            o[12] = "";
                            o[14] = "";
                        }//end if
                        if (e.EmailContext != null)
                        {
                            // The full message body is placed in the Contents column of each row.
                            o[13] = e.EmailContext;
                        }
                        // Adds the row positionally. A value that cannot be converted to its
                        // column's type throws, and the catch then returns the table holding only
                        // the rows added so far.
                        m_DataSet.Tables[0].Rows.Add(o);

                    }//end if
                }//end for

                // Returns the shared DataSet, so callers holding an earlier result see its rows
                // replaced by the next search.
                return m_DataSet;

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把查找到的邮件对象转成数据集，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                // After an error, the rows added before the failure are still returned, not null.
                return m_DataSet;
            }//end try
        }//end method ListEmail

        /// <summary>
        /// 显示邮件账号数据集
        /// </summary>
        /// <param name="elist"></param>
        /// <returns></returns>
        private DataTable ListEmailAccount(IObjectSet elist)
        {
            // Builds one row per account into the shared m_DataTable, which ListEmailAccount()
            // returns to its callers.
            try
            {
                //清空
                m_DataTable.Clear();

                // The foreach casts each element to EmailAccount. A null element would throw on
                // the id check and end in the catch.
                foreach (EmailAccount eacc in elist)
                {
                    object[] o = new object[5];

                    // Accounts with a null or empty EmailId are not shown.
                    if (eacc.EmailId != null && !eacc.EmailId.Equals(""))
                    {
                        o[0] = eacc.EmailId;
                        if (eacc.UserName != null)
                        {
                            o[1] = eacc.UserName;
                        }
                        if (eacc.UserEmail != null)
                        {
                            o[2] = eacc.UserEmail;
                        }
                        // The active flag picks both the AccountType label and the Absolute value,
                        // so the active account shows the default sending label with "1".
                        if (eacc.IsActive)
                        {
                            o[3] = "pop3/smtp(默认情况下从此账户发送)";
                            o[4] = "1";
                        }
                        else
                        {
                            o[3] = "pop3/smtp";
                            o[4] = "0";
                        }//end if

                        // The row is added only when the id check above passed, so each visible
                        // row has a non-empty id.
                        m_DataTable.Rows.Add(o);
                    }//end if


                }//end foreach

                // The shared table is returned. A later listing clears and refills this same
                // object.
                return m_DataTable;

            }
            catch (Exception e)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把查找到的邮件对象转成数据集，出错：　" +
                     e.Message.ToString(), "userinfo.log");
                // On error, the accounts added before the failure are returned rather than null.
                return m_DataTable;
            }//end try
        }//end method ListEmailAccount

    }//end class DealEmail
}//end namespace
