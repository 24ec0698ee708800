/*
 * Connects the schedule control to the main form's date navigator and keeps it in step with the
 * task list in both directions. The control is created and wired on first access. Adding, updating
 * or deleting a task in the schedule is passed to TaskList, and a refresh of the task list makes
 * the schedule reload its tasks.
 */
using JALLEVIO.SchedulerControl;
using MineTia.com;
using MineTia.Operation;

namespace MineTia.com
{
    public class ComSchedule
    {
        Frm_Main m_Frm_Main;
        private Schedule _schedule;

        public Schedule Schedule
        {
            get {
                // Any read creates and wires the schedule once.
                SubscribeEvent();
                return _schedule; 
            }
            
        }

        internal ComSchedule(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;

        }

        public void SubscribeEvent()
        {
            if (_schedule == null)
            {
                _schedule = new Schedule();
                _schedule.InitialTasks();
                _schedule.DateNavgater = m_Frm_Main.dateTask;
                _schedule.Dock = System.Windows.Forms.DockStyle.Fill;
                _schedule.OnUpdateTask += new Schedule.On_UpdateTask(_schedule_OnUpdateTask);
                // Reading ComTaskList.TaskList may create the task list; because this sits inside
                // the null check, the refresh handler is attached only once.
                m_Frm_Main.m_ComOperation.ComTaskList.TaskList.OnRefreshTaskLists += new TaskList.On_RefreshTaskList(TaskList_OnRefreshTaskLists);
            }
        }

        void TaskList_OnRefreshTaskLists()
        {
            // By the time a refresh event fires the schedule already exists, so this property read
            // does not create it again.
            Schedule.RefeshTask();
        }

        void _schedule_OnUpdateTask(Schedule.TaskOperationType opType, string taskID)
        {
            // Add and Update are passed on as they are; any other operation type is handled as a
            // delete of taskID.
            if (opType == Schedule.TaskOperationType.Add)
                m_Frm_Main.m_ComOperation.ComTaskList.TaskList.AddTask();
            else if (opType == Schedule.TaskOperationType.Update)
                m_Frm_Main.m_ComOperation.ComTaskList.TaskList.UpdateTask(taskID);
            else
                m_Frm_Main.m_ComOperation.ComTaskList.TaskList.DeleteTask(taskID);
        }


    }
}
