/*
 * Data-access layer for the messaging program: every method goes through
 * FaqLocalDBHelper.MessageDB, a db4o object store, to save, read, update and delete inbound, sent,
 * scheduled and recurring messages, message categories, saved often-used messages and the account
 * record. Each entity type has a SODA read variant that builds a db4o IQuery and copies the
 * IObjectSet into a List through ResultList. Every Save, Modify and Del method catches any
 * exception and reports it only as false. The SODA queries name private fields such as _id and
 * _date_Time as strings, which must match the stored field names; the compiler does not check
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CyteVia.UI;
using CyteVia.Model;
using IxdaVia;


namespace CyteVia.Operation
{
    public class DBOperation
    {
        #region 接收信息 ReceiveMessage
        /// <summary>
        /// Returns true once StoreObject returns and false on any exception, discarding its detail;
        /// the other Save, Modify and Del methods follow the same pattern.
        /// </summary>
        internal bool SaveReceiveMessage(ReceiveMessage msg)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.StoreObject(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 查询收件箱，根据时间顺序
        /// </summary>
        internal List<ReceiveMessage> FindReceiveMessage()
        {
            return FaqLocalDBHelper.MessageDB.RetrieveAllObject<ReceiveMessage>();
        }
        internal List<ReceiveMessage> FindReceiveMessageSODA()
        {
            // The query comes from MessageDB and gets no field constraints here;
            // RetrieveObject<ReceiveMessage> runs it and ResultList copies the result set into a
            // new List.
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<ReceiveMessage>(query);
            return ResultList<ReceiveMessage>(Result);
        }

        internal List<ReceiveMessage> FindReceiveMessageByDateTime()
        { return null; }

        /// <summary>
        /// 删除收件箱的一条消息，根据主键
        /// </summary>
        internal bool DelReceiveMessage(string id)
        {
            try
            {
                // The predicate selects records whose Id equals id with string.Equals, an exact,
                // case-sensitive comparison.
                FaqLocalDBHelper.MessageDB.DeleteObjects<ReceiveMessage>((tempMsg) =>
                {
                    return tempMsg.Id.Equals(id);
                });
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region 发送信息 SendMassage
        internal bool SaveSendMessage(SendMassage msg)
        {
            try
            {
                // Sent messages go into the same MessageDB store as inbound ones; the generic type
                // used on the read side keeps them apart.
                FaqLocalDBHelper.MessageDB.StoreObject(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 查询已发信息箱,根据时间顺序
        /// </summary>
        internal List<SendMassage> FindSendMessage()
        {
            return FaqLocalDBHelper.MessageDB.RetrieveAllObject<SendMassage>();
        }
        internal List<SendMassage> FindSendMessageSODA()
        {
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<SendMassage>(query);
            return ResultList<SendMassage>(Result);
        }
        /// <summary>
        /// 删除已发信息箱的一条消息，根据主键
        /// </summary>
        internal bool DelSendMessage(string id)
        {
            try
            {
                // Same exact, case-sensitive Id match as DelReceiveMessage, applied only to
                // SendMassage records.
                FaqLocalDBHelper.MessageDB.DeleteObjects<SendMassage>((tempMsg) =>
                {
                    return tempMsg.Id.Equals(id);
                });
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 定时信息操作  TimeSendMessage
        internal bool SaveTimeSendMessage(TimeSendMessage msg)
        {
            try
            {
                // Stores a scheduled message with whatever IsAvailability it carries, which is
                // true unless the caller changed it.
                FaqLocalDBHelper.MessageDB.StoreObject(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }
        internal List<TimeSendMessage> FindTimeSendMessage()
        {
            return FaqLocalDBHelper.MessageDB.RetrieveAllObject<TimeSendMessage>();
        }
        internal List<TimeSendMessage> FindTimeSendMessageSODA()
        {
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<TimeSendMessage>(query);
            return ResultList<TimeSendMessage>(Result);
        }

        internal bool ModiyTimeSendMessage(TimeSendMessage msg)
        {
            try
            {
                // Any exception from DepthUpdateObjects is turned into false, so the caller cannot
                // tell why the update failed.
                FaqLocalDBHelper.MessageDB.DepthUpdateObjects<TimeSendMessage>(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除定时发送的消息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal bool DelTimeSendMessage(string id)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.DeleteObjects<TimeSendMessage>((tempMsg) =>
                {
                    // Exact, case-sensitive Id match, so an id differing only in letter case
                    // deletes nothing.
                    return tempMsg.Id.Equals(id);
                });
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 定时发送
        /// <summary>
        /// 定时发送
        /// </summary>
        /// <returns></returns>
        internal List<TimeSendMessage> GetTimeSendMsg()
        {
            // Reads the clock once so every record is tested against the same instant. A record
            // matches when its Date_Time has the same short date string as now in the current
            // culture, is still later than now, and IsAvailability is true. For example, at 09:30
            // a message set for 18:00 today matches, while one set for 09:00 today or for 18:00
            // tomorrow does not.
            DateTime tempDatae = DateTime.Now;
            return FaqLocalDBHelper.MessageDB.RetrieveObject<TimeSendMessage>((tempMsg) =>
            {
                return tempMsg.Date_Time.ToShortDateString().Equals(tempDatae.ToShortDateString()) && tempDatae<tempMsg.Date_Time && tempMsg.IsAvailability;
            });
        }
        internal List<TimeSendMessage> GetTimeSendMsgSODA()
        {
            DateTime _tempDatae = DateTime.Now;
            // Builds midnight at the start of tomorrow by formatting now plus one day as a short
            // date and parsing it back, which drops the time of day; both steps use the current
            // culture.
            string dt = _tempDatae.AddDays(1).ToShortDateString();
            DateTime tempEndDatae = DateTime.Parse(dt);            
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            // Descend names the private field _date_Time. Greater and Smaller are strict, so the
            // window runs from just after now to just before tomorrow's midnight, and a message
            // due exactly now is left out.
            Db4objects.Db4o.Query.IConstraint date = query.Descend("_date_Time").Constrain(_tempDatae).Greater();
            Db4objects.Db4o.Query.IConstraint endDae = query.Descend("_date_Time").Constrain(tempEndDatae).Smaller();
            // Joins the availability constraint with both date constraints so all three must hold,
            // mirroring the predicate in GetTimeSendMsg.
            query.Descend("_isAvailability").Constrain(true).And(date).And(endDae);
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<TimeSendMessage>(query);
            return ResultList<TimeSendMessage>(Result);
        }
        #endregion
        
        #region 循环发送
        internal List<CvcleMessage> GetCvcleMsg()
        {
            // Reads the clock once; the predicate checks each CvcleMessage's schedule against this
            // instant.
            DateTime tempDatae = DateTime.Now;

            return FaqLocalDBHelper.MessageDB.RetrieveObject<CvcleMessage>((tempMsg) =>
            {
                // A schedule is considered only from the date part of CvcleDateTime through
                // EndSendDate. Both ends are inclusive, so a schedule whose EndSendDate is today
                // still matches.
                if (DateTime.Compare(tempMsg.CvcleDateTime.Date, tempDatae.Date) > 0)
                { return false; }
                if (DateTime.Compare(tempMsg.EndSendDate.Date, tempDatae.Date) < 0)
                { return false; }
                // Yearly schedules need CvcleDateTime's month and day to equal today's;
                // CompareTime then decides by time of day.
                if (tempMsg.CvcleType== CvcleType.Year)
                {
                    if (tempMsg.CvcleDateTime.Month == tempDatae.Month && tempMsg.CvcleDateTime.Day == tempDatae.Day)
                    {
                        return CompareTime(tempMsg.CvcleDateTime,tempDatae);
                    }
                    else return false;
                }
                else
                {
                    // Monthly schedules compare only the day number, so a schedule set on day 31
                    // matches only in months that have a 31st.
                    if (tempMsg.CvcleType == CvcleType.Month)
                    {
                        if (tempMsg.CvcleDateTime.Day == tempDatae.Day)
                        {
                            return CompareTime(tempMsg.CvcleDateTime,tempDatae);
                        }
                        else return false;
                    }
                    else
                    {
                        // Weekly schedules take the weekday from Week, and CvcleDateTime supplies
                        // only the time of day.
                        if (tempMsg.CvcleType == CvcleType.Week)
                        {
                            if (tempMsg.Week == tempDatae.DayOfWeek)
                            {
                                return CompareTime(tempMsg.CvcleDateTime, tempDatae);
                            }
                            else return false;
                        }
                        else
                        {
                            if (tempMsg.CvcleType == CvcleType.Day)
                            {
                                // Day-interval schedules count whole days from CvcleDateTime's
                                // date to today and match when the count is a multiple of Days.
                                // With Days = 3, a start 6 days ago gives 6 % 3 = 0 and matches,
                                // while 7 days ago gives 1 and does not. Days = 0 makes the modulo
                                // throw DivideByZeroException. Any other CvcleType returns false.
                                TimeSpan ds = tempDatae.Date - tempMsg.CvcleDateTime.Date;
                                if (ds.Days % tempMsg.Days == 0)
                                {
                                    return CompareTime(tempMsg.CvcleDateTime, tempDatae);
                                }
                                else return false;
                            }
                            else return false;
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Returns true when sendTime's time of day is at or after nowTime's, comparing hour, then
        /// minute, then second, and ignoring dates and milliseconds. For example, a send time of
        /// 14:05:00 gives true against 14:04:59, false against 14:05:01, and true against 14:05:00.
        /// GetCvcleMsg uses it so a recurring message counts as due today only while its send time
        /// has not passed.
        /// </summary>
        internal bool CompareTime(DateTime sendTime, DateTime nowTime)
        {
            if (sendTime.Hour < nowTime.Hour)
            { return false; }
            else
            {
                if (sendTime.Hour == nowTime.Hour)
                {
                    if (sendTime.Minute < nowTime.Minute)
                    { return false; }
                    else
                    {
                        if (sendTime.Minute == nowTime.Minute)
                        {
                            if (sendTime.Second < nowTime.Second)
                            { return false; }
                            else
                            {
                                if (sendTime.Second == nowTime.Second)
                                { return true; }
                                else return true;
                            }
                        }
                        else return true;

                    }
                }
                else return true;

            }
        }
        internal bool SaveCvcleMessage(CvcleMessage msg)
        {
            try
            {
                // Stores the recurring schedule as given; GetCvcleMsg reads CvcleType,
                // CvcleDateTime, EndSendDate, Week and Days from it.
                FaqLocalDBHelper.MessageDB.StoreObject(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }
        internal List<CvcleMessage> FindCvcleMessage()
        {
            return FaqLocalDBHelper.MessageDB.RetrieveAllObject<CvcleMessage>();
        }
        internal List<CvcleMessage> FindCvcleMessageSODA()
        {
            // Unconstrained query, the SODA counterpart of FindCvcleMessage, copied into a List by
            // ResultList.
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<CvcleMessage>(query);
            return ResultList<CvcleMessage>(Result);
        }

        internal bool ModiyCvcleMessage(CvcleMessage msg)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.DepthUpdateObjects<CvcleMessage>(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }

        internal bool DelCvcleMessage(string id)
        {
            try
            {
                // Exact, case-sensitive Id match against each stored CvcleMessage.
                FaqLocalDBHelper.MessageDB.DeleteObjects<CvcleMessage>((tempCvcle) =>
                {
                    return tempCvcle.Id.Equals(id);
                });
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 信息分类
        internal bool SaveMessageClass(MessageClass msgClass)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.StoreObject(msgClass);
                return true;
            }
            catch
            {
                return false;
            }
        }
        internal List<MessageClass> FindMessageClass()
        {
            return FaqLocalDBHelper.MessageDB.RetrieveAllObject<MessageClass>();
        }
        internal List<MessageClass> FindMessageClassSODA()
        {
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<MessageClass>(query);
            return ResultList<MessageClass>(Result);
        }
        internal MessageClass FindMessageClass(string id)
        {
            // The null check skips null entries, and Id must equal id exactly. What comes back
            // when nothing or several records match is decided by RetrieveSingleObject.
            return FaqLocalDBHelper.MessageDB.RetrieveSingleObject<MessageClass>((cls) =>
            {
                return cls != null ? cls.Id.Equals(id) : false;
            });
        }
        internal MessageClass FindMessageClassSODA(string id)
        {
            // A null or empty id returns null before any query is built.
            if (id == null || id.Equals(string.Empty))
                return null;
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            // Constrains the private field _id to equal id; the first hit is returned, or null
            // when the result set is empty.
            query.Descend("_id").Constrain(id);
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<MessageClass>(query);
            if (Result.Count > 0)
                return (MessageClass)Result[0];
            return null;
        }

        internal bool ModiyMessageClass(MessageClass msg)
        {
            try
            {
                // Updates through DepthUpdateObjects; OftenMessage records that point at this
                // class through MsgClassId are not touched.
                FaqLocalDBHelper.MessageDB.DepthUpdateObjects<MessageClass>(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }
        internal bool DelMessageClass(string id)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.DeleteObjects<MessageClass>((tempClass) =>
                {
                    // Removes only MessageClass records; OftenMessage records filed under that
                    // class remain unless DelOftenMessageKind is called with the same id.
                    return tempClass != null ? tempClass.Id.Equals(id) : false;
                });
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 常用信息
        internal bool SaveOftenMessage(OftenMessage msg)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.StoreObject(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }        
        internal List<OftenMessage> FindOftenMessageByMsgClassId(string id)
        {
            List<OftenMessage> list = FaqLocalDBHelper.MessageDB.RetrieveObject<OftenMessage>(
                (tempMsg) =>
                {
                    // Messages with a null MsgClassId never match, and the comparison is exact and
                    // case-sensitive.
                    return tempMsg.MsgClassId != null ? tempMsg.MsgClassId.Equals(id) : false;
                });
            return list;
        }
        internal List<OftenMessage> FindOftenMessageByMsgClassIdSODA(string id)
        {
            // Returns null rather than a list for a null or empty id, so callers of this variant
            // must check for null.
            if (id == null || id.Equals(string.Empty))
                return null;
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            // _msgClassId must match the private field name in OftenMessage for the constraint to
            // select anything.
            query.Descend("_msgClassId").Constrain(id);

            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<OftenMessage>(query);
            return ResultList<OftenMessage>(Result);
        }
        internal OftenMessage FindOftenMessage(string id)
        {
            return FaqLocalDBHelper.MessageDB.RetrieveSingleObject<OftenMessage>(
                (cls) =>
                {
                    // Compares Ids case-insensitively by lowering both sides; records whose
                    // Content is null are never returned, even when their Id matches.
                    return cls.Content != null ? cls.Id.ToLower().Equals(id.ToLower()) : false;
                });
        }
        internal OftenMessage FindOftenMessageSODA(string id)
        {
            if (id == null || id.Equals(string.Empty))
                return null;
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            // Exact match on the _id field, so unlike FindOftenMessage the letter case of id
            // matters here.
            query.Descend("_id").Constrain(id);

            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<OftenMessage>(query);
            if (Result.Count > 0)
                return (OftenMessage)Result[0];
            return null;
        }
        internal bool ModiyOftenMessage(OftenMessage msg)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.DepthUpdateObjects<OftenMessage>(msg);
                return true;
            }
            catch
            {
                return false;
            }
        }
        internal bool DelOftenMessage(string oftenId)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.DeleteObjects<OftenMessage>((tempMsg) =>
                {
                    // Trims and lowercases both Ids before comparing, so " ABC " deletes a record
                    // whose Id is "abc".
                    return tempMsg != null ? tempMsg.Id.Trim().ToLower().Equals(oftenId.Trim().ToLower()) : false;
                });
                return true;
            }
            catch
            {
                return false;
            }
        }
        internal bool DelOftenMessageKind(string  msgClassId)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.DeleteObjects<OftenMessage>((tempMsg) =>
                {
                    // Removes every OftenMessage filed under msgClassId; null entries and records
                    // without a class id are kept.
                    return tempMsg != null&&tempMsg.MsgClassId!=null ? tempMsg.MsgClassId.Equals(msgClassId) : false;
                });
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 帐户信息


        internal bool SaveAccount(Account acc)
        {
            try
            {
                FaqLocalDBHelper.MessageDB.StoreObject(acc);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the account record: the always-true predicate deletes every stored Account,
        /// then acc is stored. If the store throws after the delete, the method returns false with
        /// the old accounts already removed.
        /// </summary>
        internal bool ModifAccount(Account acc)
        {
            try
            {
                //删除之前的帐户密码记录
                FaqLocalDBHelper.MessageDB.DeleteObjects<Account>((temp) =>
                {
                    return true;
                });
                //保存新的密码到数据库                   
                FaqLocalDBHelper.MessageDB.StoreObject(acc);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public Account FindAccount()
        {

            // The always-true predicate accepts any Account, so the result is whichever one
            // RetrieveSingleObject yields.
            return FaqLocalDBHelper.MessageDB.RetrieveSingleObject<Account>((temp) =>
            {
                return true;
            });
        }
        internal Account FindAccountSODA()
        {
            // Unconstrained query; returns the first Account in the result set, or null when none
            // is stored.
            Db4objects.Db4o.Query.IQuery query = FaqLocalDBHelper.MessageDB.Query;
            Db4objects.Db4o.IObjectSet Result = FaqLocalDBHelper.MessageDB.RetrieveObject<Account>(query);
            if (Result.Count > 0)
                return (Account)Result[0];
            return null;
        }
        #endregion

        #region SODA 查询 通用
        /// <summary>
        /// 将SODA数据集转换为List对象
        /// </summary>
        /// <typeparam name="T">对象</typeparam>
        /// <param name="Dst">Soda查询结果</param>
        /// <returns>结果数组</returns>
        internal List<T> ResultList<T>(Db4objects.Db4o.IObjectSet Dst)
        {
            // Enumerates the db4o result set and casts each item to T while copying it into a new
            // List; an empty result gives an empty list, not null.
            List<T> list = new List<T>();
            foreach (T item in Dst)
            {
                list.Add(item);
            }
            return list;
        }
        #endregion
    }
}
