/*
 * Two lookups from the codes stored on a task to the Chinese captions shown to users: one for
 * status and one for priority.
 */
using System.Collections.Generic;

namespace JALLEVIO.SchedulerControl
{
    /// <summary>
    /// 任务的状态和优先级：代码对应显示的文字。任务中保存代码，列表中显示文字；第一项是新任务的默认值。
    /// </summary>
    internal static class Tools
    {
        /// <summary>
        /// 任务状态
        /// </summary>
        internal static Dictionary<string, string> TaskStatus()
        {
            // A new dictionary is built on each call, so a caller may change the one it gets
            // without affecting other callers.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("Initial", "未开始");
            dic.Add("Dealing", "进行中");
            dic.Add("Dealed", "已完成");
            return dic;
        }

        /// <summary>
        /// 任务优先级
        /// </summary>
        internal static Dictionary<string, string> TaskPriority()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("Normal", "中");
            dic.Add("High", "高");
            dic.Add("Low", "低");
            return dic;
        }
    }
}
