using DevExpress.XtraScheduler;

namespace JALLEVIO.SchedulerControl
{
    /// <summary>
    /// 日程表中的任务：约会加上任务ID和声音提醒
    /// </summary>
    internal class TaskAppointment : Appointment
    {
        /// <summary>
        /// 任务ID，与数据库中的任务对应
        /// </summary>
        internal string ID { get; set; }

        /// <summary>
        /// 提醒时是否播放声音
        /// </summary>
        internal bool IsVoiceAlarm { get; set; }

        /// <summary>
        /// 提醒声音文件的路径
        /// </summary>
        internal string AlarmVP { get; set; }
    }
}
