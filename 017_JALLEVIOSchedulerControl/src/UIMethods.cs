/*
 * Turns the rows of a task DataSet into TaskAppointment objects and puts them into a scheduler's
 * storage, replacing what was there. Each row is read by column name. Times are parsed from their
 * text, and a flag column counts as set only when its text is "1". An error on any row stops the
 * load and is written to 任务.log, while the rows added before it stay in the storage.
 */
using System;
using System.Data;
using DevExpress.XtraScheduler;
using IxdaVia;

namespace JALLEVIO.SchedulerControl
{
    /// <summary>
    /// 界面方法：把任务数据放到日程表中
    /// </summary>
    internal class UIMethods
    {
        /// <summary>
        /// 用任务数据集（DbOperation.ListTasks）替换日程表中的全部约会
        /// </summary>
        /// <param name="storage">日程表的存储</param>
        /// <param name="dsTask">任务数据集</param>
        internal void InsertTask(SchedulerStorage storage, DataSet dsTask)
        {
            try
            {
                // Clearing first makes every call a full reload, so calling it again after a
                // change does not duplicate appointments.
                storage.Appointments.Clear();
                foreach (DataRow row in dsTask.Tables[0].Rows)
                {
                    TaskAppointment apt = new TaskAppointment();
                    apt.ID = row["id"].ToString();
                    apt.Subject = row["Subject"].ToString();
                    apt.Description = row["Description"].ToString();
                    // DateTime.Parse reads the column's text form, so a value that does not parse
                    // throws and ends the whole load in the catch below.
                    apt.Start = DateTime.Parse(row["StartTime"].ToString());
                    apt.End = DateTime.Parse(row["EndTime"].ToString());
                    // An all-day task keeps the midnight of its last day as its end, so the
                    // appointment runs to the end of that day.
                    apt.AllDay = row["IsAllDay"].ToString().Equals("1");
                    if (apt.AllDay)
                    {
                        apt.End = apt.End.Date.AddDays(1);
                    }
                    // The alert time is read only when the reminder flag is "1"; otherwise
                    // RemindTime is never parsed.
                    if (row["HashReminder"].ToString().Equals("1"))
                    {
                        apt.HasReminder = true;
                        apt.Reminder.AlertTime = DateTime.Parse(row["RemindTime"].ToString());
                    }
                    apt.IsVoiceAlarm = row["IsVoiceAlert"].ToString().Equals("1");
                    apt.AlarmVP = row["VoicePath"].ToString();
                    storage.Appointments.Add(apt);
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "把任务放到日程表中，出错：　" + ex.Message.ToString(), "任务.log");
            }
        }
    }
}
