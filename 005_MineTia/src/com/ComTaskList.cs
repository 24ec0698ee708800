using System.Windows.Forms;
namespace MineTia.com
{
    /// <summary>
    /// The task list shown beside the calendar (the task centre).
    /// </summary>
    public class ComTaskList
    {
        private Frm_Main m_Frm_Main;
        private JALLEVIO.SchedulerControl.TaskList _taskList;
        public JALLEVIO.SchedulerControl.TaskList TaskList
        {
            get
            {
                SubscribeEvent();
                return _taskList;
            }
        }

        internal ComTaskList(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }

        /// <summary>
        /// Builds the task list once; later calls reuse it.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_taskList == null)
            {
                _taskList = new JALLEVIO.SchedulerControl.TaskList();
                _taskList.Dock = DockStyle.Fill;
            }
        }

    }
}
