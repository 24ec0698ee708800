namespace JALLEVIO.EmailControl
{
    partial class frm_SelectEMContacts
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_SelectEMContacts));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.imgCbBoxContacts = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtSearchKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnConfig = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.memCopy = new DevExpress.XtraEditors.MemoEdit();
            this.memSender = new DevExpress.XtraEditors.MemoEdit();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnSender = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gdLinkman = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.advBGVLinkman = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFullName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSex = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUnit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepartMent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colEmails = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBusinessPhone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFax = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHomePhone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMobilePhone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDuty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChat = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.layoutVLinkman = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colid_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colUserName_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colSex_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colDanWei_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colDepart_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colRole_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.coleMail_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colBusinessPhone_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colFax_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colHome_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colMobilePhone_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.colChat_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.cardVLinkman = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colid_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cloSex_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDanWei_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepart_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRole_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleMail_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBusinessPhone_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFax_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHome_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobilePhone_c = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChat_c = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCbBoxContacts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memCopy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memSender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBGVLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardVLinkman)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnSearch);
            this.panelControl1.Controls.Add(this.imgCbBoxContacts);
            this.panelControl1.Controls.Add(this.txtSearchKey);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(513, 35);
            this.panelControl1.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(444, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(64, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // imgCbBoxContacts
            // 
            this.imgCbBoxContacts.Location = new System.Drawing.Point(51, 7);
            this.imgCbBoxContacts.Name = "imgCbBoxContacts";
            this.imgCbBoxContacts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imgCbBoxContacts.Size = new System.Drawing.Size(179, 21);
            this.imgCbBoxContacts.TabIndex = 2;
            this.imgCbBoxContacts.SelectedIndexChanged += new System.EventHandler(this.imgCbBoxContacts_SelectedIndexChanged);
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.EditValue = "输入关键字  搜索";
            this.txtSearchKey.Location = new System.Drawing.Point(258, 7);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Properties.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.txtSearchKey.Properties.Appearance.Options.UseForeColor = true;
            this.txtSearchKey.Size = new System.Drawing.Size(180, 21);
            this.txtSearchKey.TabIndex = 100;
            this.txtSearchKey.Enter += new System.EventHandler(this.txtSearchKey_Enter);
            this.txtSearchKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchKey_KeyDown);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "联系人:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnConfig);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.memCopy);
            this.panelControl2.Controls.Add(this.memSender);
            this.panelControl2.Controls.Add(this.btnCopy);
            this.panelControl2.Controls.Add(this.btnSender);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 235);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(513, 111);
            this.panelControl2.TabIndex = 1;
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(337, 79);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(75, 23);
            this.btnConfig.TabIndex = 3;
            this.btnConfig.Text = "确定";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(434, 79);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // memCopy
            // 
            this.memCopy.EditValue = "";
            this.memCopy.Location = new System.Drawing.Point(88, 39);
            this.memCopy.Name = "memCopy";
            this.memCopy.Size = new System.Drawing.Size(420, 33);
            this.memCopy.TabIndex = 2;
            // 
            // memSender
            // 
            this.memSender.EditValue = "";
            this.memSender.Location = new System.Drawing.Point(88, 3);
            this.memSender.Name = "memSender";
            this.memSender.Size = new System.Drawing.Size(420, 33);
            this.memSender.TabIndex = 2;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(6, 41);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Text = "抄送:";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSender
            // 
            this.btnSender.Location = new System.Drawing.Point(6, 6);
            this.btnSender.Name = "btnSender";
            this.btnSender.Size = new System.Drawing.Size(75, 23);
            this.btnSender.TabIndex = 0;
            this.btnSender.Text = "收件人:";
            this.btnSender.Click += new System.EventHandler(this.btnSender_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.gdLinkman);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 35);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(513, 200);
            this.panelControl3.TabIndex = 2;
            // 
            // gdLinkman
            // 
            this.gdLinkman.Cursor = System.Windows.Forms.Cursors.Default;
            this.gdLinkman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdLinkman.EmbeddedNavigator.Name = "";
            this.gdLinkman.Location = new System.Drawing.Point(0, 0);
            this.gdLinkman.MainView = this.advBandedGridView1;
            this.gdLinkman.Name = "gdLinkman";
            this.gdLinkman.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageComboBox1});
            this.gdLinkman.Size = new System.Drawing.Size(513, 200);
            this.gdLinkman.TabIndex = 3;
            this.gdLinkman.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1,
            this.advBGVLinkman,
            this.layoutVLinkman,
            this.cardVLinkman});
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2});
            this.advBandedGridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5,
            this.bandedGridColumn6,
            this.bandedGridColumn7,
            this.bandedGridColumn8,
            this.bandedGridColumn9,
            this.bandedGridColumn10,
            this.bandedGridColumn11,
            this.bandedGridColumn12});
            this.advBandedGridView1.GridControl = this.gdLinkman;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsLayout.Columns.AddNewColumns = false;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.OptionsView.ShowIndicator = false;
            this.advBandedGridView1.DoubleClick += new System.EventHandler(this.advBandedGridView1_DoubleClick);
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.bandedGridColumn1);
            this.gridBand2.Columns.Add(this.bandedGridColumn2);
            this.gridBand2.Columns.Add(this.bandedGridColumn3);
            this.gridBand2.Columns.Add(this.bandedGridColumn4);
            this.gridBand2.Columns.Add(this.bandedGridColumn5);
            this.gridBand2.Columns.Add(this.bandedGridColumn6);
            this.gridBand2.Columns.Add(this.bandedGridColumn7);
            this.gridBand2.Columns.Add(this.bandedGridColumn8);
            this.gridBand2.Columns.Add(this.bandedGridColumn9);
            this.gridBand2.Columns.Add(this.bandedGridColumn10);
            this.gridBand2.Columns.Add(this.bandedGridColumn11);
            this.gridBand2.Columns.Add(this.bandedGridColumn12);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 505;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "id";
            this.bandedGridColumn1.FieldName = "ID";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "姓名";
            this.bandedGridColumn2.FieldName = "FullName";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn2.OptionsColumn.AllowMove = false;
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 165;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "性别";
            this.bandedGridColumn3.FieldName = "Sex";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.OptionsColumn.AllowEdit = false;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "单位";
            this.bandedGridColumn4.FieldName = "Unit";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn4.OptionsColumn.AllowMove = false;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.Caption = "部门";
            this.bandedGridColumn5.FieldName = "DepartMent";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn5.OptionsColumn.AllowMove = false;
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.Caption = "职务";
            this.bandedGridColumn6.FieldName = "Duty";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn6.OptionsColumn.AllowMove = false;
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.Caption = "电子邮件";
            this.bandedGridColumn7.FieldName = "Emails";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            this.bandedGridColumn7.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn7.OptionsColumn.AllowMove = false;
            this.bandedGridColumn7.Visible = true;
            this.bandedGridColumn7.Width = 340;
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.Caption = "商务电话";
            this.bandedGridColumn8.FieldName = "BusinessPhone";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn8.OptionsColumn.AllowMove = false;
            // 
            // bandedGridColumn9
            // 
            this.bandedGridColumn9.Caption = "商务传真";
            this.bandedGridColumn9.FieldName = "Fax";
            this.bandedGridColumn9.Name = "bandedGridColumn9";
            this.bandedGridColumn9.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn9.OptionsColumn.AllowMove = false;
            // 
            // bandedGridColumn10
            // 
            this.bandedGridColumn10.Caption = "家庭电话";
            this.bandedGridColumn10.FieldName = "HomePhone";
            this.bandedGridColumn10.Name = "bandedGridColumn10";
            this.bandedGridColumn10.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn10.OptionsColumn.AllowMove = false;
            // 
            // bandedGridColumn11
            // 
            this.bandedGridColumn11.Caption = "移动电话";
            this.bandedGridColumn11.FieldName = "MobilePhone";
            this.bandedGridColumn11.Name = "bandedGridColumn11";
            this.bandedGridColumn11.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn11.OptionsColumn.AllowMove = false;
            // 
            // bandedGridColumn12
            // 
            this.bandedGridColumn12.Caption = "gridColumn1";
            this.bandedGridColumn12.FieldName = "ChatNums";
            this.bandedGridColumn12.Name = "bandedGridColumn12";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // advBGVLinkman
            // 
            this.advBGVLinkman.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.advBGVLinkman.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.advBGVLinkman.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colID,
            this.colFullName,
            this.colSex,
            this.colUnit,
            this.colDepartMent,
            this.colDuty,
            this.colEmails,
            this.colBusinessPhone,
            this.colFax,
            this.colHomePhone,
            this.colMobilePhone,
            this.colChat});
            this.advBGVLinkman.GridControl = this.gdLinkman;
            this.advBGVLinkman.Name = "advBGVLinkman";
            this.advBGVLinkman.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBGVLinkman.OptionsSelection.MultiSelect = true;
            this.advBGVLinkman.OptionsView.EnableAppearanceEvenRow = true;
            this.advBGVLinkman.OptionsView.EnableAppearanceOddRow = true;
            this.advBGVLinkman.OptionsView.ShowBands = false;
            this.advBGVLinkman.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.advBGVLinkman.OptionsView.ShowGroupPanel = false;
            this.advBGVLinkman.OptionsView.ShowIndicator = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.colID);
            this.gridBand1.Columns.Add(this.colFullName);
            this.gridBand1.Columns.Add(this.colSex);
            this.gridBand1.Columns.Add(this.colUnit);
            this.gridBand1.Columns.Add(this.colDepartMent);
            this.gridBand1.Columns.Add(this.colEmails);
            this.gridBand1.Columns.Add(this.colBusinessPhone);
            this.gridBand1.Columns.Add(this.colFax);
            this.gridBand1.Columns.Add(this.colHomePhone);
            this.gridBand1.Columns.Add(this.colMobilePhone);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 690;
            // 
            // colID
            // 
            this.colID.Caption = "id";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colFullName
            // 
            this.colFullName.Caption = "姓名";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.OptionsColumn.AllowMove = false;
            this.colFullName.Visible = true;
            this.colFullName.Width = 120;
            // 
            // colSex
            // 
            this.colSex.Caption = "性别";
            this.colSex.FieldName = "Sex";
            this.colSex.Name = "colSex";
            this.colSex.OptionsColumn.AllowEdit = false;
            this.colSex.OptionsColumn.AllowMove = false;
            this.colSex.Visible = true;
            this.colSex.Width = 45;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "单位";
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.AllowEdit = false;
            this.colUnit.OptionsColumn.AllowMove = false;
            this.colUnit.Visible = true;
            // 
            // colDepartMent
            // 
            this.colDepartMent.Caption = "部门";
            this.colDepartMent.FieldName = "DepartMent";
            this.colDepartMent.Name = "colDepartMent";
            this.colDepartMent.OptionsColumn.AllowEdit = false;
            this.colDepartMent.OptionsColumn.AllowMove = false;
            this.colDepartMent.Visible = true;
            // 
            // colEmails
            // 
            this.colEmails.Caption = "邮件地址";
            this.colEmails.FieldName = "Emails";
            this.colEmails.Name = "colEmails";
            this.colEmails.OptionsColumn.AllowEdit = false;
            this.colEmails.OptionsColumn.AllowMove = false;
            this.colEmails.Visible = true;
            // 
            // colBusinessPhone
            // 
            this.colBusinessPhone.Caption = "商务电话";
            this.colBusinessPhone.FieldName = "BusinessPhone";
            this.colBusinessPhone.Name = "colBusinessPhone";
            this.colBusinessPhone.OptionsColumn.AllowEdit = false;
            this.colBusinessPhone.OptionsColumn.AllowMove = false;
            this.colBusinessPhone.Visible = true;
            // 
            // colFax
            // 
            this.colFax.Caption = "商务传真";
            this.colFax.FieldName = "Fax";
            this.colFax.Name = "colFax";
            this.colFax.OptionsColumn.AllowEdit = false;
            this.colFax.OptionsColumn.AllowMove = false;
            this.colFax.Visible = true;
            // 
            // colHomePhone
            // 
            this.colHomePhone.Caption = "家庭电话";
            this.colHomePhone.FieldName = "HomePhone";
            this.colHomePhone.Name = "colHomePhone";
            this.colHomePhone.OptionsColumn.AllowEdit = false;
            this.colHomePhone.OptionsColumn.AllowMove = false;
            this.colHomePhone.Visible = true;
            // 
            // colMobilePhone
            // 
            this.colMobilePhone.Caption = "移动电话";
            this.colMobilePhone.FieldName = "MobilePhone";
            this.colMobilePhone.Name = "colMobilePhone";
            this.colMobilePhone.OptionsColumn.AllowEdit = false;
            this.colMobilePhone.OptionsColumn.AllowMove = false;
            this.colMobilePhone.Visible = true;
            // 
            // colDuty
            // 
            this.colDuty.Caption = "职务";
            this.colDuty.FieldName = "Duty";
            this.colDuty.Name = "colDuty";
            this.colDuty.Visible = true;
            // 
            // colChat
            // 
            this.colChat.Caption = "bandedGridColumn1";
            this.colChat.FieldName = "ChatNums";
            this.colChat.Name = "colChat";
            this.colChat.Visible = true;
            // 
            // layoutVLinkman
            // 
            this.layoutVLinkman.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.layoutVLinkman.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colid_l,
            this.colUserName_l,
            this.colSex_l,
            this.colDanWei_l,
            this.colDepart_l,
            this.colRole_l,
            this.coleMail_l,
            this.colBusinessPhone_l,
            this.colFax_l,
            this.colHome_l,
            this.colMobilePhone_l,
            this.colChat_l});
            this.layoutVLinkman.GridControl = this.gdLinkman;
            this.layoutVLinkman.Name = "layoutVLinkman";
            this.layoutVLinkman.OptionsCustomization.AllowFilter = false;
            this.layoutVLinkman.OptionsCustomization.AllowSort = false;
            this.layoutVLinkman.OptionsHeaderPanel.ShowCustomizeButton = false;
            this.layoutVLinkman.OptionsSelection.MultiSelect = true;
            this.layoutVLinkman.OptionsView.ShowFieldHints = false;
            this.layoutVLinkman.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
            this.layoutVLinkman.TemplateCard = null;
            // 
            // colid_l
            // 
            this.colid_l.Caption = "id";
            this.colid_l.FieldName = "ID";
            this.colid_l.Name = "colid_l";
            // 
            // colUserName_l
            // 
            this.colUserName_l.Caption = "姓名";
            this.colUserName_l.FieldName = "FullName";
            this.colUserName_l.Name = "colUserName_l";
            this.colUserName_l.OptionsColumn.AllowEdit = false;
            this.colUserName_l.OptionsColumn.AllowMove = false;
            // 
            // colSex_l
            // 
            this.colSex_l.Caption = "性别";
            this.colSex_l.FieldName = "Sex";
            this.colSex_l.Name = "colSex_l";
            this.colSex_l.OptionsColumn.AllowEdit = false;
            this.colSex_l.OptionsColumn.AllowMove = false;
            // 
            // colDanWei_l
            // 
            this.colDanWei_l.Caption = "单位";
            this.colDanWei_l.FieldName = "Unit";
            this.colDanWei_l.Name = "colDanWei_l";
            this.colDanWei_l.OptionsColumn.AllowEdit = false;
            this.colDanWei_l.OptionsColumn.AllowMove = false;
            // 
            // colDepart_l
            // 
            this.colDepart_l.Caption = "部门";
            this.colDepart_l.FieldName = "DepartMent";
            this.colDepart_l.Name = "colDepart_l";
            this.colDepart_l.OptionsColumn.AllowEdit = false;
            this.colDepart_l.OptionsColumn.AllowMove = false;
            // 
            // colRole_l
            // 
            this.colRole_l.Caption = "职务";
            this.colRole_l.FieldName = "Duty";
            this.colRole_l.Name = "colRole_l";
            this.colRole_l.OptionsColumn.AllowEdit = false;
            this.colRole_l.OptionsColumn.AllowMove = false;
            // 
            // coleMail_l
            // 
            this.coleMail_l.Caption = "电子邮件";
            this.coleMail_l.FieldName = "Emails";
            this.coleMail_l.Name = "coleMail_l";
            this.coleMail_l.OptionsColumn.AllowEdit = false;
            this.coleMail_l.OptionsColumn.AllowMove = false;
            // 
            // colBusinessPhone_l
            // 
            this.colBusinessPhone_l.Caption = "商务电话";
            this.colBusinessPhone_l.FieldName = "BusinessPhone";
            this.colBusinessPhone_l.Name = "colBusinessPhone_l";
            this.colBusinessPhone_l.OptionsColumn.AllowEdit = false;
            this.colBusinessPhone_l.OptionsColumn.AllowMove = false;
            // 
            // colFax_l
            // 
            this.colFax_l.Caption = "商务传真";
            this.colFax_l.FieldName = "Fax";
            this.colFax_l.Name = "colFax_l";
            this.colFax_l.OptionsColumn.AllowEdit = false;
            this.colFax_l.OptionsColumn.AllowMove = false;
            // 
            // colHome_l
            // 
            this.colHome_l.Caption = "家庭电话";
            this.colHome_l.FieldName = "HomePhone";
            this.colHome_l.Name = "colHome_l";
            this.colHome_l.OptionsColumn.AllowEdit = false;
            this.colHome_l.OptionsColumn.AllowMove = false;
            // 
            // colMobilePhone_l
            // 
            this.colMobilePhone_l.Caption = "移动电话";
            this.colMobilePhone_l.FieldName = "MobilePhone";
            this.colMobilePhone_l.Name = "colMobilePhone_l";
            this.colMobilePhone_l.OptionsColumn.AllowEdit = false;
            this.colMobilePhone_l.OptionsColumn.AllowMove = false;
            // 
            // colChat_l
            // 
            this.colChat_l.Caption = "gridColumn1";
            this.colChat_l.FieldName = "ChatNums";
            this.colChat_l.Name = "colChat_l";
            // 
            // cardVLinkman
            // 
            this.cardVLinkman.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cardVLinkman.CardCaptionFormat = "{2}";
            this.cardVLinkman.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid_c,
            this.colFullName_c,
            this.cloSex_c,
            this.colDanWei_c,
            this.colDepart_c,
            this.colRole_c,
            this.coleMail_c,
            this.colBusinessPhone_c,
            this.colFax_c,
            this.colHome_c,
            this.colMobilePhone_c,
            this.colChat_c});
            this.cardVLinkman.FocusedCardTopFieldIndex = 0;
            this.cardVLinkman.GridControl = this.gdLinkman;
            this.cardVLinkman.Name = "cardVLinkman";
            this.cardVLinkman.OptionsLayout.Columns.AddNewColumns = false;
            this.cardVLinkman.OptionsSelection.MultiSelect = true;
            this.cardVLinkman.OptionsView.ShowQuickCustomizeButton = false;
            this.cardVLinkman.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            // 
            // colid_c
            // 
            this.colid_c.Caption = "id";
            this.colid_c.FieldName = "ID";
            this.colid_c.Name = "colid_c";
            // 
            // colFullName_c
            // 
            this.colFullName_c.Caption = "姓名";
            this.colFullName_c.FieldName = "FullName";
            this.colFullName_c.Name = "colFullName_c";
            this.colFullName_c.OptionsColumn.AllowEdit = false;
            this.colFullName_c.OptionsColumn.AllowMove = false;
            this.colFullName_c.Visible = true;
            this.colFullName_c.VisibleIndex = 0;
            // 
            // cloSex_c
            // 
            this.cloSex_c.Caption = "性别";
            this.cloSex_c.FieldName = "Sex";
            this.cloSex_c.Name = "cloSex_c";
            this.cloSex_c.OptionsColumn.AllowEdit = false;
            this.cloSex_c.Visible = true;
            this.cloSex_c.VisibleIndex = 2;
            // 
            // colDanWei_c
            // 
            this.colDanWei_c.Caption = "单位";
            this.colDanWei_c.FieldName = "Unit";
            this.colDanWei_c.Name = "colDanWei_c";
            this.colDanWei_c.OptionsColumn.AllowEdit = false;
            this.colDanWei_c.OptionsColumn.AllowMove = false;
            this.colDanWei_c.Visible = true;
            this.colDanWei_c.VisibleIndex = 1;
            // 
            // colDepart_c
            // 
            this.colDepart_c.Caption = "部门";
            this.colDepart_c.FieldName = "DepartMent";
            this.colDepart_c.Name = "colDepart_c";
            this.colDepart_c.OptionsColumn.AllowEdit = false;
            this.colDepart_c.OptionsColumn.AllowMove = false;
            this.colDepart_c.Visible = true;
            this.colDepart_c.VisibleIndex = 3;
            // 
            // colRole_c
            // 
            this.colRole_c.Caption = "职务";
            this.colRole_c.FieldName = "Duty";
            this.colRole_c.Name = "colRole_c";
            this.colRole_c.OptionsColumn.AllowEdit = false;
            this.colRole_c.OptionsColumn.AllowMove = false;
            this.colRole_c.Visible = true;
            this.colRole_c.VisibleIndex = 4;
            // 
            // coleMail_c
            // 
            this.coleMail_c.Caption = "电子邮件";
            this.coleMail_c.FieldName = "Emails";
            this.coleMail_c.Name = "coleMail_c";
            this.coleMail_c.OptionsColumn.AllowEdit = false;
            this.coleMail_c.OptionsColumn.AllowMove = false;
            this.coleMail_c.Visible = true;
            this.coleMail_c.VisibleIndex = 5;
            // 
            // colBusinessPhone_c
            // 
            this.colBusinessPhone_c.Caption = "商务电话";
            this.colBusinessPhone_c.FieldName = "BusinessPhone";
            this.colBusinessPhone_c.Name = "colBusinessPhone_c";
            this.colBusinessPhone_c.OptionsColumn.AllowEdit = false;
            this.colBusinessPhone_c.OptionsColumn.AllowMove = false;
            this.colBusinessPhone_c.Visible = true;
            this.colBusinessPhone_c.VisibleIndex = 6;
            // 
            // colFax_c
            // 
            this.colFax_c.Caption = "商务传真";
            this.colFax_c.FieldName = "Fax";
            this.colFax_c.Name = "colFax_c";
            this.colFax_c.OptionsColumn.AllowEdit = false;
            this.colFax_c.OptionsColumn.AllowMove = false;
            this.colFax_c.Visible = true;
            this.colFax_c.VisibleIndex = 7;
            // 
            // colHome_c
            // 
            this.colHome_c.Caption = "家庭电话";
            this.colHome_c.FieldName = "HomePhone";
            this.colHome_c.Name = "colHome_c";
            this.colHome_c.OptionsColumn.AllowEdit = false;
            this.colHome_c.OptionsColumn.AllowMove = false;
            this.colHome_c.Visible = true;
            this.colHome_c.VisibleIndex = 8;
            // 
            // colMobilePhone_c
            // 
            this.colMobilePhone_c.Caption = "移动电话";
            this.colMobilePhone_c.FieldName = "MobilePhone";
            this.colMobilePhone_c.Name = "colMobilePhone_c";
            this.colMobilePhone_c.OptionsColumn.AllowEdit = false;
            this.colMobilePhone_c.OptionsColumn.AllowMove = false;
            this.colMobilePhone_c.Visible = true;
            this.colMobilePhone_c.VisibleIndex = 9;
            // 
            // colChat_c
            // 
            this.colChat_c.Caption = "gridColumn1";
            this.colChat_c.FieldName = "ChatNums";
            this.colChat_c.Name = "colChat_c";
            // 
            // frm_SelectEMContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 346);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 373);
            this.Name = "frm_SelectEMContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择邮件联系人";
            this.SizeChanged += new System.EventHandler(this.frm_SelectEMContacts_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCbBoxContacts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memCopy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memSender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBGVLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardVLinkman)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgCbBoxContacts;
        private DevExpress.XtraEditors.TextEdit txtSearchKey;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gdLinkman;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBGVLinkman;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFullName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSex;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartMent;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEmails;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBusinessPhone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFax;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHomePhone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMobilePhone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDuty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChat;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutVLinkman;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colid_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colUserName_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSex_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colDanWei_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colDepart_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colRole_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn coleMail_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colBusinessPhone_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFax_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colHome_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colMobilePhone_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colChat_l;
        private DevExpress.XtraGrid.Views.Card.CardView cardVLinkman;
        private DevExpress.XtraGrid.Columns.GridColumn colid_c;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName_c;
        private DevExpress.XtraGrid.Columns.GridColumn cloSex_c;
        private DevExpress.XtraGrid.Columns.GridColumn colDanWei_c;
        private DevExpress.XtraGrid.Columns.GridColumn colDepart_c;
        private DevExpress.XtraGrid.Columns.GridColumn colRole_c;
        private DevExpress.XtraGrid.Columns.GridColumn coleMail_c;
        private DevExpress.XtraGrid.Columns.GridColumn colBusinessPhone_c;
        private DevExpress.XtraGrid.Columns.GridColumn colFax_c;
        private DevExpress.XtraGrid.Columns.GridColumn colHome_c;
        private DevExpress.XtraGrid.Columns.GridColumn colMobilePhone_c;
        private DevExpress.XtraGrid.Columns.GridColumn colChat_c;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.SimpleButton btnSender;
        private DevExpress.XtraEditors.MemoEdit memCopy;
        private DevExpress.XtraEditors.MemoEdit memSender;
        private DevExpress.XtraEditors.SimpleButton btnConfig;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
