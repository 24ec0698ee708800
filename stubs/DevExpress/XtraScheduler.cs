// Stand-in for the DevExpress WinForms scheduler (DevExpress.XtraScheduler), written from the
// program's calls. The storage keeps the appointments and checks their reminders every second: a
// reminder whose alert time has come raises ReminderAlert once, then the scheduler control bound to
// the storage shows the reminders window, where the user dismisses a reminder (the appointment then
// has none and AppointmentsChanged is raised) or snoozes it. The control draws the appointments of
// its active view: the day and work-week views as day columns by the hour, the week view as day
// cells, the month view as WeekCount rows of day cells and the timeline as bars over a week. A click
// selects the appointment under the mouse, one at a time (SelectionChanged); double-click, mouse and key events are
// those of the control. The date navigator is a month calendar whose picked date moves the
// scheduler. Options, rulers and border settings are kept and have no further effect; appointments
// are not edited, dragged or resized in the control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.UI;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, Week, Month, WorkWeek, Timeline }
    public enum RecurrentAppointmentAction { Ask, Occurrence, Series, Cancel }
    public enum AppointmentConflictsMode { Allowed, Forbidden, Custom }
    public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }
    public enum AllowDisplayAppointmentForm { Auto, Always, Never }
    public enum ResourceNavigatorVisibility { Auto, Always, Never }
    public enum AppointmentContinueArrowDisplayType { Auto, Never, Arrow, Text, ArrowWithText }

    /// <summary>A time scale beside a day view (kept, no further effect: the hours are always shown).</summary>
    public class TimeRuler
    {
    }

    /// <summary>A reminder of an appointment, due at AlertTime.</summary>
    public class Reminder
    {
        DateTime alertTime;
        internal bool Alerted;

        internal Reminder(Appointment appointment)
        {
            Appointment = appointment;
            alertTime = appointment.Start;
        }

        public Appointment Appointment { get; }

        /// <summary>When the reminder is due; a new time makes it due again.</summary>
        public DateTime AlertTime
        {
            get => alertTime;
            set { alertTime = value; Alerted = false; }
        }

        /// <summary>Removes the reminder from its appointment.</summary>
        public void Dismiss() => Appointment.HasReminder = false;

        public void Snooze(TimeSpan time) => AlertTime = DateTime.Now + time;
    }

    /// <summary>
    /// An appointment. Setting HasReminder gives it a reminder (due at its start) or removes it; in a
    /// storage that raises AppointmentsChanged. The other properties are set before it is added.
    /// </summary>
    public class Appointment
    {
        Reminder reminder;
        internal SchedulerStorage Storage;

        public string Subject { get; set; } = "";
        public string Description { get; set; } = "";
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDay { get; set; }

        /// <summary>The reminder; null when the appointment has none.</summary>
        public Reminder Reminder => reminder;

        public bool HasReminder
        {
            get => reminder != null;
            set
            {
                if (value == HasReminder) return;
                reminder = value ? new Reminder(this) : null;
                Storage?.OnAppointmentChanged(this);
            }
        }
    }

    /// <summary>The appointments of a storage.</summary>
    public class AppointmentCollection : Collection<Appointment>
    {
        readonly SchedulerStorage storage;

        internal AppointmentCollection(SchedulerStorage storage)
        {
            this.storage = storage;
        }

        protected override void InsertItem(int index, Appointment item)
        {
            base.InsertItem(index, item);
            item.Storage = storage;
            storage.OnListChanged();
        }

        protected override void ClearItems()
        {
            foreach (Appointment a in this) a.Storage = null;
            base.ClearItems();
            storage.OnListChanged();
        }
    }

    /// <summary>A reminder that has come due, with its appointment.</summary>
    public class ReminderAlertNotification
    {
        internal ReminderAlertNotification(Reminder reminder)
        {
            Reminder = reminder;
        }

        public Reminder Reminder { get; }
        public Appointment ActualAppointment => Reminder.Appointment;
    }

    public delegate void ReminderEventHandler(object sender, ReminderEventArgs e);

    public class ReminderEventArgs : EventArgs
    {
        internal ReminderEventArgs(List<ReminderAlertNotification> notifications)
        {
            AlertNotifications = notifications.AsReadOnly();
        }

        public ReadOnlyCollection<ReminderAlertNotification> AlertNotifications { get; }
    }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

    public class PersistentObjectsEventArgs : EventArgs
    {
        internal PersistentObjectsEventArgs(params Appointment[] objects)
        {
            Objects = Array.AsReadOnly(objects);
        }

        public ReadOnlyCollection<Appointment> Objects { get; }
    }

    /// <summary>Keeps the appointments and raises their reminders when due (checked every second).</summary>
    public class SchedulerStorage : Component, ISupportInitialize
    {
        readonly Timer reminderTimer = new Timer { Interval = 1000 };

        public SchedulerStorage(IContainer container)
        {
            container?.Add(this);
            Appointments = new AppointmentCollection(this);
            reminderTimer.Tick += delegate { CheckReminders(); };
            reminderTimer.Start();
        }

        public AppointmentCollection Appointments { get; }

        public event ReminderEventHandler ReminderAlert;
        public event PersistentObjectsEventHandler AppointmentsChanged;

        /// <summary>Raised for the controls showing the storage when its appointments change.</summary>
        internal event EventHandler Changed;

        internal void OnListChanged() => Changed?.Invoke(this, EventArgs.Empty);

        internal void OnAppointmentChanged(Appointment appointment)
        {
            AppointmentsChanged?.Invoke(this, new PersistentObjectsEventArgs(appointment));
            OnListChanged();
        }

        /// <summary>Raises ReminderAlert once for the reminders that have come due.</summary>
        void CheckReminders()
        {
            DateTime now = DateTime.Now;
            var due = Appointments.Where(a => a.Reminder != null && !a.Reminder.Alerted && a.Reminder.AlertTime <= now)
                .Select(a => new ReminderAlertNotification(a.Reminder)).ToList();
            if (due.Count == 0) return;
            foreach (ReminderAlertNotification n in due) n.Reminder.Alerted = true;
            ReminderAlert?.Invoke(this, new ReminderEventArgs(due));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) reminderTimer.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Settings common to the views.</summary>
    public class SchedulerViewBase
    {
        public bool Enabled { get; set; } = true;
    }

    public class DayView : SchedulerViewBase
    {
        public int DayCount { get; set; } = 1;
        public bool ShowMoreButtons { get; set; } = true;
        public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>();
    }

    public class WorkWeekView : DayView
    {
    }

    public class AppointmentDisplayOptions
    {
        public AppointmentContinueArrowDisplayType ContinueArrowDisplayType { get; set; }
    }

    public class WeekView : SchedulerViewBase
    {
        public bool ShowMoreButtons { get; set; } = true;
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
    }

    public class MonthView : WeekView
    {
        public int WeekCount { get; set; } = 4;
    }

    public class TimelineView : SchedulerViewBase
    {
    }

    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public WeekView WeekView { get; } = new WeekView();
        public MonthView MonthView { get; } = new MonthView();
        public TimelineView TimelineView { get; } = new TimelineView();
    }

    public class SchedulerOptionsBehavior
    {
        public RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; }
    }

    /// <summary>What the user may do with appointments (kept: the stand-in only selects them).</summary>
    public class SchedulerOptionsCustomization
    {
        public AppointmentConflictsMode AllowAppointmentConflicts { get; set; }
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; } = true;
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
    }

    public class ResourceNavigator
    {
        public ResourceNavigatorVisibility Visibility { get; set; }
    }

    /// <summary>The calendar: draws the storage's appointments in the active view from Start.</summary>
    public class SchedulerControl : Control, ISupportInitialize
    {
        SchedulerStorage storage;
        SchedulerViewType activeViewType = SchedulerViewType.Day;
        DateTime start = DateTime.Today;
        readonly List<Appointment> selected = new List<Appointment>();
        List<AppointmentViewInfo> shown = new List<AppointmentViewInfo>();
        RemindersForm remindersForm;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable, true);
            BackColor = Color.White;
        }

        public BorderStyles BorderStyle { get; set; }
        /// <summary>The bar manager of the menus (kept, no further effect).</summary>
        public object MenuManager { get; set; }
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public ResourceNavigator ResourceNavigator { get; } = new ResourceNavigator();
        public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();

        public SchedulerViewType ActiveViewType
        {
            get => activeViewType;
            set { activeViewType = value; Invalidate(); }
        }

        /// <summary>The first day shown (the week and month views begin on its Monday).</summary>
        public DateTime Start
        {
            get => start;
            set { start = value.Date; Invalidate(); }
        }

        public SchedulerStorage Storage
        {
            get => storage;
            set
            {
                if (storage != null)
                {
                    storage.Changed -= OnStorageChanged;
                    storage.ReminderAlert -= OnReminderAlert;
                }
                storage = value;
                if (storage != null)
                {
                    storage.Changed += OnStorageChanged;
                    storage.ReminderAlert += OnReminderAlert;
                }
                OnStorageChanged(this, EventArgs.Empty);
            }
        }

        public ReadOnlyCollection<Appointment> SelectedAppointments => selected.AsReadOnly();

        public event EventHandler SelectionChanged;

        void OnStorageChanged(object sender, EventArgs e)
        {
            if (selected.RemoveAll(a => storage == null || !storage.Appointments.Contains(a)) > 0)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        /// <summary>Shows the reminders that came due in the reminders window.</summary>
        void OnReminderAlert(object sender, ReminderEventArgs e)
        {
            if (remindersForm == null || remindersForm.IsDisposed)
                remindersForm = new RemindersForm();
            remindersForm.Add(e.AlertNotifications);
            if (!remindersForm.Visible) remindersForm.Show();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            Appointment hit = shown.LastOrDefault(v => v.Bounds.Contains(e.Location))?.Appointment;
            selected.Clear();
            if (hit != null) selected.Add(hit);
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            base.OnMouseDown(e);
        }

        protected override bool IsInputKey(Keys keyData) => keyData == Keys.Delete || keyData == Keys.Back || base.IsInputKey(keyData);

        /// <summary>The days the active view shows, first to last.</summary>
        List<DateTime> VisibleDays()
        {
            DateTime monday = start.AddDays(-(((int)start.DayOfWeek + 6) % 7));
            switch (activeViewType)
            {
                case SchedulerViewType.Day: return Days(start, Math.Max(1, Views.DayView.DayCount));
                case SchedulerViewType.WorkWeek: return Days(monday, 5);
                case SchedulerViewType.Week: return Days(monday, 7);
                case SchedulerViewType.Month: return Days(monday, 7 * Math.Max(1, Views.MonthView.WeekCount));
                default: return Days(start, 7);
            }
        }

        static List<DateTime> Days(DateTime first, int count) => Enumerable.Range(0, count).Select(i => first.AddDays(i)).ToList();

        /// <summary>The end of the appointment as drawn (an all-day one covers whole days).</summary>
        static DateTime EndOf(Appointment a) => a.AllDay ? (a.End > a.Start.Date ? a.End : a.Start.Date.AddDays(1)) : a.End;

        IEnumerable<Appointment> On(DateTime day) =>
            (storage?.Appointments ?? Enumerable.Empty<Appointment>()).Where(a => a.Start < day.AddDays(1) && (EndOf(a) > day || a.Start >= day))
                .OrderBy(a => a.Start);

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            var shownNow = new List<AppointmentViewInfo>();
            List<DateTime> days = VisibleDays();
            string title = activeViewType + ": " + days[0].ToShortDateString() + " - " + days[days.Count - 1].ToShortDateString();
            int headerHeight = Font.Height + 8;
            TextRenderer.DrawText(g, title, Font, new Rectangle(4, 0, Width - 8, headerHeight), ForeColor, TextFormatFlags.VerticalCenter);
            Rectangle area = Rectangle.FromLTRB(0, headerHeight, Width - 1, Height - 1);
            switch (activeViewType)
            {
                case SchedulerViewType.Day:
                case SchedulerViewType.WorkWeek:
                    AppointmentPainter.DrawDayColumns(g, Font, area, days, On, shownNow);
                    break;
                case SchedulerViewType.Timeline:
                    AppointmentPainter.DrawTimeline(g, Font, area, days, storage?.Appointments.Where(a => a.Start < days[0].AddDays(days.Count) && EndOf(a) > days[0]).OrderBy(a => a.Start).ToList()
                        ?? new List<Appointment>(), EndOf, shownNow);
                    break;
                default:
                    AppointmentPainter.DrawDayCells(g, Font, area, days, activeViewType == SchedulerViewType.Month ? 7 : days.Count, On, shownNow);
                    break;
            }
            foreach (AppointmentViewInfo v in shownNow)
                AppointmentPainter.DrawAppointment(g, Font, v, selected.Contains(v.Appointment));
            shown = shownNow;
            base.OnPaint(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A month calendar bound to a scheduler: the picked date becomes the scheduler's Start.</summary>
    public class DateNavigator : MonthCalendar
    {
        public DateNavigator()
        {
            MaxSelectionCount = 1;
        }

        public SchedulerControl SchedulerControl { get; set; }

        public DateTime DateTime
        {
            get => SelectionStart;
            set => SetDate(value);
        }

        protected override void OnDateSelected(DateRangeEventArgs e)
        {
            if (SchedulerControl != null) SchedulerControl.Start = e.Start;
            base.OnDateSelected(e);
        }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>Where an appointment is drawn in the scheduler control.</summary>
    public class AppointmentViewInfo
    {
        public AppointmentViewInfo(Appointment appointment, Rectangle bounds)
        {
            Appointment = appointment;
            Bounds = bounds;
        }

        public Appointment Appointment { get; }
        public Rectangle Bounds { get; }
    }

    /// <summary>Lays out and draws the views of the scheduler control.</summary>
    static class AppointmentPainter
    {
        const int RulerWidth = 44;

        static void Header(Graphics g, Font font, Rectangle r, string text)
        {
            g.FillRectangle(SystemBrushes.Control, r);
            g.DrawRectangle(SystemPens.ControlDark, r);
            TextRenderer.DrawText(g, text, font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>Day columns by the hour (all-day appointments in a strip at the top), a time ruler on the left.</summary>
        public static void DrawDayColumns(Graphics g, Font font, Rectangle area, List<DateTime> days, Func<DateTime, IEnumerable<Appointment>> on,
            List<AppointmentViewInfo> shown)
        {
            int head = font.Height + 6, strip = font.Height + 6;
            int top = area.Top + head + strip;
            float hour = Math.Max(1f, (area.Bottom - top) / 24f);
            float width = (area.Width - RulerWidth) / (float)days.Count;
            for (int h = 0; h < 24; h++)
            {
                int y = top + (int)(h * hour);
                g.DrawLine(SystemPens.ControlLight, area.Left, y, area.Right, y);
                TextRenderer.DrawText(g, h.ToString("00") + ":00", font, new Point(area.Left + 2, y + 1), SystemColors.GrayText);
            }
            for (int i = 0; i < days.Count; i++)
            {
                int x = area.Left + RulerWidth + (int)(i * width);
                Header(g, font, new Rectangle(x, area.Top, (int)width, head), days[i].ToString("ddd M/d"));
                g.DrawLine(SystemPens.ControlDark, x, area.Top, x, area.Bottom);
                var lanes = new List<DateTime>();
                var placed = new List<Tuple<Appointment, int>>();
                foreach (Appointment a in on(days[i]))
                {
                    if (a.AllDay || a.Start < days[i] || a.End > days[i].AddDays(1))
                    {
                        shown.Add(new AppointmentViewInfo(a, new Rectangle(x + 2, area.Top + head + 2, (int)width - 4, strip - 4)));
                        continue;
                    }
                    int lane = lanes.FindIndex(end => end <= a.Start);
                    if (lane < 0) { lane = lanes.Count; lanes.Add(a.End); } else lanes[lane] = a.End;
                    placed.Add(Tuple.Create(a, lane));
                }
                float laneWidth = (width - 4) / Math.Max(1, lanes.Count);
                foreach (var p in placed)
                {
                    float y0 = top + (float)(p.Item1.Start - days[i]).TotalHours * hour;
                    float y1 = top + (float)(p.Item1.End - days[i]).TotalHours * hour;
                    shown.Add(new AppointmentViewInfo(p.Item1, new Rectangle(x + 2 + (int)(p.Item2 * laneWidth), (int)y0,
                        Math.Max(4, (int)laneWidth - 2), Math.Max(font.Height + 2, (int)(y1 - y0)))));
                }
            }
        }

        /// <summary>Day cells, columns to a row, each listing its appointments.</summary>
        public static void DrawDayCells(Graphics g, Font font, Rectangle area, List<DateTime> days, int columns,
            Func<DateTime, IEnumerable<Appointment>> on, List<AppointmentViewInfo> shown)
        {
            int rows = (days.Count + columns - 1) / columns, line = font.Height + 4;
            float w = area.Width / (float)columns, h = area.Height / (float)rows;
            for (int i = 0; i < days.Count; i++)
            {
                var cell = new Rectangle(area.Left + (int)(i % columns * w), area.Top + (int)(i / columns * h), (int)w, (int)h);
                g.DrawRectangle(SystemPens.ControlDark, cell);
                Header(g, font, new Rectangle(cell.X, cell.Y, cell.Width, line), days[i].ToString("ddd M/d"));
                int y = cell.Y + line + 2;
                foreach (Appointment a in on(days[i]))
                {
                    if (y + line > cell.Bottom) break;
                    shown.Add(new AppointmentViewInfo(a, new Rectangle(cell.X + 2, y, cell.Width - 4, line - 2)));
                    y += line;
                }
            }
        }

        /// <summary>A scale of days across, each appointment a bar on its own line.</summary>
        public static void DrawTimeline(Graphics g, Font font, Rectangle area, List<DateTime> days, List<Appointment> appointments,
            Func<Appointment, DateTime> endOf, List<AppointmentViewInfo> shown)
        {
            int line = font.Height + 6;
            float dayWidth = area.Width / (float)days.Count;
            for (int i = 0; i < days.Count; i++)
            {
                int x = area.Left + (int)(i * dayWidth);
                Header(g, font, new Rectangle(x, area.Top, (int)dayWidth, line), days[i].ToString("ddd M/d"));
                g.DrawLine(SystemPens.ControlLight, x, area.Top + line, x, area.Bottom);
            }
            double total = days.Count * 24.0;
            for (int i = 0; i < appointments.Count; i++)
            {
                Appointment a = appointments[i];
                double from = Math.Max(0, (a.Start - days[0]).TotalHours), to = Math.Min(total, (endOf(a) - days[0]).TotalHours);
                int x0 = area.Left + (int)(from / total * area.Width), x1 = area.Left + (int)(to / total * area.Width);
                shown.Add(new AppointmentViewInfo(a, new Rectangle(x0, area.Top + line + 4 + i * (line + 2), Math.Max(40, x1 - x0), line)));
            }
        }

        public static void DrawAppointment(Graphics g, Font font, AppointmentViewInfo v, bool selected)
        {
            Appointment a = v.Appointment;
            using (var back = new SolidBrush(selected ? Color.FromArgb(255, 224, 160) : Color.FromArgb(210, 228, 255)))
                g.FillRectangle(back, v.Bounds);
            g.DrawRectangle(selected ? Pens.DarkOrange : Pens.SteelBlue, v.Bounds);
            string text = (a.AllDay ? "" : a.Start.ToString("HH:mm") + " ") + a.Subject + (a.HasReminder ? " (!)" : "");
            TextRenderer.DrawText(g, text, font, v.Bounds, Color.Black, TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>The reminders that came due: the user dismisses or snoozes the one picked (the first if none is).</summary>
    public class RemindersForm : Form
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, FormattingEnabled = true };
        readonly Button dismiss = new Button { Text = "Dismiss", Width = 90 };
        readonly Button snooze = new Button { Text = "Snooze 5 min", Width = 110 };

        public RemindersForm()
        {
            Text = "Reminder";
            Size = new Size(360, 220);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(snooze);
            buttons.Controls.Add(dismiss);
            Controls.Add(list);
            Controls.Add(buttons);
            list.Format += (s, e) =>
            {
                Appointment a = ((ReminderAlertNotification)e.ListItem).ActualAppointment;
                e.Value = a.Start.ToString("g") + "  " + a.Subject;
            };
            dismiss.Click += delegate { Take()?.Reminder.Dismiss(); };
            snooze.Click += delegate { Take()?.Reminder.Snooze(TimeSpan.FromMinutes(5)); };
        }

        internal void Add(IEnumerable<ReminderAlertNotification> notifications)
        {
            foreach (ReminderAlertNotification n in notifications) list.Items.Add(n);
            if (list.SelectedIndex < 0 && list.Items.Count > 0) list.SelectedIndex = 0;
        }

        /// <summary>Takes the picked notification off the list; the window closes when none is left.</summary>
        ReminderAlertNotification Take()
        {
            var n = (list.SelectedItem ?? (list.Items.Count > 0 ? list.Items[0] : null)) as ReminderAlertNotification;
            if (n != null) list.Items.Remove(n);
            if (list.Items.Count == 0) Close();
            else list.SelectedIndex = 0;
            return n;
        }
    }
}
