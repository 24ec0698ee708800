namespace JALLEVIO.SchedulerControl
{
    partial class Schedule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Schedule));
            this.schedulerStorageAppointment = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.schedulerControlAppointment = new DevExpress.XtraScheduler.SchedulerControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemModify = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.popMenuTask = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorageAppointment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControlAppointment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuTask)).BeginInit();
            this.SuspendLayout();
            // 
            // schedulerStorageAppointment
            // 
            this.schedulerStorageAppointment.ReminderAlert += new DevExpress.XtraScheduler.ReminderEventHandler(this.schedulerStorageAppointment_ReminderAlert);
            this.schedulerStorageAppointment.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorageAppointment_AppointmentsChanged);
            // 
            // schedulerControlAppointment
            // 
            this.schedulerControlAppointment.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Week;
            this.schedulerControlAppointment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.schedulerControlAppointment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControlAppointment.Location = new System.Drawing.Point(0, 0);
            this.schedulerControlAppointment.MenuManager = this.barManager1;
            this.schedulerControlAppointment.Name = "schedulerControlAppointment";
            this.schedulerControlAppointment.OptionsBehavior.RecurrentAppointmentEditAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.Ask;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentConflicts = DevExpress.XtraScheduler.AppointmentConflictsMode.Forbidden;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.schedulerControlAppointment.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.OptionsCustomization.AllowDisplayAppointmentForm = DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Never;
            this.schedulerControlAppointment.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControlAppointment.ResourceNavigator.Visibility = DevExpress.XtraScheduler.ResourceNavigatorVisibility.Never;
            this.schedulerControlAppointment.Size = new System.Drawing.Size(766, 535);
            this.schedulerControlAppointment.Start = new System.DateTime(2008, 6, 30, 0, 0, 0, 0);
            this.schedulerControlAppointment.Storage = this.schedulerStorageAppointment;
            this.schedulerControlAppointment.TabIndex = 4;
            this.schedulerControlAppointment.Text = "schedulerControl1";
            this.schedulerControlAppointment.Views.DayView.DayCount = 3;
            this.schedulerControlAppointment.Views.DayView.ShowMoreButtons = false;
            this.schedulerControlAppointment.Views.DayView.TimeRulers.Add(timeRuler1);
            this.schedulerControlAppointment.Views.MonthView.WeekCount = 2;
            this.schedulerControlAppointment.Views.TimelineView.Enabled = false;
            this.schedulerControlAppointment.Views.WeekView.AppointmentDisplayOptions.ContinueArrowDisplayType = DevExpress.XtraScheduler.AppointmentContinueArrowDisplayType.Auto;
            this.schedulerControlAppointment.Views.WeekView.ShowMoreButtons = false;
            this.schedulerControlAppointment.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.schedulerControlAppointment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.schedulerControlAppointment_MouseUp);
            this.schedulerControlAppointment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.schedulerControlAppointment_KeyDown);
            this.schedulerControlAppointment.SelectionChanged += new System.EventHandler(this.schedulerControlAppointment_SelectionChanged);
            this.schedulerControlAppointment.DoubleClick += new System.EventHandler(this.schedulerControlAppointment_DoubleClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemModify,
            this.barButtonItemDelete,
            this.barButtonItemDel,
            this.barButtonItem1,
            this.barButtonItemAdd});
            this.barManager1.MaxItemId = 5;
            // 
            // barButtonItemModify
            // 
            this.barButtonItemModify.Caption = "修改";
            this.barButtonItemModify.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemModify.Glyph")));
            this.barButtonItemModify.Id = 0;
            this.barButtonItemModify.Name = "barButtonItemModify";
            this.barButtonItemModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemModify_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "删除";
            this.barButtonItemDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.Glyph")));
            this.barButtonItemDelete.Id = 1;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            // 
            // barButtonItemDel
            // 
            this.barButtonItemDel.Caption = "删除";
            this.barButtonItemDel.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDel.Glyph")));
            this.barButtonItemDel.Id = 2;
            this.barButtonItemDel.Name = "barButtonItemDel";
            this.barButtonItemDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDel_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItemAdd
            // 
            this.barButtonItemAdd.Caption = "新增";
            this.barButtonItemAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAdd.Glyph")));
            this.barButtonItemAdd.Id = 4;
            this.barButtonItemAdd.Name = "barButtonItemAdd";
            this.barButtonItemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAdd_ItemClick);
            // 
            // popMenuTask
            // 
            this.popMenuTask.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAdd),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemModify, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDel)});
            this.popMenuTask.Manager = this.barManager1;
            this.popMenuTask.Name = "popMenuTask";
            // 
            // Schedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.schedulerControlAppointment);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "Schedule";
            this.Size = new System.Drawing.Size(766, 535);
            this.Load += new System.EventHandler(this.Schedule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorageAppointment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControlAppointment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuTask)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorageAppointment;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControlAppointment;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemModify;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.PopupMenu popMenuTask;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAdd;
    }
}
