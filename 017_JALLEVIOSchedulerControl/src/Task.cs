/*
 * Holds one scheduled task as mutable fields behind internal get/set properties. Dates, times,
 * status and priority are kept as plain strings, so any parsing or validation falls to the caller.
 * Each new instance gets a fresh GUID string as its ID, which callers may still overwrite.
 */
using System;
using agsXMPP;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;
namespace JALLEVIO.SchedulerControl
{
    class Task
    {
        #region
        string _ID;
        string _subject;
        string _beginDate;
        string _endDate;
        bool _isAllDayTime;
        string _description;
        string _status;
        string _priority;
        /// <summary>
        /// Stored exactly as assigned; nothing here limits the percentage to any range.
        /// </summary>
        int _schedulePercent;
        /// <summary>
        /// Nothing links this flag to RemindDate or RemindTime, so those can hold values while the
        /// flag is false.
        /// </summary>
        bool _hashReminder;
        string _remindDate;
        string _remindTime;
        bool _isVoiceAlarm;
        string _alarmVP;
        string _owner;
        #endregion
        #region
        internal string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        internal string Subject
        {
            get { return _subject;}
            set {_subject =value; }
        }
        internal string  BeginDate
        { get { return _beginDate; } set { _beginDate = value; } }
        internal string EndDate
        { get { return _endDate; } set { _endDate = value; } }
        internal bool IsAllDayTime
        { get { return _isAllDayTime; } set { _isAllDayTime = value; } }
        internal string Description
        { get { return _description; } set { _description = value; } }
        internal string Status
        { get { return _status; } set { _status = value; } }
        internal string Priority
        { get { return _priority; } set { _priority = value; } }
        internal int SchedulePercent
        { get { return _schedulePercent; } set { _schedulePercent = value; } }
        internal bool HashReminder
        { get { return _hashReminder; } set { _hashReminder = value; } }
        internal string RemindDate
        { get { return _remindDate; } set { _remindDate = value; } }
        internal string RemindTime
        { get { return _remindTime; } set { _remindTime = value; } }
        internal bool IsVoiceAlarm
        { get { return _isVoiceAlarm; } set { _isVoiceAlarm = value; } }
        internal string  AlarmVP
        { get { return _alarmVP; } set { _alarmVP = value; } }
        
        internal string Owner
        { get { return _owner; } set { _owner= value; } }

        #endregion
        #region 构造函数
        internal Task()
        {
            // NewGuid().ToString() gives the default hyphenated form of 32 hex digits grouped
            // 8-4-4-4-12, so a new task's ID is never null or empty.
            this._ID = System.Guid.NewGuid().ToString();
        }
        #endregion
    }
}
