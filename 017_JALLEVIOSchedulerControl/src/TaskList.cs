/*
 * Shows every task from DbOperation.ListTasks in a grid, opens TaskView to add or change one, and
 * deletes the focused one after a Yes/No confirmation. Adding, changing and deleting all end in
 * RefreshTaskList, which reloads the grid and then raises OnRefreshTaskLists so a schedule can
 * reload too. For changes made in TaskView, this happens through its OnRefreshTaskList event. The
 * DbOperation and UIMethods created here are handed to every TaskView this control opens.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace JALLEVIO.SchedulerControl
{
    /// <summary>
    /// 任务列表：列出全部任务，新增、修改、删除任务（任务窗口 TaskView）
    /// </summary>
    public partial class TaskList : XtraUserControl
    {
        /// <summary>
        /// 任务增删改后通知日程表刷新
        /// </summary>
        public delegate void On_RefreshTaskList();
        /// <summary>
        /// Raised after the grid has been reloaded, and only when something is subscribed.
        /// </summary>
        public event On_RefreshTaskList OnRefreshTaskLists;

        private DbOperation m_DbOperation = new DbOperation();
        private UIMethods m_UIMethods = new UIMethods();

        public TaskList()
        {
            InitializeComponent();
            // The grid is filled in the constructor, so the list shows as soon as the control is
            // made.
            ListTask();
        }

        /// <summary>
        /// 列出全部任务
        /// </summary>
        private void ListTask()
        {
            gridControlTask.DataSource = m_DbOperation.ListTasks().Tables[0];
        }

        /// <summary>
        /// 列表中选中的任务ID，没有选中时为空
        /// </summary>
        private string CurrentTaskId
        {
            get
            {
                DataRow row = gridViewTask.GetDataRow(gridViewTask.FocusedRowHandle);
                // Reads the "id" column of the focused row. With no row focused, GetDataRow gives
                // null, and the empty string then means nothing is selected.
                return row == null ? "" : row["id"].ToString();
            }
        }

        /// <summary>
        /// 新增任务
        /// </summary>
        public void AddTask()
        {
            // The empty id makes TaskView start a new task.
            ShowTaskView("");
        }

        /// <summary>
        /// 修改列表中选中的任务
        /// </summary>
        public void UpdateTask()
        {
            if (CurrentTaskId.Equals(""))
            {
                MessageBox.Show("请确认选中了一个要修改的任务！");
                return;
            }
            UpdateTask(CurrentTaskId);
        }

        /// <summary>
        /// 修改指定的任务
        /// </summary>
        public void UpdateTask(string id)
        {
            ShowTaskView(id);
        }

        /// <summary>
        /// 删除列表中选中的任务
        /// </summary>
        public void DeleteTask()
        {
            if (CurrentTaskId.Equals(""))
            {
                MessageBox.Show("请确认选中了一个要删除的任务！");
                return;
            }
            DeleteTask(CurrentTaskId);
        }

        /// <summary>
        /// 删除指定的任务
        /// </summary>
        public void DeleteTask(string id)
        {
            // Only an explicit No stops here, because the dialog offers just Yes and No.
            if (MessageBox.Show(this, "任务被删除后不能还原，确认执行删除操作吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            m_DbOperation.DeleteObject(id);
            RefreshTaskList();
        }

        /// <summary>
        /// 打开任务窗口，空ID为新增任务
        /// </summary>
        private void ShowTaskView(string id)
        {
            TaskView view = new TaskView(m_DbOperation, m_UIMethods, id);
            // Subscribing before ShowDialog lets saves made in the modal window reload this list
            // and notify the schedule.
            view.OnRefreshTaskList += new TaskView.RefreshTaskList(RefreshTaskList);
            view.ShowDialog();
        }

        /// <summary>
        /// 重新列出任务并通知日程表
        /// </summary>
        private void RefreshTaskList()
        {
            ListTask();
            if (OnRefreshTaskLists != null)
            {
                OnRefreshTaskLists();
            }
        }
    }
}
