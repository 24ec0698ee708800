/*
 * Shows tasks in a scheduler that the designer makes read-only: creating, editing, dragging and
 * deleting appointments in the control are all turned off. Requests to add, modify or delete a
 * task are passed to the host through the OnUpdateTask event instead. Tasks reach the appointment
 * storage when the host calls InitialTasks or RefeshTask, which run DbOperation.ListTasks and then
 * UIMethods.InsertTask. Selection changes record m_currentTaskId, which the popup menu's modify
 * and delete items and the Backspace and Delete keys read. Storage events play a voice alarm for
 * reminders and write changed tasks back through DbOperation.UpdateObject; handler errors are
 * logged to a file and not rethrown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.UI;
using System.Data;
using IxdaVia;

namespace JALLEVIO.SchedulerControl
{
    public partial class Schedule : XtraUserControl
    {
        DbOperation m_DbOperation;
        UIMethods m_UIMethods;
        /// <summary>
        /// Holds the ID of the selected task; an empty string means no usable selection, and the
        /// modify and delete handlers refuse to act on it.
        /// </summary>
        string m_currentTaskId = string.Empty;
        #region 列出任务事件定义
        //操作指令
        public enum TaskOperationType
        {
            Add, 
            Modify, 
            Delete ,
            /// <summary>
            /// Update shares Modify's underlying value, so a subscriber cannot tell the two apart;
            /// the control itself only ever raises Add, Modify and Delete.
            /// </summary>
            Update = Modify,
        }

        //操作指令的委托
        public delegate void On_UpdateTask(TaskOperationType opType,string taskID);

        //将委托与一个Event绑定。
        public event On_UpdateTask OnUpdateTask;
        #endregion

        public Schedule()
        {
            // The wait dialog stays up while InitializeComponent builds the scheduler and bar
            // controls, and is disposed once the helpers exist.
            DevExpress.Utils.WaitDialogForm waitDialog = new DevExpress.Utils.WaitDialogForm();
            waitDialog.Caption = "请稍候,正在加载组件";
            InitializeComponent();
            if (m_DbOperation == null)
                m_DbOperation = new DbOperation();
            if (m_UIMethods == null)
                m_UIMethods = new UIMethods();

            waitDialog.Dispose();
        }
        private void Schedule_Load(object sender, EventArgs e)
        {            
            // Replaces the fixed start date set in the designer, so the view opens on today's
            // date.
            schedulerControlAppointment.Start = DateTime.Now.Date;
        }
        #region 页面控制
        private DevExpress.XtraScheduler.DateNavigator _DateNav;
        public DevExpress.XtraScheduler.DateNavigator DateNavgater
        {
            get { return _DateNav; }
            // The value must be non-null, because its DateTime and SchedulerControl are set
            // straight away; after this the navigator drives the scheduler's visible dates.
            set 
            { 
                _DateNav = value;
                _DateNav.DateTime = System.DateTime.Now;
                _DateNav.SchedulerControl = this.schedulerControlAppointment;
            }
        }
        private void _DateNav_Click(object sender, EventArgs e)
        {
        }

        #endregion
        #region 列出任务
        //列出任务，指定日期的任务
        private void ListTask(DateTime dt)
        {
            // Returns without changing the storage if either helper or the query result is null;
            // unlike the parameterless overload it leaves m_currentTaskId as it is.
            if (m_DbOperation == null) return;
            if (m_UIMethods == null) return;
            
            //取出数据
            DataSet dsTask = m_DbOperation.ListTasks(dt);
            if (dsTask == null) return;
            
            //设置数据
            m_UIMethods.InsertTask(schedulerStorageAppointment, dsTask);

        }

        //列出任务，全部任务
        private void ListTask()
        {
            if (m_DbOperation != null && m_UIMethods != null)
            {
                //取出数据
                DataSet dsTask = m_DbOperation.ListTasks();
                if (dsTask != null)
                {
                    //设置数据
                    m_UIMethods.InsertTask(schedulerStorageAppointment, dsTask);
                }
            }

            // Cleared after every load attempt, even when nothing was loaded, so modify or delete
            // cannot act on an ID selected before the reload.
            this.m_currentTaskId = "";
        }

        private void schedulerControlAppointment_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (schedulerControlAppointment.SelectedAppointments.Count > 0)
                {
                    for (int i = 0; i < schedulerControlAppointment.SelectedAppointments.Count; i++)
                    {
                        // The cast is not null-checked, so an appointment that is not a
                        // TaskAppointment throws here and ends up in the catch and the log.
                        TaskAppointment apt = schedulerControlAppointment.SelectedAppointments[i] as TaskAppointment;
                        if (apt.ID != null && !apt.ID.Equals(""))
                        {
                            if (OnUpdateTask != null)
                            {
                                // Raised once for each selected appointment that has an ID; the
                                // designer disables multi-select, so this is normally a single
                                // call.
                                OnUpdateTask(TaskOperationType.Modify, apt.ID);
                            }

                        }
                    }

                }
            }
            catch(Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "任务提醒，检测是否声音提示，出错：\u3000" + ex.Message.ToString(), "任务.log");
            }

            
        }
        #endregion
        #region 表的事件
        //任务提醒提示窗
        private void schedulerStorageAppointment_ReminderAlert(object sender, ReminderEventArgs e)
        {
            try
            {
                // Each alert is checked on its own, and a sound plays only when its appointment is
                // a TaskAppointment with IsVoiceAlarm set and a non-empty AlarmVP.
                for (int i = 0; i < e.AlertNotifications.Count; i++)
                {
                    ReminderAlertNotification notify = e.AlertNotifications[i];
                    if(notify != null && notify.ActualAppointment != null)
                    {
                        TaskAppointment apt = notify.ActualAppointment as TaskAppointment;
                        if(apt.IsVoiceAlarm && apt.AlarmVP != null && !apt.AlarmVP.Equals(""))
                        {
                            Util.Play(apt.AlarmVP);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "任务提醒，检测是否声音提示，出错：\u3000" + ex.Message.ToString(), "任务.log");
            }
            

        }

        //任务提醒 关闭提醒后更新任务
        private void schedulerStorageAppointment_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            try
            {
                for (int i = 0; i < e.Objects.Count; i++)
                {
                    TaskAppointment apt = e.Objects[i] as TaskAppointment;
                    // Only changed appointments that no longer carry a reminder and that have an
                    // ID are written back, by ID, through UpdateObject.
                    if (apt.Reminder == null && apt.ID != null && !apt.ID.Equals(""))
                    {
                        m_DbOperation.UpdateObject(apt.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "修改任务提醒框所提醒的任务，修改数据库出错：\u3000" + ex.Message.ToString(), "任务.log");
            }
        }

        private void schedulerControlAppointment_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (schedulerControlAppointment.SelectedAppointments.Count > 0)
                {
                    // Each pass overwrites m_currentTaskId, so only the last selected appointment
                    // counts: with A (ID "7") then B (no ID) selected, the result is "".
                    for (int index = 0; index < schedulerControlAppointment.SelectedAppointments.Count; index++)
                    {
                        TaskAppointment apt = schedulerControlAppointment.SelectedAppointments[index] as TaskAppointment;
                        if (apt != null && apt.ID != null && !apt.ID.Equals(""))
                        {
                            m_currentTaskId = apt.ID;
                        }
                        else
                        { 
                            m_currentTaskId = "";
                        }
                    }
                }
                else
                {
                    m_currentTaskId = "";
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "修改任务提醒框所提醒的任务，修改数据库出错：\u3000" + ex.Message.ToString(), "任务.log");
            }
        }
        #endregion
        #region  事件定义
        private void schedulerControlAppointment_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what ShowPopup expects,
                // so the menu opens at the cursor wherever the click fell.
                popMenuTask.ShowPopup(Control.MousePosition);
            }
        }
        #region 弹出菜单
        
        private void barButtonItemAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (OnUpdateTask != null)
            {
                // An empty ID is passed because no task exists yet; the host decides what a new
                // task contains.
                OnUpdateTask(TaskOperationType.Add,"");
            }
        }
        private void barButtonItemModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The guard relies on m_currentTaskId never being null; every assignment in this class
            // sets either an ID or "".
            if (this.m_currentTaskId.Equals(""))
            {
                MessageBox.Show("请确认选中了一个要修改的任务！");
                return;
            }
            if (OnUpdateTask != null)
            {
                OnUpdateTask(TaskOperationType.Modify,this.m_currentTaskId);
            }
        }
        private void barButtonItemDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.m_currentTaskId.Equals(""))
            {
                MessageBox.Show("请确认选中了一个要删除的任务！");
                return;
            }
            if (OnUpdateTask != null)
            {
                OnUpdateTask(TaskOperationType.Delete,this.m_currentTaskId);
            }
        }
        #endregion

        private void schedulerControlAppointment_KeyDown(object sender, KeyEventArgs e)
        {
            bool _bFlag = false;
            // KeyValue 8 is Backspace and 46 is Delete; both go through the same delete path as
            // the menu item, including its empty-selection message.
            switch (e.KeyValue)
            {
                case 8: //BackSpace
                    _bFlag = true;
                    break;
                case 46:    //Del
                    _bFlag = true;
                    break;
                default:
                    break;
            }
            if (_bFlag)
            {
                // Null arguments are passed because the delete handler reads only m_currentTaskId
                // and never its sender or event args.
                barButtonItemDel_ItemClick(null,null);
            }
        }
        #endregion
        #region 重载任务，改变显示方式
        /// <summary>
        /// InitialTasks and RefeshTask both end in ListTask(), which reloads every task rather than
        /// only those for one date.
        /// </summary>
        public void InitialTasks()
        {
            RefeshTask();
        }
        public void RefeshTask()
        {
            ListTask();
        }
        public void ChangeViewType(SchedulerViewType vType)
        {
            // Switches the view in code; this still works for the timeline view even though the
            // designer disables it in the view list.
            this.schedulerControlAppointment.ActiveViewType = vType;
        }
        #endregion
    }
}
