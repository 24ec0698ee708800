/*
 * Stores, looks up, updates and deletes Task objects in a local db4o object database reached
 * through FaqLocalDBHelper.Current, and turns query results into rows of one in-memory DataTable
 * for display. The GetTasks overloads query on the _beginDate and _ID fields. ListTasks passes
 * their results to SlipTask, which clears and refills the DataSet built in the constructor and
 * returns that same instance on every call. The two UpdateObject overloads fetch the stored task
 * by ID, change that instance and write it back through DepthUpdateObjects. The database methods
 * catch their exceptions, log them and return null or false instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Db4objects.Db4o;
using Db4objects.Db4o.Query;
using IxdaVia;

namespace JALLEVIO.SchedulerControl
{
    /// <summary>
    /// 操作任务数据表的数据对象操作类
    /// </summary>
    internal class DbOperation
    {
        internal enum ObjectType
        {
            /// <summary>
            /// 数据对象是任务
            /// </summary>
            IsTask=0,

            /// <summary>
            /// 数据对象是约会
            /// </summary>
            IsAppointment=1
        }

        /// <summary>
        /// One DataSet shared by every ListTasks call; each call clears and refills it, so a
        /// DataSet returned earlier changes when ListTasks runs again.
        /// </summary>
        private DataSet m_DataSet=null;

        internal DbOperation()
        {
            // The DataSet must exist before InitialDS runs, because InitialDS adds its table to
            // it.
            m_DataSet = new DataSet();
            InitialDS();
        }

        /// <summary>
        /// 初始化内存中的 DataSet
        /// </summary>
        private void InitialDS()
        {
            // No column sets a DataType, so every column holds strings. SlipTask fills rows by
            // position, so the order of the 15 columns added below must match the indexes of its
            // object array.
            DataTable dt = new DataTable();
            //ID
            DataColumn dc = new DataColumn();
            dc.ColumnName = "id";
            dt.Columns.Add(dc);
            //Subject
            DataColumn dc1 = new DataColumn();
            dc1.ColumnName = "Subject";
            dt.Columns.Add(dc1);
            //StartTime
            DataColumn dc2 = new DataColumn();
            dc2.ColumnName = "StartTime";
            dt.Columns.Add(dc2);
            //EndTime
            DataColumn dc3 = new DataColumn();
            dc3.ColumnName = "EndTime";
            dt.Columns.Add(dc3);
            //Priority
            DataColumn dc4 = new DataColumn();
            dc4.ColumnName = "Priority";
            dt.Columns.Add(dc4);
            //Status
            DataColumn dc5 = new DataColumn();
            dc5.ColumnName = "Status";
            dt.Columns.Add(dc5);
            //Pecent
            DataColumn dc6 = new DataColumn();
            dc6.ColumnName = "Pecent";
            dt.Columns.Add(dc6);
            //RemindTime
            DataColumn dc7 = new DataColumn();
            dc7.ColumnName = "RemindTime";
            dt.Columns.Add(dc7);
            //Description
            DataColumn dc8 = new DataColumn();
            dc8.ColumnName = "Description";
            dt.Columns.Add(dc8);

            //HashReminder
            DataColumn dc9 = new DataColumn();
            dc9.ColumnName = "HashReminder";
            dt.Columns.Add(dc9);

            //ReminderDate
            DataColumn dc10 = new DataColumn();
            dc10.ColumnName = "ReminderDate";
            dt.Columns.Add(dc10);

            //ReminderTime
            DataColumn dc11 = new DataColumn();
            dc11.ColumnName = "ReminderTime";
            dt.Columns.Add(dc11);

            //IsAllDay
            DataColumn dc12 = new DataColumn();
            dc12.ColumnName = "IsAllDay";
            dt.Columns.Add(dc12);

            //IsVoiceAlert
            DataColumn dc13 = new DataColumn();
            dc13.ColumnName = "IsVoiceAlert";
            dt.Columns.Add(dc13);

            //VoicePath
            DataColumn dc14 = new DataColumn();
            dc14.ColumnName = "VoicePath";
            dt.Columns.Add(dc14);
            // The table goes in at index 0, which is the index SlipTask uses.
            m_DataSet.Tables.Add(dt);
        } 

        /// <summary>
        /// 返回数据库中所有的任务和约会
        /// </summary>
        /// <returns>任务和约会的集合</returns>
        internal IObjectSet GetTasks()
        {
            try
            {
                IQuery query = FaqLocalDBHelper.Current.Query;
                // Results come back ordered ascending by the stored _beginDate value.
                query.Descend("_beginDate").OrderAscending();
                IObjectSet set = FaqLocalDBHelper.Current.RetrieveObject<Task>(query);
                return set;
            }
            catch (Exception ee)
            {
                // Any query failure is logged to schedule.log and gives null; ListTasks then hands
                // that null on to SlipTask.
                Util.WriterLog(System.DateTime.Now.ToString() + "数据库操作，返回所有约会或任务，出错：　" + ee.Message.ToString(), "schedule.log");
                return null;
            }
        }

        /// <summary>
        /// 返回数据库中BeginDate的年月日等于指定的年月日的任务
        /// </summary>
        /// <param name="dt">指定的年月日</param>
        /// <returns>等于指定的年月日的任务集</returns>
        internal IObjectSet GetTasks(DateTime dt)
        {
            try
            {
                IQuery query = FaqLocalDBHelper.Current.Query;
                // The begin date is stored as DateTime text, so the day's short date followed by the
                // space before the time matches tasks on that day; the result is also ordered by begin date.
                query.Descend("_beginDate").Constrain(dt.ToShortDateString() + " ").Contains();
                // Both Descend calls name the same field, so the day filter and the ordering apply
                // together.
                query.Descend("_beginDate").OrderAscending();
                IObjectSet set = FaqLocalDBHelper.Current.RetrieveObject<Task>(query);
                return set;
            }
            catch (Exception ee)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "数据库操作，根据指定的时间返回所有任务，出错：　" + ee.Message.ToString(), "schedule.log");
                return null;
            }
        }

        /// <summary>
        /// 根据ID返回对象中的任务
        /// </summary>
        /// <param name="id">任务ID</param>
        /// <returns>任务</returns>
        internal Task GetTasks(string id)
        {
            try
            {
                IQuery query = FaqLocalDBHelper.Current.Query;
                // Matching requires the ID to equal id, and only the first result is returned.
                query.Descend("_ID").Constrain(id);
                IObjectSet set = FaqLocalDBHelper.Current.RetrieveObject<Task>(query);
                // The first matching object is cast to Task, and a null comes back if it is not a
                // Task.
                return set[0] as Task;
            }
            catch (Exception ee)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "数据库操作，返顺指定ID的任务，出错：　" + ee.Message.ToString(), "schedule.log");
                return null;
            }
        }

        /// <summary>
        /// 返回包含所有任务的数据集
        /// </summary>
        /// <returns>数据集</returns>
        internal DataSet ListTasks()
        {
            // If GetTasks returns null, SlipTask clears the table, fails on the null set's Count
            // inside its try, and returns the empty DataSet.
            return SlipTask(GetTasks());
        }

        /// <summary>
        /// 返回包含指定日期的任务数据集
        /// </summary>
        /// <param name="dt">日期</param>
        /// <returns>数据集</returns>
        internal DataSet ListTasks(DateTime dt)
        {
            return SlipTask(GetTasks(dt));
        }

        /// <summary>
        /// 添加一个任务
        /// </summary>
        /// <param name="ob">任务</param>
        /// <returns>是否添加任务成功</returns>
        internal bool AddNewObject(Task ob)
        {
            try
            {
                // Returns true whenever StoreObject completes without throwing.
                FaqLocalDBHelper.Current.StoreObject<Task>(ob);
                return true;
            }
            catch (Exception ee)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "数据库操作，新增一个任务，出错：　" + ee.Message.ToString(), "schedule.log");
                return false;
            }
        }

        /// <summary>
        /// 删除一个任务
        /// </summary>
        /// <param name="id">任务ID</param>
        /// <returns>是否删除成功</returns>
        internal bool DeleteObject(string id)
        {
            try
            {
                // The predicate skips null entries and selects every task whose ID equals id. True
                // comes back whenever the call does not throw, whether or not anything matched.
                FaqLocalDBHelper.Current.DeleteObjects<Task>(
                                tk => tk != null && tk.ID.Equals(id));
                return true;
            }
            catch (Exception ee)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "数据库操作，根据ID删除一个任务，出错：　" + ee.Message.ToString(), "schedule.log");
                return false;
            }
        }

        /// <summary>
        /// 修改一个任务
        /// </summary>
        /// <param name="tk">任务</param>
        /// <returns>是否修改成功</returns>
        internal bool UpdateObject(Task tk)
        {
            try
            {
                IQuery q = FaqLocalDBHelper.Current.Query;
                // Restricting the query to Task means only Task objects can match the _ID
                // constraint.
                q.Constrain(typeof(Task));
                // Same exact match as GetTasks(string).
                q.Descend("_ID").Constrain(tk.ID);
                IObjectSet st = FaqLocalDBHelper.Current.RetrieveObject<Task>(q);
                if (st != null && st.Count > 0)
                {
                    // The incoming tk is not stored. Its fields are copied onto the instance the
                    // query returned, and that instance is written back, so only the first match
                    // is changed.
                    Task ts = st[0] as Task;
                    ResertTask(ref ts, tk);
                    FaqLocalDBHelper.Current.DepthUpdateObjects<Task>(ts);
                    return true;
                }
                else
                {
                    // False here means no stored task has this ID; false from the catch means the
                    // query or the update threw.
                    return false;
                }
            }
            catch (Exception ee)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "数据库操作，根据ID修改一个任务，出错：　" + ee.Message.ToString(), "schedule.log");
                return false;
            }
        }

        /// <summary>
        /// 把原来要提醒的任务改成不提醒
        /// </summary>
        /// <param name="id">任务ID</param>
        /// <returns>是否成功</returns>
        internal bool UpdateObject(string id)
        {
            try
            {
                IQuery q = FaqLocalDBHelper.Current.Query;
                q.Constrain(typeof(Task));
                q.Descend("_ID").Constrain(id);
                IObjectSet st = FaqLocalDBHelper.Current.RetrieveObject<Task>(q);
                if (st != null && st.Count > 0)
                {
                    Task ts = st[0] as Task;
                    // Both reminder flags are cleared, while RemindDate and RemindTime keep their
                    // values. SlipTask therefore leaves the RemindTime cell empty for this task
                    // from now on, because that cell needs HashReminder set.
                    ts.HashReminder = false;
                    ts.IsVoiceAlarm = false;
                    FaqLocalDBHelper.Current.DepthUpdateObjects<Task>(ts);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ee)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "数据库操作，把原来要提醒的任务改成不提醒，出错：　" + ee.Message.ToString(), "schedule.log");
                return false;
            }
        }

        /// <summary>
        /// 把任务数据对象转成数据集
        /// </summary>
        /// <param name="tklist">任务数据对象</param>
        /// <returns>数据集</returns>
        private DataSet SlipTask(IObjectSet tklist)
        {
            try
            {
                // The table is cleared first, so rows from an earlier call never mix with these;
                // if an exception stops the loop, the rows added so far stay.
                m_DataSet.Tables[0].Clear();
                for (int i = 0; i < tklist.Count; i++)
                {
                    Task tk = tklist[i] as Task;
                    if (tk != null)
                    {
                        //ID、Subject、StartTime、EndTime、Priority、Status、
                        //Pecent、RemindTime、Description
                        object[] obj = new object[15];
                        if (tk.ID != null)
                        {
                            // A task with an empty ID is left out, while a task with a null ID is
                            // still added with an empty id cell.
                            if (tk.ID.Equals(""))
                            {
                                continue;
                            }
                            obj[0] = tk.ID;
                        }
                        obj[1] = tk.Subject;
                        obj[2] = tk.BeginDate;
                        obj[3] = tk.EndDate;
                        if (tk.Priority != null && !tk.Priority.Equals(""))
                        {
                            // The stored priority is used as a key to get the display text. A key
                            // missing from the dictionary throws KeyNotFoundException and ends the
                            // loop in the catch, and a null dictionary leaves the cell empty.
                            Dictionary<string, string> priorDic = Tools.TaskPriority();
                            if (priorDic != null)
                            {
                                obj[4] = priorDic[tk.Priority];
                            }
                        }
                        else
                        {
                            // A null or empty priority is shown as the text "无"; the status below
                            // follows the same rule.
                            obj[4] = "无";
                        }
                        if (tk.Status != null && !tk.Status.Equals(""))
                        {
                            Dictionary<string, string> priorDic = Tools.TaskStatus();
                            if (priorDic != null)
                            {
                                obj[5] = priorDic[tk.Status];
                            }
                        }
                        else
                        {
                            obj[5] = "无";
                        }
                        // A percentage of 40 becomes the text "40%".
                        obj[6] = tk.SchedulePercent.ToString() + "%";
                        // The combined reminder time is written only when the reminder flag is set
                        // and both parts are present.
                        if (tk.HashReminder && tk.RemindDate != null
                            && tk.RemindTime != null)
                        {
                            // The date text is parsed to a DateTime, and the time text's ticks are
                            // added to it. For example, a RemindTime of "08:30" adds 8 hours 30
                            // minutes to the parsed date, and the result is stored as its default
                            // string form.
                            obj[7] = DateTime.Parse(tk.RemindDate).AddTicks(
                                TimeSpan.Parse(tk.RemindTime).Ticks).ToString();
                        }
                        obj[8] = tk.Description;
                        if (tk.HashReminder)
                        {
                            // Booleans go into the string columns as "1" or "0"; IsAllDay and
                            // IsVoiceAlert below use the same encoding.
                            obj[9] = "1";
                        }
                        else
                        {
                            obj[9] = "0";
                        }
                        obj[10] = tk.RemindDate;
                        obj[11] = tk.RemindTime;
                        if (tk.IsAllDayTime)
                        {
                            obj[12] = "1";
                        }
                        else
                        {
                            obj[12] = "0";
                        }
                        if (tk.IsVoiceAlarm)
                        {
                            obj[13] = "1";
                        }
                        else
                        {
                            obj[13] = "0";
                        }
                        obj[14] = tk.AlarmVP;
                        m_DataSet.Tables[0].Rows.Add(obj);
                    }
                }
                return m_DataSet;
            }
            catch (Exception ee)
            {
                // This failure is logged to "任务.log", not to schedule.log like the database
                // methods, and the DataSet is returned in whatever state the loop left it.
                Util.WriterLog(System.DateTime.Now.ToString() + "把查找到的任务对象转成数据集，出错：　" + ee.Message.ToString(), "任务.log");
                return m_DataSet;
            }
        }

        /// <summary>
        /// 重置任务
        /// </summary>
        /// <param name="newT">已存在的任务</param>
        /// <param name="oldT">新的任务数据</param>
        private void ResertTask(ref Task newT, Task oldT)
        {
            // Copies from oldT onto newT every field listed here except ID, so the stored task
            // keeps its ID. newT is the stored instance that UpdateObject then writes back.
            newT.AlarmVP = oldT.AlarmVP;
            newT.BeginDate = oldT.BeginDate;
            newT.Description = oldT.Description;
            newT.EndDate = oldT.EndDate;
            newT.IsAllDayTime = oldT.IsAllDayTime;
            newT.HashReminder = oldT.HashReminder;
            newT.Owner=oldT.Owner;
            newT.Priority=oldT.Priority;
            newT.RemindDate=oldT.RemindDate;
            newT.RemindTime=oldT.RemindTime;
            newT.IsVoiceAlarm=oldT.IsVoiceAlarm;
            newT.AlarmVP=oldT.AlarmVP;
            newT.SchedulePercent=oldT.SchedulePercent;
            newT.Status = oldT.Status;
            newT.Subject = oldT.Subject;
        }

    }
}
