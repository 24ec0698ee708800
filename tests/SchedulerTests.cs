/*
 * Drives a task list and a calendar side by side in one host form, wired the way NewSchedule does
 * it: the calendar's add, modify and delete requests go to the task list, and the list's refresh
 * event goes back to the calendar. A 100 ms Windows Forms timer answers message boxes into
 * m_Dialogs through AnswerMessageBoxes. When a visible TaskView window appears, the timer hands it
 * once to m_OnDialog, so a test sets m_OnDialog before calling the list method that opens the
 * window. The constructor deletes every existing task and clears the recorded dialogs, so each
 * test starts from an empty list. Checks compare the grid's bound rows with the subjects in the
 * calendar's storage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using GaldaRia.Control;
using JALLEVIO.SchedulerControl;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The tasks (017) as the main window joins them: the calendar (Schedule) and the task list, and the fax list (010).</summary>
    [Collection("AgsConnection")]
    public class SchedulerTests : IDisposable
    {
        /// <summary>
        /// Texts of the message boxes the timer answered, in order; tests search these with
        /// Contains.
        /// </summary>
        private readonly List<string> m_Dialogs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so its handler also runs inside the modal
        /// loops that task windows and message boxes start; that is how a test's synchronous
        /// AddTask call gets answered.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        private readonly Form m_Host = new Form { Width = 1000, Height = 700 };
        private readonly TaskList m_List = new TaskList { Dock = DockStyle.Right, Width = 400 };
        /// <summary>
        /// Built in the constructor by NewSchedule, because its handlers refer to m_List.
        /// </summary>
        private readonly Schedule m_Schedule;
        /// <summary>What the user does in the next task window.</summary>
        private Action<Form> m_OnDialog;

        public SchedulerTests()
        {
            Servers.Start();
            m_Timer.Tick += delegate
            {
                AnswerMessageBoxes(m_Dialogs);
                // Matches by type name and only visible windows, so a TaskView that is hidden or
                // closing is not picked up.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "TaskView");
                Action<Form> act = m_OnDialog;
                if (dialog != null && act != null)
                {
                    // Cleared before act runs, so each queued action is used once; a window that
                    // opens later waits for the next assignment.
                    m_OnDialog = null;
                    act(dialog);
                }
            };
            // Started before the cleanup below, so the confirmation boxes raised by those deletes
            // are answered.
            m_Timer.Start();
            m_Schedule = NewSchedule();
            m_Host.Controls.Add(m_Schedule);
            m_Host.Controls.Add(m_List);
            m_Host.Show();
            // ToList snapshots the ids first, because each DeleteTask changes the grid being
            // enumerated.
            foreach (string id in Rows(m_List).Select(r => r["id"].ToString()).ToList())
                m_List.DeleteTask(id);
            // Drops the texts left by the cleanup deletes, so each test sees only its own dialogs.
            m_Dialogs.Clear();
        }

        public void Dispose()
        {
            // ToList is needed because disposing a form removes it from OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "TaskView" || f is RemindersForm).ToList())
                f.Dispose();
            // Disposing the host also disposes its child controls, the calendar and the list.
            m_Host.Dispose();
            m_Timer.Dispose();
        }

        /// <summary>The calendar as ComSchedule makes it, its requests handed to the task list.</summary>
        private Schedule NewSchedule()
        {
            Schedule schedule = new Schedule();
            // The restart test builds a second calendar through this same path and expects it to
            // hold the stored tasks.
            schedule.InitialTasks();
            schedule.DateNavgater = new DateNavigator();
            schedule.Dock = DockStyle.Fill;
            // The id is ignored for Add; any operation other than Add or Modify is handled as a
            // delete.
            schedule.OnUpdateTask += (op, id) =>
            {
                if (op == Schedule.TaskOperationType.Add) m_List.AddTask();
                else if (op == Schedule.TaskOperationType.Modify) m_List.UpdateTask(id);
                else m_List.DeleteTask(id);
            };
            // Each call subscribes its new calendar, so the second calendar built in the restart
            // test also listens to the list.
            m_List.OnRefreshTaskLists += schedule.RefeshTask;
            return schedule;
        }

        private static DataGridView Grid(Control owner, string name)
        {
            // The named control wraps exactly one DataGridView; Single throws if there is none or
            // more than one.
            return Get<Control>(owner, name).Controls.OfType<DataGridView>().Single();
        }

        private static List<DataRow> Rows(TaskList list)
        {
            // Each grid row is bound to a DataRowView, and its DataRow gives access to columns by
            // name, such as "id" and "Subject".
            return Grid(list, "gridControlTask").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
        }

        /// <summary>The subjects the calendar holds.</summary>
        private static List<string> Shown(Schedule schedule)
        {
            // Reads the storage, not the drawn view, so appointments outside the visible range
            // still count.
            return Get<SchedulerStorage>(schedule, "schedulerStorageAppointment").Appointments.Select(a => a.Subject).ToList();
        }

        private static void Click(Form form, string button)
        {
            // Fires the button's Click handlers through its OnClick method, using Raise.
            Raise(Get<Control>(form, button), "OnClick", EventArgs.Empty);
        }

        /// <summary>Adds a task in the task window, as the "new task" button does; more is what the user sets besides the subject.</summary>
        private void Add(string subject, Action<Form> more = null)
        {
            // The window exists only after AddTask opens it, so the steps are queued for the
            // timer; the assertions after AddTask rely on the window having saved by then.
            m_OnDialog = f =>
            {
                Get<TextEdit>(f, "txteditSubject").Text = subject;
                // Runs after the subject is set and before the save, so a caller can set any other
                // field.
                more?.Invoke(f);
                Click(f, "btnSave");
            };
            m_List.AddTask();
        }

        private void Focus(string subject)
        {
            DataGridView grid = Grid(m_List, "gridControlTask");
            // First throws when no row has the subject; setting CurrentCell moves the grid's
            // current row, and the parameterless UpdateTask and DeleteTask act on that row.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["Subject"].ToString() == subject).Cells[0];
        }

        [Fact]
        public void AddedTaskIsListedAndShownInTheCalendarAfterARestart()
        {
            Add("Visit customer A");
            Assert.Contains("Visit customer A", Rows(m_List).Select(r => r["Subject"].ToString()));
            // The calendar learns of the new task through the list's OnRefreshTaskLists event
            // wired in NewSchedule.
            Assert.Contains("Visit customer A", Shown(m_Schedule));
            // A fresh calendar stands for a restart; because the constructor emptied the list, it
            // must hold exactly this one subject.
            Schedule later = NewSchedule();
            Assert.Equal(new[] { "Visit customer A" }, Shown(later));
            // This calendar was never added to the host, so the host's Dispose would not reach it.
            later.Dispose();
        }

        [Fact]
        public void UpdatedTaskShowsItsNewValues()
        {
            Add("Visit customer B");
            Focus("Visit customer B");
            string loaded = null;
            // loaded captures what the window showed before the edit, which proves UpdateTask
            // opened the focused task.
            m_OnDialog = f =>
            {
                loaded = Get<TextEdit>(f, "txteditSubject").Text;
                Get<TextEdit>(f, "txteditSubject").Text = "Visit customer B again";
                // With index 2 of the status combo chosen, the list row is expected to show that
                // status text and "100%" in the column named Pecent.
                Get<ImageComboBoxEdit>(f, "cmbBoxStatus").SelectedIndex = 2;
                Click(f, "btnSave");
            };
            // The parameterless UpdateTask opens the row that Focus made current.
            m_List.UpdateTask();
            Assert.Equal("Visit customer B", loaded);
            DataRow row = Rows(m_List).Single();
            Assert.Equal("Visit customer B again", row["Subject"]);
            Assert.Equal("已完成", row["Status"]);
            Assert.Equal("100%", row["Pecent"]);
            Assert.Equal(new[] { "Visit customer B again" }, Shown(m_Schedule));
        }

        [Fact]
        public void DeletedTaskLeavesListAndCalendar()
        {
            Add("Visit customer C");
            Add("Visit customer D");
            Focus("Visit customer C");
            // DeleteTask asks for confirmation first; the timer answers it and records the text
            // checked next.
            m_List.DeleteTask();
            Assert.Contains(m_Dialogs, d => d.Contains("确认执行删除操作吗"));
            Assert.Equal(new[] { "Visit customer D" }, Rows(m_List).Select(r => r["Subject"].ToString()));
            Assert.Equal(new[] { "Visit customer D" }, Shown(m_Schedule));
        }

        [Fact]
        public void TaskWindowRefusesAnEmptySubjectAndKeepsTheEndAfterTheStart()
        {
            bool open = false;
            string end = null;
            // Run from the message loop, not the timer's tick, so that the timer answers the message box.
            m_OnDialog = f => f.BeginInvoke((Action)(() =>
            {
                Click(f, "btnSave");
                // After the refusal the window must still be open for the steps below.
                open = f.Visible;
                Get<TimeEdit>(f, "timeEditStart").Time = DateTime.Today.AddHours(10);
                // Opened after 23:00 the end falls on the next day: the end is set on the start's day.
                Get<DateEdit>(f, "dateEditEndTime").DateTime = DateTime.Today;
                // An end of 9:00 before the 10:00 start is expected to be moved to 11:00, one hour
                // after the start, which the assertion below checks.
                Get<TimeEdit>(f, "timeEditEnd").Time = DateTime.Today.AddHours(9);
                end = Get<TimeEdit>(f, "timeEditEnd").Text;
                // Closed without saving, so the list and the calendar stay empty.
                Click(f, "btnClose");
            }));
            m_List.AddTask();
            Assert.Contains(m_Dialogs, d => d.Contains("主题不能为空！"));
            Assert.True(open);
            Assert.Equal("11:00:00", end);
            Assert.Empty(Rows(m_List));
            Assert.Empty(Shown(m_Schedule));
        }

        [Fact]
        public void DueTaskPopsUpItsReminderWithItsSoundAndDismissingItEndsTheReminder()
        {
            // The log file is appended to; counting its lines first lets the check below read only
            // the lines this test adds.
            string log = Path.Combine(Application.StartupPath, "Log", "任务.log");
            int logged = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            string sound = null;
            // The reminder is due at the task's start, which the window sets to now.
            Add("Call customer E", f =>
            {
                Get<CheckEdit>(f, "checkEditRemind").Checked = true;
                Get<CheckEdit>(f, "checkEditVoice").Checked = true;
                // Reads the sound path that the window fills in for the voice alarm; the test then
                // requires that file to exist.
                sound = Get<TextEdit>(f, "textEditVPath").Text;
            });
            Assert.True(File.Exists(sound), sound);
            // Pump runs the message loop until the condition holds or 5000 ms pass, which gives
            // the reminder time to come due.
            Assert.True(Pump(() => Application.OpenForms.OfType<RemindersForm>().Any(), 5000));
            RemindersForm reminder = Application.OpenForms.OfType<RemindersForm>().Single();
            // The reminders form lists its notifications in a ListBox, and the first one must be
            // this task's appointment.
            Assert.Equal("Call customer E", ((ReminderAlertNotification)reminder.Controls.OfType<ListBox>().Single().Items[0]).ActualAppointment.Subject);
            // The voice alarm's sound ends without a fault, which the reminder handler would log.
            Assert.DoesNotContain((File.Exists(log) ? File.ReadAllLines(log) : new string[0]).Skip(logged), l => l.Contains("出错"));
            // The Dismiss button is found by its text inside the form's button panel.
            reminder.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Dismiss").PerformClick();
            Assert.False(reminder.Visible);
            // A new TaskList reloads its rows, so an empty RemindTime shows the dismissal was
            // stored and not only hidden; Single holds because the constructor emptied the list.
            TaskList again = new TaskList();
            Assert.Equal("", Rows(again).Single()["RemindTime"].ToString());
            again.Dispose();
        }

        [Fact]
        public void CalendarSwitchesBetweenItsViews()
        {
            Add("Visit customer F");
            SchedulerControl calendar = Get<SchedulerControl>(m_Schedule, "schedulerControlAppointment");
            foreach (SchedulerViewType view in new[] { SchedulerViewType.Day, SchedulerViewType.Week, SchedulerViewType.WorkWeek, SchedulerViewType.Month, SchedulerViewType.Timeline })
            {
                m_Schedule.ChangeViewType(view);
                Assert.Equal(view, calendar.ActiveViewType);
                // Drawing each view into a bitmap makes it paint, so a view that throws while
                // painting fails the test; the picture itself is discarded.
                using (Bitmap picture = new Bitmap(calendar.Width, calendar.Height))
                    calendar.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
            }
        }

        [Fact]
        public void FaxListShowsItsRows()
        {
            UcFax fax = new UcFax { Dock = DockStyle.Fill };
            m_Host.Controls.Add(fax);
            // UcFax fills its own grid; the test expects exactly six rows and checks the first
            // row's subject and its EmailSize text.
            List<DataRow> rows = Grid(fax, "gridControlFax").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
            Assert.Equal(6, rows.Count);
            Assert.Equal("关于公司资源整合的计划", rows[0]["Subject"]);
            Assert.Equal("等待发送", rows[0]["EmailSize"]);
        }
    }
}
