/*
 * Shows a dialog for creating or editing one task record. The constructor stores the database and
 * UI helpers and an id. On Load the status and priority lists are filled from Tools dictionaries
 * and default times are set. If the id is non-empty, the stored record is read with GetTasks and
 * copied into the controls. The four date/time change handlers are attached only after that, so
 * neither the defaults nor the loaded values pass through the end-after-start check. Save turns
 * the controls into a Task with PackTask, then updates the record for a known id or inserts it
 * otherwise, raises OnRefreshTaskList and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IxdaVia;

namespace JALLEVIO.SchedulerControl
{
    /// <summary>
    /// 创建任务窗口
    /// </summary>
    internal partial class TaskView : XtraForm
    {
        /// <summary>
        /// 刷新任务事件
        /// </summary>
        internal delegate void RefreshTaskList();
        /// <summary>
        /// Raised in btnSave_Click right after the add or update call, before the form closes.
        /// </summary>
        internal event RefreshTaskList OnRefreshTaskList;

        /// <summary>
        /// 数据库操作对象
        /// </summary>
        private DbOperation m_DbOperation;
        /// <summary>
        /// 界面方法对象
        /// </summary>
        private UIMethods m_UIMethods;
        /// <summary>
        /// A null or empty id means a new task; any other value means the existing record with that
        /// id is edited. Load, PackTask and btnSave_Click all make the same test.
        /// </summary>
        private string m_id = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbOpt"></param>
        /// <param name="uiM"></param>
        /// <param name="id"></param>
        internal TaskView(DbOperation dbOpt, UIMethods uiM, string id)
        {
            InitializeComponent();
            m_DbOperation = dbOpt;
            m_UIMethods = uiM;
            m_id = id;
        }

        /// <summary>
        /// 加载调度任务控件基本信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskView_Load(object sender, EventArgs e)
        {
            InitialStatus();//加载状态
            InitialPriority();
            InitialOther();//加载其它信息

            // Runs after InitialOther, so the values of a stored record overwrite the default
            // times.
            if (m_id != null && !m_id.Equals(""))
            {
                ShowTaskInfo(m_id);
            }

            #region 事件注册
            // These are attached only after all initial values have been written. If they were
            // attached earlier, loading a record whose end is not after its start would move the
            // end.
            dateEditStartTime.DateTimeChanged += new EventHandler(dateEditStartTime_DateTimeChanged);
            timeEditStart.EditValueChanged += new EventHandler(timeEditStart_EditValueChanged);
            dateEditEndTime.DateTimeChanged += new EventHandler(dateEditEndTime_DateTimeChanged);
            timeEditEnd.EditValueChanged += new EventHandler(timeEditEnd_EditValueChanged);
            #endregion
        }

        /// <summary>
        /// 加载状态
        /// </summary>
        private void InitialStatus()
        {
            // Each dictionary key becomes the item's Value and is what PackTask saves as
            // Task.Status; the dictionary value is only the text shown in the list.
            Dictionary<string, string> tasksDic = Tools.TaskStatus();
            if (tasksDic != null && tasksDic.Count > 0)
            {
                ImageComboBoxItem imageItem;
                foreach (string key in tasksDic.Keys)
                {
                    imageItem = new ImageComboBoxItem();
                    imageItem.Value = key;
                    imageItem.Description = tasksDic[key];
                    cmbBoxStatus.Properties.Items.Add(imageItem);
                }
                if (cmbBoxStatus.Properties.Items.Count > 0)
                {
                    // Selecting the first item gives a default. The designer has already wired
                    // cmbBoxStatus_SelectedValueChanged, which reacts to selection changes and may
                    // set the percentage.
                    cmbBoxStatus.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fills the priority list the same way as InitialStatus; the key is stored as
        /// Task.Priority.
        /// </summary>
        private void InitialPriority()
        {
            Dictionary<string, string> dic = Tools.TaskPriority();
            if (dic != null && dic.Count > 0)
            {
                ImageComboBoxItem imageItem;
                foreach (string key in dic.Keys)
                {
                    imageItem = new ImageComboBoxItem();
                    imageItem.Value = key;
                    imageItem.Description = dic[key];
                    cmbBoxPriority.Properties.Items.Add(imageItem);
                }
                if (cmbBoxPriority.Properties.Items.Count > 0)
                {
                    cmbBoxPriority.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 加载其它控件的基本信息
        /// </summary>
        private void InitialOther()
        {
            // The end is one hour after the start, and the time editors take their time part from
            // the date editors. For example, at 23:30 the end becomes 00:30 and the end date
            // editor shows the next day.
            dateEditStartTime.DateTime = DateTime.Now;
            timeEditStart.Time = dateEditStartTime.DateTime;
            dateEditEndTime.DateTime = dateEditStartTime.DateTime.AddHours(1);
            timeEditEnd.Time = dateEditEndTime.DateTime;
            dateEditRemindDate.DateTime = DateTime.Now;
            timeEditRemindTime.Time = DateTime.Now;
        }

        /// <summary>
        /// 保存调度任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A subject made only of spaces counts as empty; the form stays open so the user can
            // correct it.
            if (txteditSubject.Text.Trim().Equals(""))
            {
                MessageBox.Show("主题不能为空！");
                return;
            }

            // If PackTask returns null, or no DbOperation was passed in, nothing is written and no
            // refresh is raised, but Close still runs.
            Task task = PackTask();
            if (m_DbOperation != null && task != null)
            {
                // The same non-empty-id test as PackTask chooses between update and insert.
                if (m_id!=null&&!m_id.Equals(""))
                {
                    m_DbOperation.UpdateObject(task);
                }
                else
                {
                    m_DbOperation.AddNewObject(task);
                }
                if (OnRefreshTaskList!=null)
                {
                    OnRefreshTaskList();
                }
            }
            this.Close();
        }

        /// <summary>
        /// 把任务封装存库
        /// </summary>
        /// <returns></returns>
        private Task PackTask()
        {
            try
            {
                Task task = new Task();
                if (m_id != null && !m_id.Equals(""))
                {
                    // For a new task the ID is not set here.
                    task.ID = m_id;
                }
                task.Subject = txteditSubject.Text;
                // For an all-day task only the date part is kept, so a start time of 14:00 is
                // stored as 00:00 of the chosen day and the time editors are ignored.
                if (checkEditTime.Checked)
                {
                    task.BeginDate = dateEditStartTime.DateTime.Date.ToString();
                    task.EndDate = dateEditEndTime.DateTime.Date.ToString();
                    task.IsAllDayTime = true;
                }
                else
                {
                    // The date part plus TimeSpan.Parse of the time editor's text; a date with
                    // "14:30:00" gives that day at 14:30. The value is stored with
                    // DateTime.ToString, and ShowTaskInfo reads it back with DateTime.Parse, so
                    // both sides depend on the same culture format.
                    task.BeginDate = dateEditStartTime.DateTime.Date.Add(TimeSpan.Parse(timeEditStart.Text)).ToString();
                    task.EndDate = dateEditEndTime.DateTime.Date.Add(TimeSpan.Parse(timeEditEnd.Text)).ToString();
                    task.IsAllDayTime = false;
                }
                task.Status = cmbBoxStatus.Value.ToString();
                task.Priority = cmbBoxPriority.Value.ToString();
                // Text that is not a whole number makes int.Parse throw. The catch below then logs
                // the error and PackTask returns null.
                task.SchedulePercent = int.Parse(textEditPecent.Text);
                task.HashReminder = checkEditRemind.Checked;
                // Reminder fields are filled only when a reminder is checked, and the sound path
                // only when voice is also checked. Otherwise they keep whatever defaults Task has.
                if (checkEditRemind.Checked)
                {
                    // RemindDate keeps only the date at midnight and RemindTime keeps the time
                    // editor's text; ShowTaskInfo puts the two back together.
                    task.RemindDate=dateEditRemindDate.DateTime.Date.ToString();
                    task.RemindTime=timeEditRemindTime.Text;
                    task.IsVoiceAlarm = checkEditVoice.Checked;
                    if (checkEditVoice.Checked)
                    {
                        task.AlarmVP = textEditVPath.Text.Trim();
                    }
                }
                task.Description = memoEditDescription.Text;
                return task;
            }
            catch (Exception ex)
            {
                // Any failure while building the task is appended to task.log with a timestamp,
                // and null is returned.
                Util.WriterLog(DateTime.Now.ToString()+"把新增的任务封装存库，出错：　"+ex.Message.ToString(),"task.log");
                return null;
            }
        }

        /// <summary>
        /// 把任务显示到窗口
        /// </summary>
        /// <param name="id"></param>
        private void ShowTaskInfo(string id)
        {
            try
            {
                if (m_DbOperation != null && m_UIMethods != null)
                {
                    // If no task is found for the id, the defaults from InitialOther stay on
                    // screen.
                    Task task = m_DbOperation.GetTasks(id);
                    if (task != null)
                    {
                        txteditSubject.Text = task.Subject;
                        // The time editors take the full stored values, and the date editors below
                        // take only their date part.
                        timeEditStart.Time = DateTime.Parse(task.BeginDate);
                        timeEditEnd.Time = DateTime.Parse(task.EndDate);
                        // Setting this to true runs checkEditTime_CheckedChanged, which disables
                        // the time editors. When it stays unchecked no handler runs, so the times
                        // set just above remain.
                        checkEditTime.Checked = task.IsAllDayTime;
                        dateEditStartTime.DateTime = DateTime.Parse(task.BeginDate).Date;
                        dateEditEndTime.DateTime = DateTime.Parse(task.EndDate).Date;
                        // Finds the item whose key equals the stored status. If none matches, the
                        // default selection stays.
                        for (int i = 0; i < cmbBoxStatus.Properties.Items.Count; i++)
                        {
                            if (((ImageComboBoxItem)cmbBoxStatus.Properties.Items[i]).Value.ToString().Equals(task.Status))
                            {
                                cmbBoxStatus.SelectedIndex = i;
                                break;
                            }
                        }
                        for (int i = 0; i < cmbBoxPriority.Properties.Items.Count; i++)
                        {
                            if (((ImageComboBoxItem)cmbBoxPriority.Properties.Items[i]).Value.ToString().Equals(task.Priority))
                            {
                                cmbBoxPriority.SelectedIndex = i;
                                break;
                            }
                        }
                        // This is written after both lists are selected, because the status
                        // handler may already have forced the percentage to 0 or 100; the stored
                        // value must win.
                        textEditPecent.Text = task.SchedulePercent.ToString();
                        // Checking the box runs checkEditRemind_CheckedChanged, which copies the
                        // start time into the reminder editors. The next lines must come after it
                        // so they overwrite that with the stored reminder.
                        checkEditRemind.Checked = task.HashReminder;
                        if (checkEditRemind.Checked)
                        {
                            dateEditRemindDate.DateTime = DateTime.Parse(task.RemindDate);
                            // Combines the date of RemindDate with the RemindTime text.
                            timeEditRemindTime.Time = DateTime.Parse(task.RemindDate).Date.Add(TimeSpan.Parse(task.RemindTime));
                            // Checking voice runs checkEditVoice_CheckedChanged, which puts in the
                            // default sound path. The stored path is assigned afterwards so it
                            // replaces that.
                            checkEditVoice.Checked = task.IsVoiceAlarm;
                            textEditVPath.Enabled = task.IsVoiceAlarm;
                            btnAlert.Enabled = task.IsVoiceAlarm;
                            if (checkEditVoice.Checked)
                            {
                                textEditVPath.Text = task.AlarmVP;
                            }
                        }
                        memoEditDescription.Text = task.Description;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString()+"把任务显示到窗口，出错：　"+ex.Message.ToString(),"task.log");
            }
        }

        /// <summary>
        /// 如果状态是完成，则完成率为100百分比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBoxStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            ImageComboBoxItem item = cmbBoxStatus.SelectedItem as ImageComboBoxItem;
            if (item != null)
            {
                // "Dealed" sets the percentage to 100 and "Initial" sets it to 0; any other status
                // leaves it unchanged.
                if (item.Value.ToString().Equals("Dealed"))
                {
                    textEditPecent.Text = "100";
                }
                else if (item.Value.ToString().Equals("Initial"))
                {
                    textEditPecent.Text = "0";
                }
            }
        }

        /// <summary>
        /// 输入的是否为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEditPecent_KeyDown(object sender, KeyEventArgs e)
        {
            // This tests the text as it is before the key is applied, and the pattern also matches
            // empty text. The 0–100 limit is enforced in textEditPecent_KeyUp.
            if (IsRegEx(@"^[0-9]*$", textEditPecent.Text))
            {
                e.SuppressKeyPress = false;
            }
        }

        /// <summary>
        /// 正则表达式验证
        /// </summary>
        /// <param name="regExValue"></param>
        /// <param name="itemValue"></param>
        /// <returns></returns>
        private bool IsRegEx(string regExValue, string itemValue)
        {
            try
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(regExValue);
                // A new Regex is built on every call; a pattern that cannot be parsed gives false
                // instead of throwing.
                return reg.IsMatch(itemValue) ? true : false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 选择声音文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditVoice_CheckedChanged(object sender, EventArgs e)
        {
            pnlVoice.Enabled = checkEditVoice.Checked;
            try
            {
                if (checkEditVoice.Checked)
                {
                    // Turning voice on puts in REMINDER.WAV from the sound folder under the
                    // application's start directory; the file is not checked to exist. Turning it
                    // off clears the path.
                    textEditVPath.Text = Application.StartupPath + @"\sound\REMINDER.WAV";
                }
                else
                {
                    textEditVPath.Text = "";
                }
                textEditVPath.Enabled = checkEditVoice.Checked;
                btnAlert.Enabled = checkEditVoice.Checked;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选择提醒的声音文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlert_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked. After a cancel, FileName keeps its previous
            // value, so the field gets the last chosen file again, or stays as it is if none was
            // chosen.
            openFileDialogVoice.ShowDialog();
            if (!openFileDialogVoice.FileName.Equals(""))
            {
                textEditVPath.Text = openFileDialogVoice.FileName;
            }
        }

        /// <summary>
        /// 输入的数值是否介于0~100之间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEditPecent_KeyUp(object sender, KeyEventArgs e)
        {
            int percent;
            // Clamps to 100 when the text is longer than three characters or parses above 100. For
            // example, "150" becomes "100", and "1000" is caught by its length.
            if (textEditPecent.Text.Length > 3 || (int.TryParse(textEditPecent.Text, out percent) && percent > 100))
            {
                e.SuppressKeyPress = false;
                textEditPecent.Text = "100";
            }
        }

        private void dateEditStartTime_DateTimeChanged(object sender, EventArgs e)
        {
            // Builds the full start and end from each date editor plus the parsed text of its time
            // editor. When the end is not after the start, the end becomes start plus one hour; a
            // start of 10:00 with an end of 09:00 on the same day gives 11:00. The start is never
            // moved.
            if ((dateEditEndTime.DateTime.Date.Add(TimeSpan.Parse(timeEditEnd.Text))).CompareTo(dateEditStartTime.DateTime.Date.Add(TimeSpan.Parse(timeEditStart.Text))) <= 0)
            {
                dateEditEndTime.DateTime = dateEditStartTime.DateTime.Date.Add(TimeSpan.Parse(timeEditStart.Text)).AddHours(1);
                timeEditEnd.Time = dateEditEndTime.DateTime;
            }
        }
        /// <summary>
        /// All four date/time editors send their changes to the same check, so editing either side
        /// keeps the end after the start.
        /// </summary>
        private void dateEditEndTime_DateTimeChanged(object sender, EventArgs e)
        {
            dateEditStartTime_DateTimeChanged(sender, e);
        }
        private void timeEditStart_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStartTime_DateTimeChanged(sender, e);
        }
        private void timeEditEnd_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStartTime_DateTimeChanged(sender, e);
        }

        /// <summary>
        /// 任务提醒参数初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditRemind_CheckedChanged(object sender, EventArgs e)
        {
            // panelControl1 holds the reminder date and time and the voice controls, and the
            // designer creates it disabled. Turning the reminder on sets the reminder to the
            // task's current start.
            panelControl1.Enabled = checkEditRemind.Checked;
            if (checkEditRemind.Checked)
            {
                DateTime dt = dateEditStartTime.DateTime.Date.Add(TimeSpan.Parse(timeEditStart.Text));
                dateEditRemindDate.DateTime = dt;
                timeEditRemindTime.Time = dt;
            }
        }

        /// <summary>
        /// 全天事件，则开始时间和结束时间只可输入日期，时间为灰色不可编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditTime_CheckedChanged(object sender, EventArgs e)
        {
            // All-day tasks disable the time editors. Turning all-day off resets the start to now
            // and the end to one hour later, replacing whatever times were there.
            timeEditStart.Enabled = !checkEditTime.Checked;
            timeEditEnd.Enabled = !checkEditTime.Checked;
            if (!checkEditTime.Checked)
            {
                timeEditStart.Time = DateTime.Now;
                timeEditEnd.Time = DateTime.Now.AddHours(1);
            }
        }

        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without saving and without raising OnRefreshTaskList.
            this.Close();
        }
    }
}
