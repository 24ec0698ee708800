namespace JALLEVIO.Chat
{
    partial class UcLeaveWords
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcLeaveWords));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.barToolbarsListItem1 = new DevExpress.XtraBars.BarToolbarsListItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gv_UcLeaverword = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gclmn_Empty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.mglstAllPic = new System.Windows.Forms.ImageList(this.components);
            this.gclmn_user = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_from = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_title = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_content = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_jid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_guid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_group = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclmn_Marker = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btn_AutoDv = new DevExpress.XtraEditors.SimpleButton();
            this.mslstPagination = new System.Windows.Forms.ImageList(this.components);
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnQuery_Leaveword = new DevExpress.XtraEditors.SimpleButton();
            this.StartTime_Leaveword = new DevExpress.XtraEditors.DateEdit();
            this.FinishTime_Leaveword = new DevExpress.XtraEditors.DateEdit();
            this.txt_Leaveword = new System.Windows.Forms.TextBox();
            this.cmb_Leaveword = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.rbtnMonth_Leaveword = new System.Windows.Forms.RadioButton();
            this.rbtnWeek_Leaveword = new System.Windows.Forms.RadioButton();
            this.rbtnToday_Leaveword = new System.Windows.Forms.RadioButton();
            this.rbtnDateTime_Leaveword = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.btn_Filter_Data = new DevExpress.XtraEditors.CheckButton();
            this.barManager_Leave = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnItem_See = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_Del = new DevExpress.XtraBars.BarButtonItem();
            this.btnItem_Id = new DevExpress.XtraBars.BarButtonItem();
            this.popMenuRightKey = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_UcLeaverword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartTime_Leaveword.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartTime_Leaveword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FinishTime_Leaveword.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FinishTime_Leaveword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_Leave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuRightKey)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "g";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "g";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 6;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 7;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 8;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // barListItem1
            // 
            this.barListItem1.Caption = "barListItem1";
            this.barListItem1.Id = 9;
            this.barListItem1.Name = "barListItem1";
            // 
            // barToolbarsListItem1
            // 
            this.barToolbarsListItem1.Caption = "barToolbarsListItem1";
            this.barToolbarsListItem1.Id = 10;
            this.barToolbarsListItem1.Name = "barToolbarsListItem1";
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSize = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 152);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(523, 0);
            this.panelControl1.TabIndex = 9;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gridControl1);
            this.panelControl3.Controls.Add(this.labelControl3);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 152);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(523, 446);
            this.panelControl3.TabIndex = 11;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.White;
            this.gridControl1.EmbeddedNavigator.Appearance.BackColor2 = System.Drawing.Color.White;
            this.gridControl1.EmbeddedNavigator.Appearance.BorderColor = System.Drawing.Color.White;
            this.gridControl1.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridControl1.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            this.gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.First.Hint = "第一页";
            this.gridControl1.EmbeddedNavigator.Buttons.First.ImageIndex = 3;
            this.gridControl1.EmbeddedNavigator.Buttons.Last.Hint = "最后页";
            this.gridControl1.EmbeddedNavigator.Buttons.Last.ImageIndex = 0;
            this.gridControl1.EmbeddedNavigator.Buttons.Next.Hint = "下一条记录";
            this.gridControl1.EmbeddedNavigator.Buttons.Next.ImageIndex = 2;
            this.gridControl1.EmbeddedNavigator.Buttons.NextPage.Hint = "下一页";
            this.gridControl1.EmbeddedNavigator.Buttons.NextPage.ImageIndex = 1;
            this.gridControl1.EmbeddedNavigator.Buttons.Prev.Hint = "上一条记录";
            this.gridControl1.EmbeddedNavigator.Buttons.Prev.ImageIndex = 5;
            this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.Hint = "上一页";
            this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.ImageIndex = 4;
            this.gridControl1.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl1.EmbeddedNavigator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gv_UcLeaverword;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2});
            this.gridControl1.Size = new System.Drawing.Size(519, 412);
            this.gridControl1.TabIndex = 11;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_UcLeaverword});
            // 
            // gv_UcLeaverword
            // 
            this.gv_UcLeaverword.Appearance.FocusedRow.BackColor = System.Drawing.Color.Silver;
            this.gv_UcLeaverword.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.DarkGray;
            this.gv_UcLeaverword.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gv_UcLeaverword.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gv_UcLeaverword.Appearance.Row.Options.UseFont = true;
            this.gv_UcLeaverword.Appearance.SelectedRow.BackColor = System.Drawing.Color.Silver;
            this.gv_UcLeaverword.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.DarkGray;
            this.gv_UcLeaverword.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gv_UcLeaverword.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gv_UcLeaverword.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gclmn_Empty,
            this.gclmn_user,
            this.gclmn_from,
            this.gclmn_title,
            this.gclmn_content,
            this.gclmn_date,
            this.gclmn_ID,
            this.gclmn_jid,
            this.gclmn_guid,
            this.gclmn_group,
            this.gclmn_Marker});
            this.gv_UcLeaverword.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gv_UcLeaverword.GridControl = this.gridControl1;
            this.gv_UcLeaverword.GroupCount = 1;
            this.gv_UcLeaverword.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "date", null, "(共{0}条)")});
            this.gv_UcLeaverword.Images = this.mglstAllPic;
            this.gv_UcLeaverword.IndicatorWidth = 5;
            this.gv_UcLeaverword.Name = "gv_UcLeaverword";
            this.gv_UcLeaverword.OptionsBehavior.AutoExpandAllGroups = true;
            this.gv_UcLeaverword.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.gv_UcLeaverword.OptionsCustomization.AllowFilter = false;
            this.gv_UcLeaverword.OptionsCustomization.AllowSort = false;
            this.gv_UcLeaverword.OptionsMenu.EnableColumnMenu = false;
            this.gv_UcLeaverword.OptionsMenu.EnableFooterMenu = false;
            this.gv_UcLeaverword.OptionsMenu.EnableGroupPanelMenu = false;
            this.gv_UcLeaverword.OptionsPrint.ExpandAllDetails = true;
            this.gv_UcLeaverword.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gv_UcLeaverword.OptionsSelection.MultiSelect = true;
            this.gv_UcLeaverword.OptionsView.ShowGroupedColumns = true;
            this.gv_UcLeaverword.OptionsView.ShowGroupPanel = false;
            this.gv_UcLeaverword.OptionsView.ShowIndicator = false;
            this.gv_UcLeaverword.OptionsView.ShowVertLines = false;
            this.gv_UcLeaverword.RowSeparatorHeight = 1;
            this.gv_UcLeaverword.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
            this.gv_UcLeaverword.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gclmn_date, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gv_UcLeaverword.Click += new System.EventHandler(this.gv_UcLeaverword_Click);
            this.gv_UcLeaverword.CustomFilterDisplayText += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.gv_UcLeaverword_CustomFilterDisplayText);
            this.gv_UcLeaverword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gv_UcLeaverword_KeyDown);
            this.gv_UcLeaverword.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_UcLeaverword_CustomDrawCell);
            this.gv_UcLeaverword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gv_UcLeaverword_MouseUp);
            // 
            // gclmn_Empty
            // 
            this.gclmn_Empty.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gclmn_Empty.FieldName = "Empty";
            this.gclmn_Empty.MinWidth = 10;
            this.gclmn_Empty.Name = "gclmn_Empty";
            this.gclmn_Empty.OptionsColumn.AllowEdit = false;
            this.gclmn_Empty.OptionsColumn.AllowMove = false;
            this.gclmn_Empty.OptionsColumn.FixedWidth = true;
            this.gclmn_Empty.OptionsColumn.ReadOnly = true;
            this.gclmn_Empty.Visible = true;
            this.gclmn_Empty.VisibleIndex = 0;
            this.gclmn_Empty.Width = 38;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AllowFocused = false;
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "0", 11),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "1", 10),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "2", 9)});
            this.repositoryItemImageComboBox1.LargeImages = this.mglstAllPic;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // mglstAllPic
            // 
            this.mglstAllPic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mglstAllPic.ImageStream")));
            this.mglstAllPic.TransparentColor = System.Drawing.Color.Transparent;
            this.mglstAllPic.Images.SetKeyName(0, "");
            this.mglstAllPic.Images.SetKeyName(1, "");
            this.mglstAllPic.Images.SetKeyName(2, "");
            this.mglstAllPic.Images.SetKeyName(3, "");
            this.mglstAllPic.Images.SetKeyName(4, "");
            this.mglstAllPic.Images.SetKeyName(5, "");
            this.mglstAllPic.Images.SetKeyName(6, "");
            this.mglstAllPic.Images.SetKeyName(7, "");
            this.mglstAllPic.Images.SetKeyName(8, "");
            this.mglstAllPic.Images.SetKeyName(9, "");
            this.mglstAllPic.Images.SetKeyName(10, "");
            this.mglstAllPic.Images.SetKeyName(11, "");
            this.mglstAllPic.Images.SetKeyName(12, "firstPage.gif");
            this.mglstAllPic.Images.SetKeyName(13, "Biaoshi.png");
            this.mglstAllPic.Images.SetKeyName(14, "(23,36).png");
            this.mglstAllPic.Images.SetKeyName(15, "(02,29).png");
            this.mglstAllPic.Images.SetKeyName(16, "19.gif");
            this.mglstAllPic.Images.SetKeyName(17, "(05,08).png");
            // 
            // gclmn_user
            // 
            this.gclmn_user.Caption = "用户";
            this.gclmn_user.FieldName = "users";
            this.gclmn_user.Name = "gclmn_user";
            this.gclmn_user.OptionsColumn.AllowEdit = false;
            this.gclmn_user.OptionsColumn.AllowMove = false;
            this.gclmn_user.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gclmn_user.OptionsColumn.FixedWidth = true;
            this.gclmn_user.OptionsColumn.ReadOnly = true;
            this.gclmn_user.Visible = true;
            this.gclmn_user.VisibleIndex = 1;
            this.gclmn_user.Width = 63;
            // 
            // gclmn_from
            // 
            this.gclmn_from.Caption = "来自";
            this.gclmn_from.FieldName = "from";
            this.gclmn_from.Name = "gclmn_from";
            this.gclmn_from.OptionsColumn.AllowEdit = false;
            this.gclmn_from.OptionsColumn.AllowMove = false;
            this.gclmn_from.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gclmn_from.OptionsColumn.ReadOnly = true;
            this.gclmn_from.Visible = true;
            this.gclmn_from.VisibleIndex = 2;
            this.gclmn_from.Width = 51;
            // 
            // gclmn_title
            // 
            this.gclmn_title.Caption = "标题";
            this.gclmn_title.FieldName = "title";
            this.gclmn_title.Name = "gclmn_title";
            this.gclmn_title.OptionsColumn.AllowEdit = false;
            this.gclmn_title.OptionsColumn.AllowMove = false;
            this.gclmn_title.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gclmn_title.OptionsColumn.ReadOnly = true;
            this.gclmn_title.OptionsColumn.ShowInCustomizationForm = false;
            this.gclmn_title.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gclmn_title.Visible = true;
            this.gclmn_title.VisibleIndex = 3;
            this.gclmn_title.Width = 123;
            // 
            // gclmn_content
            // 
            this.gclmn_content.Caption = "内容";
            this.gclmn_content.FieldName = "content";
            this.gclmn_content.MinWidth = 10;
            this.gclmn_content.Name = "gclmn_content";
            this.gclmn_content.OptionsColumn.AllowMove = false;
            this.gclmn_content.Visible = true;
            this.gclmn_content.VisibleIndex = 4;
            this.gclmn_content.Width = 10;
            // 
            // gclmn_date
            // 
            this.gclmn_date.Caption = "日期";
            this.gclmn_date.FieldName = "date";
            this.gclmn_date.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            this.gclmn_date.Name = "gclmn_date";
            this.gclmn_date.OptionsColumn.AllowEdit = false;
            this.gclmn_date.OptionsColumn.AllowMove = false;
            this.gclmn_date.OptionsColumn.FixedWidth = true;
            this.gclmn_date.OptionsColumn.ReadOnly = true;
            this.gclmn_date.Visible = true;
            this.gclmn_date.VisibleIndex = 5;
            this.gclmn_date.Width = 140;
            // 
            // gclmn_ID
            // 
            this.gclmn_ID.Caption = "type";
            this.gclmn_ID.FieldName = "ID";
            this.gclmn_ID.MinWidth = 10;
            this.gclmn_ID.Name = "gclmn_ID";
            this.gclmn_ID.OptionsColumn.AllowEdit = false;
            this.gclmn_ID.OptionsColumn.ReadOnly = true;
            this.gclmn_ID.Visible = true;
            this.gclmn_ID.VisibleIndex = 6;
            this.gclmn_ID.Width = 10;
            // 
            // gclmn_jid
            // 
            this.gclmn_jid.Caption = "jid";
            this.gclmn_jid.FieldName = "jid";
            this.gclmn_jid.MinWidth = 10;
            this.gclmn_jid.Name = "gclmn_jid";
            this.gclmn_jid.Visible = true;
            this.gclmn_jid.VisibleIndex = 7;
            this.gclmn_jid.Width = 10;
            // 
            // gclmn_guid
            // 
            this.gclmn_guid.Caption = "guid";
            this.gclmn_guid.FieldName = "guid";
            this.gclmn_guid.MinWidth = 10;
            this.gclmn_guid.Name = "gclmn_guid";
            this.gclmn_guid.Visible = true;
            this.gclmn_guid.VisibleIndex = 8;
            this.gclmn_guid.Width = 10;
            // 
            // gclmn_group
            // 
            this.gclmn_group.Caption = "group";
            this.gclmn_group.FieldName = "group";
            this.gclmn_group.MinWidth = 10;
            this.gclmn_group.Name = "gclmn_group";
            this.gclmn_group.Visible = true;
            this.gclmn_group.VisibleIndex = 9;
            this.gclmn_group.Width = 22;
            // 
            // gclmn_Marker
            // 
            this.gclmn_Marker.ColumnEdit = this.repositoryItemImageComboBox2;
            this.gclmn_Marker.FieldName = "Marker";
            this.gclmn_Marker.MinWidth = 10;
            this.gclmn_Marker.Name = "gclmn_Marker";
            this.gclmn_Marker.OptionsColumn.AllowEdit = false;
            this.gclmn_Marker.OptionsColumn.AllowMove = false;
            this.gclmn_Marker.OptionsColumn.FixedWidth = true;
            this.gclmn_Marker.ToolTip = "是否已标识";
            this.gclmn_Marker.Visible = true;
            this.gclmn_Marker.VisibleIndex = 10;
            this.gclmn_Marker.Width = 20;
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AllowFocused = false;
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "1", 13),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", "0", 14)});
            this.repositoryItemImageComboBox2.LargeImages = this.mglstAllPic;
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            this.repositoryItemImageComboBox2.ReadOnly = true;
            this.repositoryItemImageComboBox2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl3.Location = new System.Drawing.Point(2, 414);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(519, 3);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Visible = false;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btn_AutoDv);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(2, 417);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(519, 27);
            this.panelControl4.TabIndex = 9;
            this.panelControl4.Visible = false;
            // 
            // btn_AutoDv
            // 
            this.btn_AutoDv.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_AutoDv.Location = new System.Drawing.Point(378, 1);
            this.btn_AutoDv.Name = "btn_AutoDv";
            this.btn_AutoDv.Size = new System.Drawing.Size(126, 25);
            this.btn_AutoDv.TabIndex = 0;
            this.btn_AutoDv.Text = "自动播放多媒体留言";
            this.btn_AutoDv.Visible = false;
            // 
            // mslstPagination
            // 
            this.mslstPagination.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mslstPagination.ImageStream")));
            this.mslstPagination.TransparentColor = System.Drawing.Color.Transparent;
            this.mslstPagination.Images.SetKeyName(0, "lastPage.gif");
            this.mslstPagination.Images.SetKeyName(1, "nextPage.gif");
            this.mslstPagination.Images.SetKeyName(2, "nextRow.gif");
            this.mslstPagination.Images.SetKeyName(3, "firstPage1.gif");
            this.mslstPagination.Images.SetKeyName(4, "prvPage.gif");
            this.mslstPagination.Images.SetKeyName(5, "prvRow.gif");
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.groupBox6);
            this.panelControl2.Controls.Add(this.buttonEdit1);
            this.panelControl2.Controls.Add(this.btn_Filter_Data);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(523, 152);
            this.panelControl2.TabIndex = 12;
            this.panelControl2.SizeChanged += new System.EventHandler(this.panelControl2_SizeChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnQuery_Leaveword);
            this.groupBox6.Controls.Add(this.StartTime_Leaveword);
            this.groupBox6.Controls.Add(this.FinishTime_Leaveword);
            this.groupBox6.Controls.Add(this.txt_Leaveword);
            this.groupBox6.Controls.Add(this.cmb_Leaveword);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.rbtnMonth_Leaveword);
            this.groupBox6.Controls.Add(this.rbtnWeek_Leaveword);
            this.groupBox6.Controls.Add(this.rbtnToday_Leaveword);
            this.groupBox6.Controls.Add(this.rbtnDateTime_Leaveword);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(2, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(519, 138);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "查询";
            // 
            // btnQuery_Leaveword
            // 
            this.btnQuery_Leaveword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery_Leaveword.Location = new System.Drawing.Point(429, 91);
            this.btnQuery_Leaveword.Name = "btnQuery_Leaveword";
            this.btnQuery_Leaveword.Size = new System.Drawing.Size(75, 23);
            this.btnQuery_Leaveword.TabIndex = 49;
            this.btnQuery_Leaveword.Text = "查询";
            this.btnQuery_Leaveword.Click += new System.EventHandler(this.btnQuery_Leaveword_Click);
            // 
            // StartTime_Leaveword
            // 
            this.StartTime_Leaveword.EditValue = new System.DateTime(2010, 10, 10, 0, 0, 0, 0);
            this.StartTime_Leaveword.Location = new System.Drawing.Point(78, 49);
            this.StartTime_Leaveword.Name = "StartTime_Leaveword";
            this.StartTime_Leaveword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartTime_Leaveword.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.StartTime_Leaveword.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.StartTime_Leaveword.Size = new System.Drawing.Size(90, 21);
            this.StartTime_Leaveword.TabIndex = 48;
            // 
            // FinishTime_Leaveword
            // 
            this.FinishTime_Leaveword.EditValue = new System.DateTime(2010, 10, 10, 0, 0, 0, 0);
            this.FinishTime_Leaveword.Location = new System.Drawing.Point(257, 49);
            this.FinishTime_Leaveword.Name = "FinishTime_Leaveword";
            this.FinishTime_Leaveword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FinishTime_Leaveword.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.FinishTime_Leaveword.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.FinishTime_Leaveword.Size = new System.Drawing.Size(90, 21);
            this.FinishTime_Leaveword.TabIndex = 47;
            // 
            // txt_Leaveword
            // 
            this.txt_Leaveword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Leaveword.Location = new System.Drawing.Point(256, 91);
            this.txt_Leaveword.MinimumSize = new System.Drawing.Size(30, 0);
            this.txt_Leaveword.Name = "txt_Leaveword";
            this.txt_Leaveword.Size = new System.Drawing.Size(155, 21);
            this.txt_Leaveword.TabIndex = 17;
            // 
            // cmb_Leaveword
            // 
            this.cmb_Leaveword.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Leaveword.FormattingEnabled = true;
            this.cmb_Leaveword.Items.AddRange(new object[] {
            "",
            "客户名称",
            "主题",
            "内容"});
            this.cmb_Leaveword.Location = new System.Drawing.Point(81, 92);
            this.cmb_Leaveword.Name = "cmb_Leaveword";
            this.cmb_Leaveword.Size = new System.Drawing.Size(115, 20);
            this.cmb_Leaveword.TabIndex = 16;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(205, 94);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 14);
            this.label19.TabIndex = 15;
            this.label19.Text = "关键字：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(19, 94);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 14);
            this.label20.TabIndex = 14;
            this.label20.Text = "查询条件：";
            // 
            // rbtnMonth_Leaveword
            // 
            this.rbtnMonth_Leaveword.AutoSize = true;
            this.rbtnMonth_Leaveword.Location = new System.Drawing.Point(201, 21);
            this.rbtnMonth_Leaveword.Name = "rbtnMonth_Leaveword";
            this.rbtnMonth_Leaveword.Size = new System.Drawing.Size(49, 18);
            this.rbtnMonth_Leaveword.TabIndex = 7;
            this.rbtnMonth_Leaveword.Text = "本月";
            this.rbtnMonth_Leaveword.UseVisualStyleBackColor = true;
            // 
            // rbtnWeek_Leaveword
            // 
            this.rbtnWeek_Leaveword.AutoSize = true;
            this.rbtnWeek_Leaveword.Location = new System.Drawing.Point(146, 21);
            this.rbtnWeek_Leaveword.Name = "rbtnWeek_Leaveword";
            this.rbtnWeek_Leaveword.Size = new System.Drawing.Size(49, 18);
            this.rbtnWeek_Leaveword.TabIndex = 6;
            this.rbtnWeek_Leaveword.Text = "本周";
            this.rbtnWeek_Leaveword.UseVisualStyleBackColor = true;
            // 
            // rbtnToday_Leaveword
            // 
            this.rbtnToday_Leaveword.AutoSize = true;
            this.rbtnToday_Leaveword.Location = new System.Drawing.Point(90, 21);
            this.rbtnToday_Leaveword.Name = "rbtnToday_Leaveword";
            this.rbtnToday_Leaveword.Size = new System.Drawing.Size(49, 18);
            this.rbtnToday_Leaveword.TabIndex = 5;
            this.rbtnToday_Leaveword.Text = "今天";
            this.rbtnToday_Leaveword.UseVisualStyleBackColor = true;
            // 
            // rbtnDateTime_Leaveword
            // 
            this.rbtnDateTime_Leaveword.AutoSize = true;
            this.rbtnDateTime_Leaveword.Checked = true;
            this.rbtnDateTime_Leaveword.Location = new System.Drawing.Point(26, 21);
            this.rbtnDateTime_Leaveword.Name = "rbtnDateTime_Leaveword";
            this.rbtnDateTime_Leaveword.Size = new System.Drawing.Size(61, 18);
            this.rbtnDateTime_Leaveword.TabIndex = 4;
            this.rbtnDateTime_Leaveword.TabStop = true;
            this.rbtnDateTime_Leaveword.Text = "时间段";
            this.rbtnDateTime_Leaveword.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(196, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "结束时间：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "开始时间：";
            // 
            // buttonEdit1
            // 
            this.buttonEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit1.Location = new System.Drawing.Point(5, 173);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.buttonEdit1.Properties.Appearance.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseImage = true;
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "查找", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, ((System.Drawing.Image)(resources.GetObject("buttonEdit1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
            this.buttonEdit1.Properties.NullText = "请输入要查找的信息";
            this.buttonEdit1.Size = new System.Drawing.Size(513, 21);
            this.buttonEdit1.TabIndex = 4;
            this.buttonEdit1.Visible = false;
            this.buttonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            this.buttonEdit1.Leave += new System.EventHandler(this.buttonEdit1_Leave);
            this.buttonEdit1.Enter += new System.EventHandler(this.buttonEdit1_Enter);
            this.buttonEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonEdit1_KeyDown);
            // 
            // btn_Filter_Data
            // 
            this.btn_Filter_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Filter_Data.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btn_Filter_Data.Location = new System.Drawing.Point(429, 342);
            this.btn_Filter_Data.Name = "btn_Filter_Data";
            this.btn_Filter_Data.Size = new System.Drawing.Size(89, 23);
            this.btn_Filter_Data.TabIndex = 0;
            this.btn_Filter_Data.Text = "打开高级查找";
            this.btn_Filter_Data.Visible = false;
            this.btn_Filter_Data.CheckedChanged += new System.EventHandler(this.btn_Filter_Data_CheckedChanged);
            // 
            // barManager_Leave
            // 
            this.barManager_Leave.DockControls.Add(this.barDockControlTop);
            this.barManager_Leave.DockControls.Add(this.barDockControlBottom);
            this.barManager_Leave.DockControls.Add(this.barDockControlLeft);
            this.barManager_Leave.DockControls.Add(this.barDockControlRight);
            this.barManager_Leave.Form = this;
            this.barManager_Leave.Images = this.mglstAllPic;
            this.barManager_Leave.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnItem_See,
            this.btnItem_Del,
            this.btnItem_Id});
            this.barManager_Leave.MaxItemId = 3;
            // 
            // btnItem_See
            // 
            this.btnItem_See.Caption = "查看";
            this.btnItem_See.Id = 0;
            this.btnItem_See.ImageIndex = 1;
            this.btnItem_See.Name = "btnItem_See";
            this.btnItem_See.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_See_ItemClick);
            // 
            // btnItem_Del
            // 
            this.btnItem_Del.Caption = "删除";
            this.btnItem_Del.Id = 1;
            this.btnItem_Del.ImageIndex = 0;
            this.btnItem_Del.Name = "btnItem_Del";
            this.btnItem_Del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_Del_ItemClick);
            // 
            // btnItem_Id
            // 
            this.btnItem_Id.Caption = "标记此留言";
            this.btnItem_Id.Id = 2;
            this.btnItem_Id.ImageIndex = 13;
            this.btnItem_Id.Name = "btnItem_Id";
            this.btnItem_Id.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItem_Id_ItemClick);
            // 
            // popMenuRightKey
            // 
            this.popMenuRightKey.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_See),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_Del),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnItem_Id)});
            this.popMenuRightKey.Manager = this.barManager_Leave;
            this.popMenuRightKey.Name = "popMenuRightKey";
            // 
            // UcLeaveWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UcLeaveWords";
            this.Size = new System.Drawing.Size(523, 598);
            this.Load += new System.EventHandler(this.MainSchedul_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_UcLeaverword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartTime_Leaveword.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartTime_Leaveword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FinishTime_Leaveword.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FinishTime_Leaveword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_Leave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuRightKey)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarListItem barListItem1;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btn_AutoDv;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_user;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_from;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_date;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_title;
        private DevExpress.XtraBars.BarManager barManager_Leave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnItem_See;
        private DevExpress.XtraBars.BarButtonItem btnItem_Del;
        private DevExpress.XtraBars.PopupMenu popMenuRightKey;
        private System.Windows.Forms.ImageList mglstAllPic;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_content;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_jid;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_guid;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.CheckButton btn_Filter_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_Empty;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_group;
        private System.Windows.Forms.ImageList mslstPagination;
        private DevExpress.XtraBars.BarButtonItem btnItem_Id;
        private DevExpress.XtraGrid.Columns.GridColumn gclmn_Marker;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_UcLeaverword;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private System.Windows.Forms.GroupBox groupBox6;
        private DevExpress.XtraEditors.DateEdit StartTime_Leaveword;
        private DevExpress.XtraEditors.DateEdit FinishTime_Leaveword;
        private System.Windows.Forms.TextBox txt_Leaveword;
        private System.Windows.Forms.ComboBox cmb_Leaveword;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rbtnMonth_Leaveword;
        private System.Windows.Forms.RadioButton rbtnWeek_Leaveword;
        private System.Windows.Forms.RadioButton rbtnToday_Leaveword;
        private System.Windows.Forms.RadioButton rbtnDateTime_Leaveword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.SimpleButton btnQuery_Leaveword;
    }
}
