namespace JALLEVIO.SchedulerControl
{
    partial class TaskView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskView));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txteditSubject = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEditStartTime = new DevExpress.XtraEditors.DateEdit();
            this.dateEditEndTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBoxStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBoxPriority = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditRemind = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlVoice = new DevExpress.XtraEditors.PanelControl();
            this.textEditVPath = new DevExpress.XtraEditors.TextEdit();
            this.btnAlert = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditVoice = new DevExpress.XtraEditors.CheckEdit();
            this.timeEditRemindTime = new DevExpress.XtraEditors.TimeEdit();
            this.dateEditRemindDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPecent = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditTime = new DevExpress.XtraEditors.CheckEdit();
            this.timeEditStart = new DevExpress.XtraEditors.TimeEdit();
            this.timeEditEnd = new DevExpress.XtraEditors.TimeEdit();
            this.openFileDialogVoice = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.txteditSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRemind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVoice)).BeginInit();
            this.pnlVoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditRemindTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRemindDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRemindDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPecent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditEnd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "标题 :";
            // 
            // txteditSubject
            // 
            this.txteditSubject.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txteditSubject.Location = new System.Drawing.Point(73, 13);
            this.txteditSubject.Name = "txteditSubject";
            this.txteditSubject.Size = new System.Drawing.Size(411, 21);
            this.txteditSubject.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "开始时间 :";
            // 
            // dateEditStartTime
            // 
            this.dateEditStartTime.EditValue = null;
            this.dateEditStartTime.Location = new System.Drawing.Point(73, 48);
            this.dateEditStartTime.Name = "dateEditStartTime";
            this.dateEditStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditStartTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditStartTime.Size = new System.Drawing.Size(88, 21);
            this.dateEditStartTime.TabIndex = 2;
            // 
            // dateEditEndTime
            // 
            this.dateEditEndTime.EditValue = null;
            this.dateEditEndTime.Location = new System.Drawing.Point(73, 82);
            this.dateEditEndTime.Name = "dateEditEndTime";
            this.dateEditEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditEndTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditEndTime.Size = new System.Drawing.Size(88, 21);
            this.dateEditEndTime.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 84);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "结束时间 :";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(330, 52);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "状态 :";
            // 
            // cmbBoxStatus
            // 
            this.cmbBoxStatus.Location = new System.Drawing.Point(366, 47);
            this.cmbBoxStatus.Name = "cmbBoxStatus";
            this.cmbBoxStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoxStatus.Size = new System.Drawing.Size(119, 21);
            this.cmbBoxStatus.TabIndex = 6;
            this.cmbBoxStatus.SelectedValueChanged += new System.EventHandler(this.cmbBoxStatus_SelectedValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(255, 84);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 14);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "优先级 :";
            // 
            // cmbBoxPriority
            // 
            this.cmbBoxPriority.Location = new System.Drawing.Point(305, 82);
            this.cmbBoxPriority.Name = "cmbBoxPriority";
            this.cmbBoxPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoxPriority.Size = new System.Drawing.Size(53, 21);
            this.cmbBoxPriority.TabIndex = 8;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(364, 84);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 14);
            this.labelControl6.TabIndex = 9;
            this.labelControl6.Text = "完成率 :";
            // 
            // checkEditRemind
            // 
            this.checkEditRemind.Location = new System.Drawing.Point(5, 117);
            this.checkEditRemind.Name = "checkEditRemind";
            this.checkEditRemind.Properties.Caption = "提醒 :";
            this.checkEditRemind.Size = new System.Drawing.Size(60, 19);
            this.checkEditRemind.TabIndex = 11;
            this.checkEditRemind.CheckedChanged += new System.EventHandler(this.checkEditRemind_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pnlVoice);
            this.panelControl1.Controls.Add(this.checkEditVoice);
            this.panelControl1.Controls.Add(this.timeEditRemindTime);
            this.panelControl1.Controls.Add(this.dateEditRemindDate);
            this.panelControl1.Enabled = false;
            this.panelControl1.Location = new System.Drawing.Point(73, 116);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(411, 27);
            this.panelControl1.TabIndex = 13;
            // 
            // pnlVoice
            // 
            this.pnlVoice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlVoice.Controls.Add(this.textEditVPath);
            this.pnlVoice.Controls.Add(this.btnAlert);
            this.pnlVoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlVoice.Location = new System.Drawing.Point(257, 0);
            this.pnlVoice.Name = "pnlVoice";
            this.pnlVoice.Size = new System.Drawing.Size(154, 27);
            this.pnlVoice.TabIndex = 17;
            // 
            // textEditVPath
            // 
            this.textEditVPath.Location = new System.Drawing.Point(0, 3);
            this.textEditVPath.Name = "textEditVPath";
            this.textEditVPath.Size = new System.Drawing.Size(126, 21);
            this.textEditVPath.TabIndex = 17;
            // 
            // btnAlert
            // 
            this.btnAlert.Image = ((System.Drawing.Image)(resources.GetObject("btnAlert.Image")));
            this.btnAlert.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAlert.Location = new System.Drawing.Point(129, 4);
            this.btnAlert.Name = "btnAlert";
            this.btnAlert.Size = new System.Drawing.Size(25, 19);
            this.btnAlert.TabIndex = 16;
            this.btnAlert.Click += new System.EventHandler(this.btnAlert_Click);
            // 
            // checkEditVoice
            // 
            this.checkEditVoice.Location = new System.Drawing.Point(180, 3);
            this.checkEditVoice.Name = "checkEditVoice";
            this.checkEditVoice.Properties.Caption = "声音提示 :";
            this.checkEditVoice.Size = new System.Drawing.Size(82, 19);
            this.checkEditVoice.TabIndex = 16;
            this.checkEditVoice.CheckedChanged += new System.EventHandler(this.checkEditVoice_CheckedChanged);
            // 
            // timeEditRemindTime
            // 
            this.timeEditRemindTime.EditValue = new System.DateTime(2008, 12, 3, 0, 0, 0, 0);
            this.timeEditRemindTime.Location = new System.Drawing.Point(91, 2);
            this.timeEditRemindTime.Name = "timeEditRemindTime";
            this.timeEditRemindTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditRemindTime.Size = new System.Drawing.Size(74, 21);
            this.timeEditRemindTime.TabIndex = 14;
            // 
            // dateEditRemindDate
            // 
            this.dateEditRemindDate.EditValue = null;
            this.dateEditRemindDate.Location = new System.Drawing.Point(1, 2);
            this.dateEditRemindDate.Name = "dateEditRemindDate";
            this.dateEditRemindDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditRemindDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditRemindDate.Size = new System.Drawing.Size(88, 21);
            this.dateEditRemindDate.TabIndex = 13;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(7, 150);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(32, 14);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "描述 :";
            // 
            // memoEditDescription
            // 
            this.memoEditDescription.ImeMode = System.Windows.Forms.ImeMode.On;
            this.memoEditDescription.Location = new System.Drawing.Point(73, 152);
            this.memoEditDescription.Name = "memoEditDescription";
            this.memoEditDescription.Size = new System.Drawing.Size(411, 108);
            this.memoEditDescription.TabIndex = 15;
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl8.LineVisible = true;
            this.labelControl8.Location = new System.Drawing.Point(3, 266);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(486, 14);
            this.labelControl8.TabIndex = 16;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(312, 293);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(412, 293);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // textEditPecent
            // 
            this.textEditPecent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textEditPecent.Location = new System.Drawing.Point(414, 82);
            this.textEditPecent.Name = "textEditPecent";
            this.textEditPecent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textEditPecent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditPecent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditPecent.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.textEditPecent.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.textEditPecent.Properties.IsFloatValue = false;
            this.textEditPecent.Properties.Mask.EditMask = "N00";
            this.textEditPecent.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.textEditPecent.Size = new System.Drawing.Size(49, 21);
            this.textEditPecent.TabIndex = 19;
            this.textEditPecent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEditPecent_KeyUp);
            this.textEditPecent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditPecent_KeyDown);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(473, 84);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(12, 14);
            this.labelControl9.TabIndex = 14;
            this.labelControl9.Text = "%";
            // 
            // checkEditTime
            // 
            this.checkEditTime.Location = new System.Drawing.Point(253, 50);
            this.checkEditTime.Name = "checkEditTime";
            this.checkEditTime.Properties.Caption = "全天事件";
            this.checkEditTime.Size = new System.Drawing.Size(69, 19);
            this.checkEditTime.TabIndex = 20;
            this.checkEditTime.CheckedChanged += new System.EventHandler(this.checkEditTime_CheckedChanged);
            // 
            // timeEditStart
            // 
            this.timeEditStart.EditValue = new System.DateTime(2008, 12, 3, 0, 0, 0, 0);
            this.timeEditStart.Location = new System.Drawing.Point(164, 49);
            this.timeEditStart.Name = "timeEditStart";
            this.timeEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditStart.Size = new System.Drawing.Size(74, 21);
            this.timeEditStart.TabIndex = 21;
            // 
            // timeEditEnd
            // 
            this.timeEditEnd.EditValue = new System.DateTime(2008, 12, 3, 0, 0, 0, 0);
            this.timeEditEnd.Location = new System.Drawing.Point(164, 81);
            this.timeEditEnd.Name = "timeEditEnd";
            this.timeEditEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditEnd.Size = new System.Drawing.Size(74, 21);
            this.timeEditEnd.TabIndex = 21;
            // 
            // openFileDialogVoice
            // 
            this.openFileDialogVoice.Filter = "声音文件|*.wav";
            // 
            // TaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 324);
            this.Controls.Add(this.timeEditEnd);
            this.Controls.Add(this.timeEditStart);
            this.Controls.Add(this.checkEditTime);
            this.Controls.Add(this.textEditPecent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.memoEditDescription);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.checkEditRemind);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.cmbBoxPriority);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cmbBoxStatus);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.dateEditEndTime);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dateEditStartTime);
            this.Controls.Add(this.txteditSubject);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TaskView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任务信息";
            this.Load += new System.EventHandler(this.TaskView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txteditSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRemind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlVoice)).EndInit();
            this.pnlVoice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditVPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditRemindTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRemindDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRemindDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPecent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditEnd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txteditSubject;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateEditStartTime;
        private DevExpress.XtraEditors.DateEdit dateEditEndTime;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbBoxStatus;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbBoxPriority;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit checkEditRemind;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TimeEdit timeEditRemindTime;
        private DevExpress.XtraEditors.DateEdit dateEditRemindDate;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit memoEditDescription;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SpinEdit textEditPecent;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit checkEditTime;
        private DevExpress.XtraEditors.TimeEdit timeEditStart;
        private DevExpress.XtraEditors.TimeEdit timeEditEnd;
        private DevExpress.XtraEditors.PanelControl pnlVoice;
        private DevExpress.XtraEditors.SimpleButton btnAlert;
        private DevExpress.XtraEditors.CheckEdit checkEditVoice;
        private DevExpress.XtraEditors.TextEdit textEditVPath;
        private System.Windows.Forms.OpenFileDialog openFileDialogVoice;
    }
}
