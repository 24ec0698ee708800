namespace CyteVia.UserControl
{
    partial class UserControl_MsgMain
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_MsgMain));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.sbtn_saveSendList = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_ClearPhone = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_importList = new DevExpress.XtraEditors.SimpleButton();
            this.lblPhoneCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.memo_Telephone = new DevExpress.XtraEditors.MemoEdit();
            this.发送内容 = new System.Windows.Forms.GroupBox();
            this.txt_msg = new DevExpress.XtraEditors.MemoEdit();
            this.panel_setTerm = new DevExpress.XtraEditors.PanelControl();
            this.date_term_Begindate = new DevExpress.XtraEditors.DateEdit();
            this.date_term_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.date_term_BeginTime = new DevExpress.XtraEditors.TimeEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmb_DayOfYear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ck_days = new DevExpress.XtraEditors.CheckEdit();
            this.sp_days = new DevExpress.XtraEditors.SpinEdit();
            this.ck_year = new DevExpress.XtraEditors.CheckEdit();
            this.ck_Month = new DevExpress.XtraEditors.CheckEdit();
            this.cmb_month = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmb_monthOfYear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ck_week = new DevExpress.XtraEditors.CheckEdit();
            this.cmb_weekDay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panel_Settime = new DevExpress.XtraEditors.PanelControl();
            this.date_time_SendDate = new DevExpress.XtraEditors.DateEdit();
            this.date_time_SendTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSignature = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.ck_Description = new DevExpress.XtraEditors.CheckEdit();
            this.ck_ClearMsg = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.but_Send = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.ck_SendCycle = new DevExpress.XtraEditors.CheckEdit();
            this.ck_SendTime = new DevExpress.XtraEditors.CheckEdit();
            this.ck_SendNow = new DevExpress.XtraEditors.CheckEdit();
            this.sbtn_ClearMsg = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.treeList_Contact = new DevExpress.XtraTreeList.TreeList();
            this.item_Name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_sex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_Company = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_MobilePhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_Controy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_city = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_Email = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_address = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_Birthday = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.item_IM = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar_FindFiled = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bar_FindKey = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bar_birthday = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.bar_Find = new DevExpress.XtraBars.BarButtonItem();
            this.bar_AllSelect = new DevExpress.XtraBars.BarButtonItem();
            this.bar_UnSelect = new DevExpress.XtraBars.BarButtonItem();
            this.but_AllContact = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Telephone.Properties)).BeginInit();
            this.发送内容.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_msg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_setTerm)).BeginInit();
            this.panel_setTerm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_Begindate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_Begindate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_EndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_BeginTime.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_DayOfYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_days.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp_days.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_year.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_Month.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_month.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_monthOfYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_week.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_weekDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Settime)).BeginInit();
            this.panel_Settime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_time_SendDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_time_SendDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_time_SendTime.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_ClearMsg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck_SendCycle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_SendTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_SendNow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Contact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.groupBox3);
            this.panelControl1.Controls.Add(this.发送内容);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 89);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(780, 545);
            this.panelControl1.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.sbtn_saveSendList);
            this.groupBox3.Controls.Add(this.sbtn_ClearPhone);
            this.groupBox3.Controls.Add(this.sbtn_importList);
            this.groupBox3.Controls.Add(this.lblPhoneCount);
            this.groupBox3.Controls.Add(this.labelControl16);
            this.groupBox3.Controls.Add(this.labelControl2);
            this.groupBox3.Controls.Add(this.memo_Telephone);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(780, 117);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "接收人";
            this.groupBox3.Resize += new System.EventHandler(this.groupBox3_Resize);
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // sbtn_saveSendList
            // 
            this.sbtn_saveSendList.Location = new System.Drawing.Point(553, 11);
            this.sbtn_saveSendList.Name = "sbtn_saveSendList";
            this.sbtn_saveSendList.Size = new System.Drawing.Size(35, 29);
            this.sbtn_saveSendList.TabIndex = 84;
            this.sbtn_saveSendList.Text = "保存";
            this.sbtn_saveSendList.ToolTip = "保存列表";
            this.sbtn_saveSendList.Click += new System.EventHandler(this.sbtn_saveSendList_Click);
            // 
            // sbtn_ClearPhone
            // 
            this.sbtn_ClearPhone.Location = new System.Drawing.Point(479, 11);
            this.sbtn_ClearPhone.Name = "sbtn_ClearPhone";
            this.sbtn_ClearPhone.Size = new System.Drawing.Size(35, 29);
            this.sbtn_ClearPhone.TabIndex = 82;
            this.sbtn_ClearPhone.Text = "清空";
            this.sbtn_ClearPhone.ToolTip = "清空号码";
            this.sbtn_ClearPhone.Click += new System.EventHandler(this.sbtn_ClearPhone_Click);
            // 
            // sbtn_importList
            // 
            this.sbtn_importList.Location = new System.Drawing.Point(516, 11);
            this.sbtn_importList.Name = "sbtn_importList";
            this.sbtn_importList.Size = new System.Drawing.Size(35, 29);
            this.sbtn_importList.TabIndex = 83;
            this.sbtn_importList.Text = "导入";
            this.sbtn_importList.ToolTip = "导入列表";
            this.sbtn_importList.Click += new System.EventHandler(this.sbtn_importList_Click);
            // 
            // lblPhoneCount
            // 
            this.lblPhoneCount.Location = new System.Drawing.Point(76, 40);
            this.lblPhoneCount.Name = "lblPhoneCount";
            this.lblPhoneCount.Size = new System.Drawing.Size(7, 14);
            this.lblPhoneCount.TabIndex = 81;
            this.lblPhoneCount.Text = "0";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(4, 40);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(72, 14);
            this.labelControl16.TabIndex = 80;
            this.labelControl16.Text = "接收者总数：";
            // 
            // labelControl2
            // 
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(3, 18);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(218, 14);
            this.labelControl2.TabIndex = 75;
            this.labelControl2.Text = "提示：号码结尾用分号(;)隔开或按回车键";
            // 
            // memo_Telephone
            // 
            this.memo_Telephone.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.memo_Telephone.EditValue = "";
            this.memo_Telephone.ImeMode = System.Windows.Forms.ImeMode.On;
            this.memo_Telephone.Location = new System.Drawing.Point(3, 60);
            this.memo_Telephone.Name = "memo_Telephone";
            this.memo_Telephone.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.memo_Telephone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.memo_Telephone.Size = new System.Drawing.Size(774, 54);
            this.memo_Telephone.TabIndex = 3;
            this.memo_Telephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.memo_Telephone_KeyPress);
            this.memo_Telephone.TextChanged += new System.EventHandler(this.memo_Telephone_TextChanged);
            // 
            // 发送内容
            // 
            this.发送内容.Controls.Add(this.txt_msg);
            this.发送内容.Controls.Add(this.panel_setTerm);
            this.发送内容.Controls.Add(this.panel_Settime);
            this.发送内容.Controls.Add(this.panel1);
            this.发送内容.Controls.Add(this.panelControl3);
            this.发送内容.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.发送内容.Location = new System.Drawing.Point(0, 117);
            this.发送内容.Name = "发送内容";
            this.发送内容.Size = new System.Drawing.Size(780, 428);
            this.发送内容.TabIndex = 5;
            this.发送内容.TabStop = false;
            this.发送内容.Text = "发送内容和方式";
            // 
            // txt_msg
            // 
            this.txt_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_msg.EnterMoveNextControl = true;
            this.txt_msg.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txt_msg.Location = new System.Drawing.Point(3, 184);
            this.txt_msg.Name = "txt_msg";
            this.txt_msg.Size = new System.Drawing.Size(774, 76);
            this.txt_msg.TabIndex = 49;
            this.txt_msg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_msg_KeyPress);
            this.txt_msg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_msg_KeyDown);
            this.txt_msg.TextChanged += new System.EventHandler(this.txt_msg_TextChanged);
            // 
            // panel_setTerm
            // 
            this.panel_setTerm.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_setTerm.Appearance.Options.UseBackColor = true;
            this.panel_setTerm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_setTerm.Controls.Add(this.date_term_Begindate);
            this.panel_setTerm.Controls.Add(this.date_term_EndDate);
            this.panel_setTerm.Controls.Add(this.date_term_BeginTime);
            this.panel_setTerm.Controls.Add(this.groupBox2);
            this.panel_setTerm.Controls.Add(this.labelControl6);
            this.panel_setTerm.Controls.Add(this.labelControl4);
            this.panel_setTerm.Controls.Add(this.labelControl3);
            this.panel_setTerm.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_setTerm.Location = new System.Drawing.Point(3, 84);
            this.panel_setTerm.Name = "panel_setTerm";
            this.panel_setTerm.Size = new System.Drawing.Size(774, 100);
            this.panel_setTerm.TabIndex = 76;
            this.panel_setTerm.Visible = false;
            // 
            // date_term_Begindate
            // 
            this.date_term_Begindate.EditValue = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
            this.date_term_Begindate.Location = new System.Drawing.Point(64, 4);
            this.date_term_Begindate.Name = "date_term_Begindate";
            this.date_term_Begindate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_term_Begindate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.date_term_Begindate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_term_Begindate.Size = new System.Drawing.Size(92, 21);
            this.date_term_Begindate.TabIndex = 40;
            // 
            // date_term_EndDate
            // 
            this.date_term_EndDate.EditValue = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
            this.date_term_EndDate.Location = new System.Drawing.Point(357, 5);
            this.date_term_EndDate.Name = "date_term_EndDate";
            this.date_term_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_term_EndDate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.date_term_EndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_term_EndDate.Size = new System.Drawing.Size(87, 21);
            this.date_term_EndDate.TabIndex = 44;
            // 
            // date_term_BeginTime
            // 
            this.date_term_BeginTime.EditValue = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
            this.date_term_BeginTime.Location = new System.Drawing.Point(214, 5);
            this.date_term_BeginTime.Name = "date_term_BeginTime";
            this.date_term_BeginTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_term_BeginTime.Size = new System.Drawing.Size(81, 21);
            this.date_term_BeginTime.TabIndex = 42;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.cmb_DayOfYear);
            this.groupBox2.Controls.Add(this.labelControl1);
            this.groupBox2.Controls.Add(this.ck_days);
            this.groupBox2.Controls.Add(this.sp_days);
            this.groupBox2.Controls.Add(this.ck_year);
            this.groupBox2.Controls.Add(this.ck_Month);
            this.groupBox2.Controls.Add(this.cmb_month);
            this.groupBox2.Controls.Add(this.cmb_monthOfYear);
            this.groupBox2.Controls.Add(this.ck_week);
            this.groupBox2.Controls.Add(this.cmb_weekDay);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(774, 72);
            this.groupBox2.TabIndex = 58;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " 周期";
            // 
            // cmb_DayOfYear
            // 
            this.cmb_DayOfYear.EditValue = "1日";
            this.cmb_DayOfYear.Location = new System.Drawing.Point(245, 46);
            this.cmb_DayOfYear.Name = "cmb_DayOfYear";
            this.cmb_DayOfYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_DayOfYear.Properties.Items.AddRange(new object[] {
            "1日", "2日", "3日", "4日", "5日", "6日", "7日", "8日", "9日", "10日",
            "11日", "12日", "13日", "14日", "15日", "16日", "17日", "18日", "19日", "20日",
            "21日", "22日", "23日", "24日", "25日", "26日", "27日", "28日", "29日", "30日",
            "31日"});
            this.cmb_DayOfYear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_DayOfYear.Size = new System.Drawing.Size(52, 21);
            this.cmb_DayOfYear.TabIndex = 68;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(42, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 14);
            this.labelControl1.TabIndex = 67;
            this.labelControl1.Text = "天";
            // 
            // ck_days
            // 
            this.ck_days.Location = new System.Drawing.Point(8, 21);
            this.ck_days.Name = "ck_days";
            this.ck_days.Properties.Caption = "每";
            this.ck_days.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ck_days.Size = new System.Drawing.Size(39, 19);
            this.ck_days.TabIndex = 66;
            this.ck_days.Click += new System.EventHandler(this.ck_days_Click);
            // 
            // sp_days
            // 
            this.sp_days.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sp_days.Location = new System.Drawing.Point(58, 19);
            this.sp_days.Name = "sp_days";
            this.sp_days.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_days.Size = new System.Drawing.Size(62, 21);
            this.sp_days.TabIndex = 65;
            this.sp_days.Visible = false;
            this.sp_days.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.sp_days_ButtonClick);
            this.sp_days.EditValueChanged += new System.EventHandler(this.sp_days_EditValueChanged);
            // 
            // ck_year
            // 
            this.ck_year.Location = new System.Drawing.Point(141, 47);
            this.ck_year.Name = "ck_year";
            this.ck_year.Properties.Caption = "每年";
            this.ck_year.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ck_year.Size = new System.Drawing.Size(47, 19);
            this.ck_year.TabIndex = 64;
            this.ck_year.Click += new System.EventHandler(this.ck_year_Click);
            // 
            // ck_Month
            // 
            this.ck_Month.Location = new System.Drawing.Point(8, 46);
            this.ck_Month.Name = "ck_Month";
            this.ck_Month.Properties.Caption = "每月";
            this.ck_Month.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ck_Month.Size = new System.Drawing.Size(47, 19);
            this.ck_Month.TabIndex = 63;
            this.ck_Month.Click += new System.EventHandler(this.ck_Month_Click);
            // 
            // cmb_month
            // 
            this.cmb_month.EditValue = "1日";
            this.cmb_month.Location = new System.Drawing.Point(58, 44);
            this.cmb_month.Name = "cmb_month";
            this.cmb_month.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_month.Properties.Items.AddRange(new object[] {
            "1日", "2日", "3日", "4日", "5日", "6日", "7日", "8日", "9日", "10日",
            "11日", "12日", "13日", "14日", "15日", "16日", "17日", "18日", "19日", "20日",
            "21日", "22日", "23日", "24日", "25日", "26日", "27日", "28日", "29日", "30日",
            "31日"});
            this.cmb_month.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_month.Size = new System.Drawing.Size(62, 21);
            this.cmb_month.TabIndex = 61;
            // 
            // cmb_monthOfYear
            // 
            this.cmb_monthOfYear.EditValue = "1月";
            this.cmb_monthOfYear.Location = new System.Drawing.Point(191, 46);
            this.cmb_monthOfYear.Name = "cmb_monthOfYear";
            this.cmb_monthOfYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_monthOfYear.Properties.Items.AddRange(new object[] {
            "1月", "2月", "3月", "4月", "5月", "6月", "7月", "8月", "9月", "10月",
            "11月", "12月"});
            this.cmb_monthOfYear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_monthOfYear.Size = new System.Drawing.Size(51, 21);
            this.cmb_monthOfYear.TabIndex = 60;
            this.cmb_monthOfYear.SelectedValueChanged += new System.EventHandler(this.cmb_monthOfYear_SelectedValueChanged);
            // 
            // ck_week
            // 
            this.ck_week.EditValue = true;
            this.ck_week.Location = new System.Drawing.Point(141, 21);
            this.ck_week.Name = "ck_week";
            this.ck_week.Properties.Caption = "每周";
            this.ck_week.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ck_week.Size = new System.Drawing.Size(47, 19);
            this.ck_week.TabIndex = 59;
            this.ck_week.Click += new System.EventHandler(this.ck_week_Click);
            // 
            // cmb_weekDay
            // 
            this.cmb_weekDay.EditValue = "星期一";
            this.cmb_weekDay.Location = new System.Drawing.Point(191, 17);
            this.cmb_weekDay.Name = "cmb_weekDay";
            this.cmb_weekDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_weekDay.Properties.Items.AddRange(new object[] {
            "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日"});
            this.cmb_weekDay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_weekDay.Size = new System.Drawing.Size(75, 21);
            this.cmb_weekDay.TabIndex = 58;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 7);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 41;
            this.labelControl6.Text = "起始日期：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(300, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 45;
            this.labelControl4.Text = "结束日期：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(157, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 43;
            this.labelControl3.Text = "发送时间：";
            // 
            // panel_Settime
            // 
            this.panel_Settime.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_Settime.Appearance.Options.UseBackColor = true;
            this.panel_Settime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_Settime.Controls.Add(this.date_time_SendDate);
            this.panel_Settime.Controls.Add(this.date_time_SendTime);
            this.panel_Settime.Controls.Add(this.labelControl14);
            this.panel_Settime.Controls.Add(this.labelControl15);
            this.panel_Settime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Settime.Location = new System.Drawing.Point(3, 50);
            this.panel_Settime.Name = "panel_Settime";
            this.panel_Settime.Size = new System.Drawing.Size(774, 34);
            this.panel_Settime.TabIndex = 75;
            this.panel_Settime.Visible = false;
            // 
            // date_time_SendDate
            // 
            this.date_time_SendDate.EditValue = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
            this.date_time_SendDate.Location = new System.Drawing.Point(64, 3);
            this.date_time_SendDate.Name = "date_time_SendDate";
            this.date_time_SendDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_time_SendDate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.date_time_SendDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_time_SendDate.Size = new System.Drawing.Size(92, 21);
            this.date_time_SendDate.TabIndex = 18;
            // 
            // date_time_SendTime
            // 
            this.date_time_SendTime.EditValue = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
            this.date_time_SendTime.Location = new System.Drawing.Point(216, 4);
            this.date_time_SendTime.Name = "date_time_SendTime";
            this.date_time_SendTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_time_SendTime.Size = new System.Drawing.Size(81, 21);
            this.date_time_SendTime.TabIndex = 19;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(158, 6);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(60, 14);
            this.labelControl14.TabIndex = 21;
            this.labelControl14.Text = "发送时间：";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(6, 6);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            this.labelControl15.TabIndex = 20;
            this.labelControl15.Text = "发送日期：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSignature);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ck_Description);
            this.panel1.Controls.Add(this.ck_ClearMsg);
            this.panel1.Controls.Add(this.labelControl13);
            this.panel1.Controls.Add(this.labelControl7);
            this.panel1.Controls.Add(this.but_Send);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 165);
            this.panel1.TabIndex = 74;
            // 
            // txtSignature
            // 
            this.txtSignature.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSignature.Location = new System.Drawing.Point(40, 20);
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(149, 21);
            this.txtSignature.TabIndex = 86;
            this.txtSignature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_msg_KeyPress);
            this.txtSignature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_msg_KeyDown);
            this.txtSignature.TextChanged += new System.EventHandler(this.txt_msg_TextChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("新宋体", 8F);
            this.label1.Location = new System.Drawing.Point(0, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(774, 85);
            this.label1.TabIndex = 92;
            this.label1.Text = "严格禁止以下五类违规短信：";
            this.label1.Visible = false;
            // 
            // ck_Description
            // 
            this.ck_Description.Location = new System.Drawing.Point(5, 47);
            this.ck_Description.Name = "ck_Description";
            this.ck_Description.Properties.Caption = "显示发送说明";
            this.ck_Description.Size = new System.Drawing.Size(96, 19);
            this.ck_Description.TabIndex = 89;
            this.ck_Description.CheckedChanged += new System.EventHandler(this.ck_Description_CheckedChanged);
            // 
            // ck_ClearMsg
            // 
            this.ck_ClearMsg.Location = new System.Drawing.Point(114, 47);
            this.ck_ClearMsg.Name = "ck_ClearMsg";
            this.ck_ClearMsg.Properties.Caption = "发送完清空信息";
            this.ck_ClearMsg.Size = new System.Drawing.Size(111, 19);
            this.ck_ClearMsg.TabIndex = 88;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(7, 23);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(36, 14);
            this.labelControl13.TabIndex = 87;
            this.labelControl13.Text = "签名：";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(7, 3);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(733, 14);
            this.labelControl7.TabIndex = 70;
            this.labelControl7.Text = "最多可输入300个字，当前已输入0个字，系统会按标准自动拆分短信内容发送．小灵通 56字/条; 移动 66字/条;联通,电信含签名70字/条．";
            // 
            // but_Send
            // 
            this.but_Send.Image = ((System.Drawing.Image)(resources.GetObject("but_Send.Image")));
            this.but_Send.Location = new System.Drawing.Point(486, 45);
            this.but_Send.Name = "but_Send";
            this.but_Send.Size = new System.Drawing.Size(98, 29);
            this.but_Send.TabIndex = 75;
            this.but_Send.Text = "发送短信(&S)";
            this.but_Send.Click += new System.EventHandler(this.but_Send_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl3.Controls.Add(this.ck_SendCycle);
            this.panelControl3.Controls.Add(this.ck_SendTime);
            this.panelControl3.Controls.Add(this.ck_SendNow);
            this.panelControl3.Controls.Add(this.sbtn_ClearMsg);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(3, 18);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(774, 32);
            this.panelControl3.TabIndex = 72;
            // 
            // ck_SendCycle
            // 
            this.ck_SendCycle.Location = new System.Drawing.Point(150, 5);
            this.ck_SendCycle.Name = "ck_SendCycle";
            this.ck_SendCycle.Properties.Caption = "循环发送";
            this.ck_SendCycle.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ck_SendCycle.Size = new System.Drawing.Size(71, 19);
            this.ck_SendCycle.TabIndex = 72;
            this.ck_SendCycle.Click += new System.EventHandler(this.ck_SendCycle_Click);
            // 
            // ck_SendTime
            // 
            this.ck_SendTime.Location = new System.Drawing.Point(76, 5);
            this.ck_SendTime.Name = "ck_SendTime";
            this.ck_SendTime.Properties.Caption = "定时发送";
            this.ck_SendTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ck_SendTime.Size = new System.Drawing.Size(80, 19);
            this.ck_SendTime.TabIndex = 71;
            this.ck_SendTime.Click += new System.EventHandler(this.ck_SendTime_Click);
            // 
            // ck_SendNow
            // 
            this.ck_SendNow.EditValue = true;
            this.ck_SendNow.Location = new System.Drawing.Point(5, 5);
            this.ck_SendNow.Name = "ck_SendNow";
            this.ck_SendNow.Properties.Caption = "立即发送";
            this.ck_SendNow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ck_SendNow.Size = new System.Drawing.Size(80, 19);
            this.ck_SendNow.TabIndex = 70;
            this.ck_SendNow.Click += new System.EventHandler(this.ck_SendNow_Click);
            // 
            // sbtn_ClearMsg
            // 
            this.sbtn_ClearMsg.Location = new System.Drawing.Point(502, 0);
            this.sbtn_ClearMsg.Name = "sbtn_ClearMsg";
            this.sbtn_ClearMsg.Size = new System.Drawing.Size(82, 29);
            this.sbtn_ClearMsg.TabIndex = 79;
            this.sbtn_ClearMsg.Text = "清空内容";
            this.sbtn_ClearMsg.Click += new System.EventHandler(this.sbtn_ClearMsg_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.treeList_Contact);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 26);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(780, 57);
            this.panelControl2.TabIndex = 20;
            // 
            // treeList_Contact
            // 
            this.treeList_Contact.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_Contact.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.item_Name,
            this.item_sex,
            this.item_Company,
            this.item_MobilePhone,
            this.item_Controy,
            this.item_city,
            this.item_Email,
            this.item_address,
            this.item_Birthday,
            this.item_IM});
            this.treeList_Contact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Contact.Location = new System.Drawing.Point(0, 0);
            this.treeList_Contact.Name = "treeList_Contact";
            this.treeList_Contact.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList_Contact.OptionsBehavior.Editable = false;
            this.treeList_Contact.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList_Contact.OptionsView.AutoWidth = false;
            this.treeList_Contact.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList_Contact.OptionsView.EnableAppearanceOddRow = true;
            this.treeList_Contact.OptionsView.ShowCheckBoxes = true;
            this.treeList_Contact.OptionsView.ShowIndicator = false;
            this.treeList_Contact.OptionsView.ShowRoot = false;
            this.treeList_Contact.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.treeList_Contact.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeList_Contact.Size = new System.Drawing.Size(780, 57);
            this.treeList_Contact.TabIndex = 19;
            this.treeList_Contact.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeList_Contact_BeforeCheckNode);
            // 
            // item_Name
            // 
            this.item_Name.Caption = "姓名";
            this.item_Name.FieldName = "姓名";
            this.item_Name.Name = "item_Name";
            this.item_Name.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_Name.Visible = true;
            this.item_Name.VisibleIndex = 0;
            this.item_Name.Width = 63;
            // 
            // item_sex
            // 
            this.item_sex.Caption = "性别";
            this.item_sex.FieldName = "性别";
            this.item_sex.Name = "item_sex";
            this.item_sex.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_sex.Visible = true;
            this.item_sex.VisibleIndex = 1;
            this.item_sex.Width = 35;
            // 
            // item_Company
            // 
            this.item_Company.Caption = "公司名称";
            this.item_Company.FieldName = "公司名称";
            this.item_Company.Name = "item_Company";
            this.item_Company.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_Company.Visible = true;
            this.item_Company.VisibleIndex = 2;
            this.item_Company.Width = 113;
            // 
            // item_MobilePhone
            // 
            this.item_MobilePhone.Caption = "移动电话";
            this.item_MobilePhone.FieldName = "移动电话";
            this.item_MobilePhone.Name = "item_MobilePhone";
            this.item_MobilePhone.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_MobilePhone.Visible = true;
            this.item_MobilePhone.VisibleIndex = 3;
            this.item_MobilePhone.Width = 91;
            // 
            // item_Controy
            // 
            this.item_Controy.Caption = "国家";
            this.item_Controy.FieldName = "国家";
            this.item_Controy.Name = "item_Controy";
            this.item_Controy.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_Controy.Visible = true;
            this.item_Controy.VisibleIndex = 4;
            this.item_Controy.Width = 61;
            // 
            // item_city
            // 
            this.item_city.Caption = "城市";
            this.item_city.FieldName = "城市";
            this.item_city.Name = "item_city";
            this.item_city.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_city.Visible = true;
            this.item_city.VisibleIndex = 5;
            this.item_city.Width = 76;
            // 
            // item_Email
            // 
            this.item_Email.Caption = "邮箱";
            this.item_Email.FieldName = "邮箱";
            this.item_Email.Name = "item_Email";
            this.item_Email.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_Email.Visible = true;
            this.item_Email.VisibleIndex = 6;
            this.item_Email.Width = 122;
            // 
            // item_address
            // 
            this.item_address.Caption = "联系地址";
            this.item_address.FieldName = "联系地址";
            this.item_address.Name = "item_address";
            this.item_address.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_address.Visible = true;
            this.item_address.VisibleIndex = 7;
            this.item_address.Width = 119;
            // 
            // item_Birthday
            // 
            this.item_Birthday.Caption = "生日";
            this.item_Birthday.FieldName = "生日";
            this.item_Birthday.Name = "item_Birthday";
            this.item_Birthday.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_Birthday.Visible = true;
            this.item_Birthday.VisibleIndex = 8;
            this.item_Birthday.Width = 70;
            // 
            // item_IM
            // 
            this.item_IM.Caption = "IM帐号";
            this.item_IM.FieldName = "IM帐号";
            this.item_IM.Name = "item_IM";
            this.item_IM.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.item_IM.Visible = true;
            this.item_IM.VisibleIndex = 9;
            this.item_IM.Width = 80;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bar_FindKey,
            this.bar_Find,
            this.bar_AllSelect,
            this.bar_UnSelect,
            this.bar_FindFiled,
            this.bar_birthday,
            this.but_AllContact});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 10;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBox2,
            this.repositoryItemDateEdit1});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(1279, 811);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.bar_FindFiled, "", true, true, true, 88, null, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.bar_FindKey, "", false, true, true, 88, null, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.bar_birthday, "", false, true, true, 90, null, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bar_Find, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bar_AllSelect, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bar_UnSelect, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.but_AllContact, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.AllowRename = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.DrawSizeGrip = true;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bar_FindFiled
            // 
            this.bar_FindFiled.Caption = "查询条件：";
            this.bar_FindFiled.Edit = this.repositoryItemComboBox2;
            this.bar_FindFiled.Id = 7;
            this.bar_FindFiled.Name = "bar_FindFiled";
            this.bar_FindFiled.EditValueChanged += new System.EventHandler(this.bar_FindFiled_EditValueChanged);
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Items.AddRange(new object[] {
            "姓名",
            "移动电话",
            "邮箱",
            "城市",
            "生日",
            "部门"});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // bar_FindKey
            // 
            this.bar_FindKey.Caption = "关键字：";
            this.bar_FindKey.Edit = this.repositoryItemTextEdit1;
            this.bar_FindKey.Id = 3;
            this.bar_FindKey.Name = "bar_FindKey";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // bar_birthday
            // 
            this.bar_birthday.Caption = "生日：";
            this.bar_birthday.Edit = this.repositoryItemDateEdit1;
            this.bar_birthday.Id = 8;
            this.bar_birthday.Name = "bar_birthday";
            this.bar_birthday.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // bar_Find
            // 
            this.bar_Find.Caption = "查询";
            this.bar_Find.Id = 4;
            this.bar_Find.ImageIndex = 0;
            this.bar_Find.Name = "bar_Find";
            this.bar_Find.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Find_ItemClick);
            // 
            // bar_AllSelect
            // 
            this.bar_AllSelect.Caption = "全选";
            this.bar_AllSelect.Id = 5;
            this.bar_AllSelect.ImageIndex = 1;
            this.bar_AllSelect.Name = "bar_AllSelect";
            this.bar_AllSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_AllSelect_ItemClick);
            // 
            // bar_UnSelect
            // 
            this.bar_UnSelect.Caption = "反选";
            this.bar_UnSelect.Id = 6;
            this.bar_UnSelect.ImageIndex = 2;
            this.bar_UnSelect.Name = "bar_UnSelect";
            this.bar_UnSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_UnSelect_ItemClick);
            // 
            // but_AllContact
            // 
            this.but_AllContact.Caption = "所有移动电话联系人";
            this.but_AllContact.Id = 9;
            this.but_AllContact.ImageIndex = 3;
            this.but_AllContact.Name = "but_AllContact";
            this.but_AllContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_AllContact_ItemClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0012.ICO");
            this.imageList1.Images.SetKeyName(1, "0078.ICO");
            this.imageList1.Images.SetKeyName(2, "0081.ICO");
            this.imageList1.Images.SetKeyName(3, "0096.ICO");
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.ImmediatePopup = true;
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "姓名",
            "姓别",
            "公司名称",
            "移动电话",
            "国家",
            "城市",
            "邮箱",
            "联系地址",
            "生日",
            "IM帐号"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBox1.UseParentBackground = true;
            this.repositoryItemComboBox1.ValidateOnEnterKey = true;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Appearance.BackColor = System.Drawing.Color.DeepPink;
            this.splitterControl1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.splitterControl1.Appearance.Options.UseBackColor = true;
            this.splitterControl1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(0, 83);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(780, 6);
            this.splitterControl1.TabIndex = 23;
            this.splitterControl1.TabStop = false;
            // 
            // UserControl_MsgMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserControl_MsgMain";
            this.Size = new System.Drawing.Size(780, 634);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Telephone.Properties)).EndInit();
            this.发送内容.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_msg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_setTerm)).EndInit();
            this.panel_setTerm.ResumeLayout(false);
            this.panel_setTerm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_Begindate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_Begindate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_EndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_term_BeginTime.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_DayOfYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_days.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp_days.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_year.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_Month.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_month.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_monthOfYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_week.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_weekDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Settime)).EndInit();
            this.panel_Settime.ResumeLayout(false);
            this.panel_Settime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_time_SendDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_time_SendDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_time_SendTime.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_ClearMsg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ck_SendCycle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_SendTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_SendNow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Contact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTreeList.TreeList treeList_Contact;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_Name;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_sex;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_Company;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_MobilePhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_Controy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_city;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_Email;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_address;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_Birthday;
        private DevExpress.XtraTreeList.Columns.TreeListColumn item_IM;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        internal DevExpress.XtraEditors.MemoEdit memo_Telephone;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TimeEdit date_time_SendTime;
        private DevExpress.XtraEditors.DateEdit date_time_SendDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit date_term_EndDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TimeEdit date_term_BeginTime;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit date_term_Begindate;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit ck_days;
        private DevExpress.XtraEditors.SpinEdit sp_days;
        private DevExpress.XtraEditors.CheckEdit ck_year;
        private DevExpress.XtraEditors.CheckEdit ck_Month;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_month;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_monthOfYear;
        private DevExpress.XtraEditors.CheckEdit ck_week;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_weekDay;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_DayOfYear;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem bar_FindKey;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem bar_Find;
        private DevExpress.XtraBars.BarButtonItem bar_AllSelect;
        private DevExpress.XtraBars.BarButtonItem bar_UnSelect;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraBars.BarEditItem bar_FindFiled;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarEditItem bar_birthday;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarButtonItem but_AllContact;
        private System.Windows.Forms.GroupBox 发送内容;
        private DevExpress.XtraEditors.MemoEdit txt_msg;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.CheckEdit ck_SendCycle;
        private DevExpress.XtraEditors.CheckEdit ck_SendTime;
        private DevExpress.XtraEditors.CheckEdit ck_SendNow;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton but_Send;
        private DevExpress.XtraEditors.SimpleButton sbtn_saveSendList;
        private DevExpress.XtraEditors.SimpleButton sbtn_importList;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton sbtn_ClearPhone;
        private DevExpress.XtraEditors.SimpleButton sbtn_ClearMsg;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtSignature;
        private DevExpress.XtraEditors.CheckEdit ck_ClearMsg;
        private DevExpress.XtraEditors.CheckEdit ck_Description;
        private DevExpress.XtraEditors.LabelControl lblPhoneCount;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PanelControl panel_setTerm;
        private DevExpress.XtraEditors.PanelControl panel_Settime;
    }
}
