namespace JALLEVIO.Contact
{
    partial class Linkmen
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Linkmen));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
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
            this.gdLinkman = new DevExpress.XtraGrid.GridControl();
            this.layoutVLinkman = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colid_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colid_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colUserName_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colUserName_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSex_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colSex_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colDanWei_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colDanWei_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colDepart_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colDepart_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colRole_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colRole_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.coleMail_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_coleMail_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colBusinessPhone_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colBusinessPhone_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colFax_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colFax_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colHome_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colHome_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colMobilePhone_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colMobilePhone_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colChat_l = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colChat_l = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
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
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.txtSearchKey = new DevExpress.XtraEditors.ButtonEdit();
            this.bntChangeView = new DevExpress.XtraEditors.SimpleButton();
            this.pictsearch = new DevExpress.XtraEditors.PictureEdit();
            this.lblGroupText = new DevExpress.XtraEditors.LabelControl();
            this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnMa = new DevExpress.XtraEditors.SimpleButton();
            this.btnV = new DevExpress.XtraEditors.SimpleButton();
            this.btnP = new DevExpress.XtraEditors.SimpleButton();
            this.btnO = new DevExpress.XtraEditors.SimpleButton();
            this.btnN = new DevExpress.XtraEditors.SimpleButton();
            this.btnM = new DevExpress.XtraEditors.SimpleButton();
            this.btnL = new DevExpress.XtraEditors.SimpleButton();
            this.btnK = new DevExpress.XtraEditors.SimpleButton();
            this.btnJ = new DevExpress.XtraEditors.SimpleButton();
            this.btnI = new DevExpress.XtraEditors.SimpleButton();
            this.btnH = new DevExpress.XtraEditors.SimpleButton();
            this.btnG = new DevExpress.XtraEditors.SimpleButton();
            this.btnF = new DevExpress.XtraEditors.SimpleButton();
            this.btnE = new DevExpress.XtraEditors.SimpleButton();
            this.btnD = new DevExpress.XtraEditors.SimpleButton();
            this.btnC = new DevExpress.XtraEditors.SimpleButton();
            this.btnB = new DevExpress.XtraEditors.SimpleButton();
            this.btnA = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem8 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barSubMove = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.linkmanInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutViewColumn1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewColumn2 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewColumn3 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewColumn4 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewColumn5 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            ((System.ComponentModel.ISupportInitialize)(this.advBGVLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colid_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colUserName_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSex_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDanWei_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDepart_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colRole_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_coleMail_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colBusinessPhone_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFax_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colHome_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMobilePhone_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colChat_l)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardVLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictsearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkmanInfoBindingSource)).BeginInit();
            this.SuspendLayout();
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
            this.advBGVLinkman.Images = this.imageList1;
            this.advBGVLinkman.Name = "advBGVLinkman";
            this.advBGVLinkman.OptionsCustomization.AllowFilter = false;
            this.advBGVLinkman.OptionsCustomization.AllowSort = false;
            this.advBGVLinkman.OptionsMenu.EnableColumnMenu = false;
            this.advBGVLinkman.OptionsMenu.EnableFooterMenu = false;
            this.advBGVLinkman.OptionsMenu.EnableGroupPanelMenu = false;
            this.advBGVLinkman.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBGVLinkman.OptionsSelection.MultiSelect = true;
            this.advBGVLinkman.OptionsView.EnableAppearanceEvenRow = true;
            this.advBGVLinkman.OptionsView.EnableAppearanceOddRow = true;
            this.advBGVLinkman.OptionsView.ShowBands = false;
            this.advBGVLinkman.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.advBGVLinkman.OptionsView.ShowGroupPanel = false;
            this.advBGVLinkman.OptionsView.ShowIndicator = false;
            this.advBGVLinkman.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.advBGVLinkman_SelectionChanged);
            this.advBGVLinkman.DoubleClick += new System.EventHandler(this.advBGVLinkman_DoubleClick);
            this.advBGVLinkman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.advBGVLinkman_KeyDown);
            this.advBGVLinkman.MouseUp += new System.Windows.Forms.MouseEventHandler(this.advBGVLinkman_MouseUp);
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
            // gdLinkman
            // 
            this.gdLinkman.Cursor = System.Windows.Forms.Cursors.Default;
            this.gdLinkman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdLinkman.EmbeddedNavigator.Name = "";
            gridLevelNode1.LevelTemplate = this.advBGVLinkman;
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.LevelTemplate = this.layoutVLinkman;
            gridLevelNode2.RelationName = "Level2";
            this.gdLinkman.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gdLinkman.Location = new System.Drawing.Point(0, 0);
            this.gdLinkman.MainView = this.cardVLinkman;
            this.gdLinkman.Name = "gdLinkman";
            this.gdLinkman.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageComboBox1});
            this.gdLinkman.Size = new System.Drawing.Size(662, 554);
            this.gdLinkman.TabIndex = 2;
            this.gdLinkman.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutVLinkman,
            this.cardVLinkman,
            this.advBGVLinkman});
            this.gdLinkman.SizeChanged += new System.EventHandler(this.gdLinkman_SizeChanged);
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
            this.layoutVLinkman.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colChat_l,
            this.layoutViewField_colid_l});
            this.layoutVLinkman.Name = "layoutVLinkman";
            this.layoutVLinkman.OptionsCustomization.AllowFilter = false;
            this.layoutVLinkman.OptionsCustomization.AllowSort = false;
            this.layoutVLinkman.OptionsHeaderPanel.ShowCustomizeButton = false;
            this.layoutVLinkman.OptionsSelection.MultiSelect = true;
            this.layoutVLinkman.OptionsView.ShowFieldHints = false;
            this.layoutVLinkman.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
            this.layoutVLinkman.TemplateCard = this.layoutViewCard1;
            this.layoutVLinkman.MouseUp += new System.Windows.Forms.MouseEventHandler(this.layoutVLinkman_MouseUp);
            this.layoutVLinkman.DoubleClick += new System.EventHandler(this.layoutVLinkman_DoubleClick);
            this.layoutVLinkman.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.layoutVLinkman_SelectionChanged);
            this.layoutVLinkman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.layoutVLinkman_KeyDown);
            // 
            // colid_l
            // 
            this.colid_l.Caption = "id";
            this.colid_l.FieldName = "ID";
            this.colid_l.LayoutViewField = this.layoutViewField_colid_l;
            this.colid_l.Name = "colid_l";
            // 
            // layoutViewField_colid_l
            // 
            this.layoutViewField_colid_l.EditorPreferredWidth = 120;
            this.layoutViewField_colid_l.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colid_l.Name = "layoutViewField_colid_l";
            this.layoutViewField_colid_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colid_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colid_l.TextSize = new System.Drawing.Size(71, 20);
            // 
            // colUserName_l
            // 
            this.colUserName_l.Caption = "姓名";
            this.colUserName_l.FieldName = "FullName";
            this.colUserName_l.LayoutViewField = this.layoutViewField_colUserName_l;
            this.colUserName_l.Name = "colUserName_l";
            this.colUserName_l.OptionsColumn.AllowEdit = false;
            this.colUserName_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colUserName_l
            // 
            this.layoutViewField_colUserName_l.EditorPreferredWidth = 120;
            this.layoutViewField_colUserName_l.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colUserName_l.Name = "layoutViewField_colUserName_l";
            this.layoutViewField_colUserName_l.Size = new System.Drawing.Size(207, 54);
            this.layoutViewField_colUserName_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colUserName_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colSex_l
            // 
            this.colSex_l.Caption = "性别";
            this.colSex_l.FieldName = "Sex";
            this.colSex_l.LayoutViewField = this.layoutViewField_colSex_l;
            this.colSex_l.Name = "colSex_l";
            this.colSex_l.OptionsColumn.AllowEdit = false;
            this.colSex_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colSex_l
            // 
            this.layoutViewField_colSex_l.EditorPreferredWidth = 120;
            this.layoutViewField_colSex_l.Location = new System.Drawing.Point(0, 54);
            this.layoutViewField_colSex_l.Name = "layoutViewField_colSex_l";
            this.layoutViewField_colSex_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colSex_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colSex_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colDanWei_l
            // 
            this.colDanWei_l.Caption = "单位";
            this.colDanWei_l.FieldName = "Unit";
            this.colDanWei_l.LayoutViewField = this.layoutViewField_colDanWei_l;
            this.colDanWei_l.Name = "colDanWei_l";
            this.colDanWei_l.OptionsColumn.AllowEdit = false;
            this.colDanWei_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colDanWei_l
            // 
            this.layoutViewField_colDanWei_l.EditorPreferredWidth = 120;
            this.layoutViewField_colDanWei_l.Location = new System.Drawing.Point(0, 81);
            this.layoutViewField_colDanWei_l.Name = "layoutViewField_colDanWei_l";
            this.layoutViewField_colDanWei_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colDanWei_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colDanWei_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colDepart_l
            // 
            this.colDepart_l.Caption = "部门";
            this.colDepart_l.FieldName = "DepartMent";
            this.colDepart_l.LayoutViewField = this.layoutViewField_colDepart_l;
            this.colDepart_l.Name = "colDepart_l";
            this.colDepart_l.OptionsColumn.AllowEdit = false;
            this.colDepart_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colDepart_l
            // 
            this.layoutViewField_colDepart_l.EditorPreferredWidth = 120;
            this.layoutViewField_colDepart_l.Location = new System.Drawing.Point(0, 108);
            this.layoutViewField_colDepart_l.Name = "layoutViewField_colDepart_l";
            this.layoutViewField_colDepart_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colDepart_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colDepart_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colRole_l
            // 
            this.colRole_l.Caption = "职务";
            this.colRole_l.FieldName = "Duty";
            this.colRole_l.LayoutViewField = this.layoutViewField_colRole_l;
            this.colRole_l.Name = "colRole_l";
            this.colRole_l.OptionsColumn.AllowEdit = false;
            this.colRole_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colRole_l
            // 
            this.layoutViewField_colRole_l.EditorPreferredWidth = 120;
            this.layoutViewField_colRole_l.Location = new System.Drawing.Point(0, 135);
            this.layoutViewField_colRole_l.Name = "layoutViewField_colRole_l";
            this.layoutViewField_colRole_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colRole_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colRole_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // coleMail_l
            // 
            this.coleMail_l.Caption = "电子邮件";
            this.coleMail_l.FieldName = "Emails";
            this.coleMail_l.LayoutViewField = this.layoutViewField_coleMail_l;
            this.coleMail_l.Name = "coleMail_l";
            this.coleMail_l.OptionsColumn.AllowEdit = false;
            this.coleMail_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_coleMail_l
            // 
            this.layoutViewField_coleMail_l.EditorPreferredWidth = 120;
            this.layoutViewField_coleMail_l.Location = new System.Drawing.Point(0, 162);
            this.layoutViewField_coleMail_l.Name = "layoutViewField_coleMail_l";
            this.layoutViewField_coleMail_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_coleMail_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_coleMail_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colBusinessPhone_l
            // 
            this.colBusinessPhone_l.Caption = "商务电话";
            this.colBusinessPhone_l.FieldName = "BusinessPhone";
            this.colBusinessPhone_l.LayoutViewField = this.layoutViewField_colBusinessPhone_l;
            this.colBusinessPhone_l.Name = "colBusinessPhone_l";
            this.colBusinessPhone_l.OptionsColumn.AllowEdit = false;
            this.colBusinessPhone_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colBusinessPhone_l
            // 
            this.layoutViewField_colBusinessPhone_l.EditorPreferredWidth = 120;
            this.layoutViewField_colBusinessPhone_l.Location = new System.Drawing.Point(0, 189);
            this.layoutViewField_colBusinessPhone_l.Name = "layoutViewField_colBusinessPhone_l";
            this.layoutViewField_colBusinessPhone_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colBusinessPhone_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colBusinessPhone_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colFax_l
            // 
            this.colFax_l.Caption = "商务传真";
            this.colFax_l.FieldName = "Fax";
            this.colFax_l.LayoutViewField = this.layoutViewField_colFax_l;
            this.colFax_l.Name = "colFax_l";
            this.colFax_l.OptionsColumn.AllowEdit = false;
            this.colFax_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colFax_l
            // 
            this.layoutViewField_colFax_l.EditorPreferredWidth = 120;
            this.layoutViewField_colFax_l.Location = new System.Drawing.Point(0, 216);
            this.layoutViewField_colFax_l.Name = "layoutViewField_colFax_l";
            this.layoutViewField_colFax_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colFax_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colFax_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colHome_l
            // 
            this.colHome_l.Caption = "家庭电话";
            this.colHome_l.FieldName = "HomePhone";
            this.colHome_l.LayoutViewField = this.layoutViewField_colHome_l;
            this.colHome_l.Name = "colHome_l";
            this.colHome_l.OptionsColumn.AllowEdit = false;
            this.colHome_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colHome_l
            // 
            this.layoutViewField_colHome_l.EditorPreferredWidth = 120;
            this.layoutViewField_colHome_l.Location = new System.Drawing.Point(0, 243);
            this.layoutViewField_colHome_l.Name = "layoutViewField_colHome_l";
            this.layoutViewField_colHome_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colHome_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colHome_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colMobilePhone_l
            // 
            this.colMobilePhone_l.Caption = "移动电话";
            this.colMobilePhone_l.FieldName = "MobilePhone";
            this.colMobilePhone_l.LayoutViewField = this.layoutViewField_colMobilePhone_l;
            this.colMobilePhone_l.Name = "colMobilePhone_l";
            this.colMobilePhone_l.OptionsColumn.AllowEdit = false;
            this.colMobilePhone_l.OptionsColumn.AllowMove = false;
            // 
            // layoutViewField_colMobilePhone_l
            // 
            this.layoutViewField_colMobilePhone_l.EditorPreferredWidth = 120;
            this.layoutViewField_colMobilePhone_l.Location = new System.Drawing.Point(0, 270);
            this.layoutViewField_colMobilePhone_l.Name = "layoutViewField_colMobilePhone_l";
            this.layoutViewField_colMobilePhone_l.Size = new System.Drawing.Size(207, 54);
            this.layoutViewField_colMobilePhone_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colMobilePhone_l.TextSize = new System.Drawing.Size(52, 20);
            // 
            // colChat_l
            // 
            this.colChat_l.Caption = "gridColumn1";
            this.colChat_l.FieldName = "ChatNums";
            this.colChat_l.LayoutViewField = this.layoutViewField_colChat_l;
            this.colChat_l.Name = "colChat_l";
            // 
            // layoutViewField_colChat_l
            // 
            this.layoutViewField_colChat_l.EditorPreferredWidth = 120;
            this.layoutViewField_colChat_l.Location = new System.Drawing.Point(0, 297);
            this.layoutViewField_colChat_l.Name = "layoutViewField_colChat_l";
            this.layoutViewField_colChat_l.Size = new System.Drawing.Size(207, 27);
            this.layoutViewField_colChat_l.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutViewField_colChat_l.TextSize = new System.Drawing.Size(71, 20);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "layoutViewCard1";
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colUserName_l,
            this.layoutViewField_colSex_l,
            this.layoutViewField_colDanWei_l,
            this.layoutViewField_colDepart_l,
            this.layoutViewField_colRole_l,
            this.layoutViewField_coleMail_l,
            this.layoutViewField_colBusinessPhone_l,
            this.layoutViewField_colFax_l,
            this.layoutViewField_colHome_l,
            this.layoutViewField_colMobilePhone_l});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.Text = "layoutViewCard1";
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
            this.cardVLinkman.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cardVLinkman_MouseUp);
            this.cardVLinkman.DoubleClick += new System.EventHandler(this.cardVLinkman_DoubleClick);
            this.cardVLinkman.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.cardVLinkman_SelectionChanged);
            this.cardVLinkman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cardVLinkman_KeyDown);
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // pnlSearch
            // 
            this.pnlSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.pnlSearch.Controls.Add(this.txtSearchKey);
            this.pnlSearch.Controls.Add(this.bntChangeView);
            this.pnlSearch.Controls.Add(this.pictsearch);
            this.pnlSearch.Controls.Add(this.lblGroupText);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(713, 32);
            this.pnlSearch.TabIndex = 3;
            this.pnlSearch.SizeChanged += new System.EventHandler(this.pnlSearch_SizeChanged);
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.EditValue = "搜索  联系人";
            this.txtSearchKey.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSearchKey.Location = new System.Drawing.Point(402, 5);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Properties.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.txtSearchKey.Properties.Appearance.Options.UseForeColor = true;
            serializableAppearanceObject1.Image = ((System.Drawing.Image)(resources.GetObject("serializableAppearanceObject1.Image")));
            serializableAppearanceObject1.Options.UseImage = true;
            this.txtSearchKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtSearchKey.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "search"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "history")});
            this.txtSearchKey.Size = new System.Drawing.Size(302, 21);
            this.txtSearchKey.TabIndex = 7;
            this.txtSearchKey.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtSearchKey_ButtonClick);
            this.txtSearchKey.EditValueChanged += new System.EventHandler(this.txtSearchKey_EditValueChanged);
            this.txtSearchKey.Leave += new System.EventHandler(this.txtSearchKey_Leave);
            this.txtSearchKey.Enter += new System.EventHandler(this.txtSearchKey_Enter);
            this.txtSearchKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchKey_KeyDown);
            // 
            // bntChangeView
            // 
            this.bntChangeView.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bntChangeView.Image = ((System.Drawing.Image)(resources.GetObject("bntChangeView.Image")));
            this.bntChangeView.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.bntChangeView.Location = new System.Drawing.Point(121, 6);
            this.bntChangeView.Name = "bntChangeView";
            this.bntChangeView.ShowToolTips = false;
            this.bntChangeView.Size = new System.Drawing.Size(93, 21);
            this.bntChangeView.TabIndex = 6;
            this.bntChangeView.Text = "更改显示样式";
            this.bntChangeView.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // pictsearch
            // 
            this.pictsearch.EditValue = resources.GetObject("pictsearch.EditValue");
            this.pictsearch.Location = new System.Drawing.Point(5, 8);
            this.pictsearch.Name = "pictsearch";
            this.pictsearch.Properties.AllowFocused = false;
            this.pictsearch.Properties.ShowMenu = false;
            this.pictsearch.Size = new System.Drawing.Size(20, 17);
            this.pictsearch.TabIndex = 1;
            // 
            // lblGroupText
            // 
            this.lblGroupText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblGroupText.Location = new System.Drawing.Point(31, 9);
            this.lblGroupText.Name = "lblGroupText";
            this.lblGroupText.Size = new System.Drawing.Size(84, 14);
            this.lblGroupText.TabIndex = 0;
            this.lblGroupText.Text = "所有联系人项目";
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContainer.Controls.Add(this.gdLinkman);
            this.pnlContainer.Controls.Add(this.panelControl1);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 32);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(713, 554);
            this.pnlContainer.TabIndex = 4;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnMa);
            this.panelControl1.Controls.Add(this.btnV);
            this.panelControl1.Controls.Add(this.btnP);
            this.panelControl1.Controls.Add(this.btnO);
            this.panelControl1.Controls.Add(this.btnN);
            this.panelControl1.Controls.Add(this.btnM);
            this.panelControl1.Controls.Add(this.btnL);
            this.panelControl1.Controls.Add(this.btnK);
            this.panelControl1.Controls.Add(this.btnJ);
            this.panelControl1.Controls.Add(this.btnI);
            this.panelControl1.Controls.Add(this.btnH);
            this.panelControl1.Controls.Add(this.btnG);
            this.panelControl1.Controls.Add(this.btnF);
            this.panelControl1.Controls.Add(this.btnE);
            this.panelControl1.Controls.Add(this.btnD);
            this.panelControl1.Controls.Add(this.btnC);
            this.panelControl1.Controls.Add(this.btnB);
            this.panelControl1.Controls.Add(this.btnA);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(662, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(51, 554);
            this.panelControl1.TabIndex = 1;
            this.panelControl1.Visible = false;
            // 
            // btnMa
            // 
            this.btnMa.Location = new System.Drawing.Point(10, 218);
            this.btnMa.Name = "btnMa";
            this.btnMa.Size = new System.Drawing.Size(33, 23);
            this.btnMa.TabIndex = 17;
            this.btnMa.Text = "N";
            // 
            // btnV
            // 
            this.btnV.Location = new System.Drawing.Point(10, 399);
            this.btnV.Name = "btnV";
            this.btnV.Size = new System.Drawing.Size(33, 23);
            this.btnV.TabIndex = 16;
            this.btnV.Text = "V";
            // 
            // btnP
            // 
            this.btnP.Location = new System.Drawing.Point(10, 518);
            this.btnP.Name = "btnP";
            this.btnP.Size = new System.Drawing.Size(32, 23);
            this.btnP.TabIndex = 15;
            this.btnP.Text = "Z";
            // 
            // btnO
            // 
            this.btnO.Location = new System.Drawing.Point(10, 488);
            this.btnO.Name = "btnO";
            this.btnO.Size = new System.Drawing.Size(33, 23);
            this.btnO.TabIndex = 14;
            this.btnO.Text = "Y";
            // 
            // btnN
            // 
            this.btnN.Location = new System.Drawing.Point(10, 458);
            this.btnN.Name = "btnN";
            this.btnN.Size = new System.Drawing.Size(32, 23);
            this.btnN.TabIndex = 13;
            this.btnN.Text = "X";
            // 
            // btnM
            // 
            this.btnM.Location = new System.Drawing.Point(10, 430);
            this.btnM.Name = "btnM";
            this.btnM.Size = new System.Drawing.Size(32, 23);
            this.btnM.TabIndex = 12;
            this.btnM.Text = "W";
            // 
            // btnL
            // 
            this.btnL.Location = new System.Drawing.Point(10, 367);
            this.btnL.Name = "btnL";
            this.btnL.Size = new System.Drawing.Size(33, 23);
            this.btnL.TabIndex = 11;
            this.btnL.Text = "U";
            // 
            // btnK
            // 
            this.btnK.Location = new System.Drawing.Point(10, 336);
            this.btnK.Name = "btnK";
            this.btnK.Size = new System.Drawing.Size(33, 23);
            this.btnK.TabIndex = 10;
            this.btnK.Text = "T";
            // 
            // btnJ
            // 
            this.btnJ.Location = new System.Drawing.Point(10, 308);
            this.btnJ.Name = "btnJ";
            this.btnJ.Size = new System.Drawing.Size(33, 23);
            this.btnJ.TabIndex = 9;
            this.btnJ.Text = "S";
            // 
            // btnI
            // 
            this.btnI.Location = new System.Drawing.Point(10, 279);
            this.btnI.Name = "btnI";
            this.btnI.Size = new System.Drawing.Size(33, 23);
            this.btnI.TabIndex = 8;
            this.btnI.Text = "R";
            // 
            // btnH
            // 
            this.btnH.Location = new System.Drawing.Point(10, 250);
            this.btnH.Name = "btnH";
            this.btnH.Size = new System.Drawing.Size(33, 23);
            this.btnH.TabIndex = 7;
            this.btnH.Text = "O-P";
            // 
            // btnG
            // 
            this.btnG.Location = new System.Drawing.Point(10, 187);
            this.btnG.Name = "btnG";
            this.btnG.Size = new System.Drawing.Size(33, 23);
            this.btnG.TabIndex = 6;
            this.btnG.Text = "L-M";
            // 
            // btnF
            // 
            this.btnF.Location = new System.Drawing.Point(10, 157);
            this.btnF.Name = "btnF";
            this.btnF.Size = new System.Drawing.Size(33, 23);
            this.btnF.TabIndex = 5;
            this.btnF.Text = "I-K";
            // 
            // btnE
            // 
            this.btnE.Location = new System.Drawing.Point(10, 128);
            this.btnE.Name = "btnE";
            this.btnE.Size = new System.Drawing.Size(33, 23);
            this.btnE.TabIndex = 4;
            this.btnE.Text = "H";
            // 
            // btnD
            // 
            this.btnD.Location = new System.Drawing.Point(10, 98);
            this.btnD.Name = "btnD";
            this.btnD.Size = new System.Drawing.Size(32, 23);
            this.btnD.TabIndex = 3;
            this.btnD.Text = "E-G";
            // 
            // btnC
            // 
            this.btnC.Location = new System.Drawing.Point(10, 68);
            this.btnC.Name = "btnC";
            this.btnC.Size = new System.Drawing.Size(33, 23);
            this.btnC.TabIndex = 2;
            this.btnC.Text = "C-D";
            // 
            // btnB
            // 
            this.btnB.Location = new System.Drawing.Point(10, 39);
            this.btnB.Name = "btnB";
            this.btnB.Size = new System.Drawing.Size(32, 23);
            this.btnB.TabIndex = 1;
            this.btnB.Text = "B";
            // 
            // btnA
            // 
            this.btnA.Location = new System.Drawing.Point(0, 0);
            this.btnA.Name = "btnA";
            this.btnA.Size = new System.Drawing.Size(75, 23);
            this.btnA.TabIndex = 18;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "地址卡";
            this.barCheckItem1.Id = 1;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barCheckItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_ItemClick);
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "名片";
            this.barCheckItem2.Id = 2;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem2_ItemClick);
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Caption = "列表";
            this.barCheckItem3.Id = 3;
            this.barCheckItem3.Name = "barCheckItem3";
            this.barCheckItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem3_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.bntChangeView;
            this.barManager1.Images = this.imageList3;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckItem1,
            this.barCheckItem2,
            this.barCheckItem3,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barStaticItem5,
            this.barStaticItem6,
            this.barStaticItem7,
            this.barStaticItem8,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barSubItem1,
            this.barSubMove,
            this.barButtonItem10});
            this.barManager1.MaxItemId = 25;
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList3.Images.SetKeyName(0, "0.gif");
            this.imageList3.Images.SetKeyName(1, "1.png");
            this.imageList3.Images.SetKeyName(2, "2.gif");
            this.imageList3.Images.SetKeyName(3, "3.bmp");
            this.imageList3.Images.SetKeyName(4, "4.bmp");
            this.imageList3.Images.SetKeyName(5, "5.bmp");
            this.imageList3.Images.SetKeyName(6, "6.gif");
            this.imageList3.Images.SetKeyName(7, "7.png");
            this.imageList3.Images.SetKeyName(8, "8.ico");
            this.imageList3.Images.SetKeyName(9, "9.gif");
            this.imageList3.Images.SetKeyName(10, "10.png");
            this.imageList3.Images.SetKeyName(11, "11.bmp");
            this.imageList3.Images.SetKeyName(12, "12.bmp");
            this.imageList3.Images.SetKeyName(13, "13.gif");
            this.imageList3.Images.SetKeyName(14, "14.ico");
            this.imageList3.Images.SetKeyName(15, "15.ico");
            this.imageList3.Images.SetKeyName(16, "16.png");
            this.imageList3.Images.SetKeyName(17, "17.bmp");
            this.imageList3.Images.SetKeyName(18, "18.bmp");
            this.imageList3.Images.SetKeyName(19, "19.gif");
            this.imageList3.Images.SetKeyName(20, "20.bmp");
            this.imageList3.Images.SetKeyName(21, "21.gif");
            this.imageList3.Images.SetKeyName(22, "22.ico");
            this.imageList3.Images.SetKeyName(23, "23.ico");
            this.imageList3.Images.SetKeyName(24, "24.bmp");
            this.imageList3.Images.SetKeyName(25, "25.bmp");
            this.imageList3.Images.SetKeyName(26, "26.bmp");
            this.imageList3.Images.SetKeyName(27, "27.bmp");
            this.imageList3.Images.SetKeyName(28, "28.png");
            this.imageList3.Images.SetKeyName(29, "29.gif");
            this.imageList3.Images.SetKeyName(30, "30.bmp");
            this.imageList3.Images.SetKeyName(31, "31.bmp");
            this.imageList3.Images.SetKeyName(32, "32.gif");
            this.imageList3.Images.SetKeyName(33, "33.bmp");
            this.imageList3.Images.SetKeyName(34, "34.bmp");
            this.imageList3.Images.SetKeyName(35, "35.bmp");
            this.imageList3.Images.SetKeyName(36, "36.png");
            this.imageList3.Images.SetKeyName(37, "37.ico");
            this.imageList3.Images.SetKeyName(38, "38.png");
            this.imageList3.Images.SetKeyName(39, "39.png");
            this.imageList3.Images.SetKeyName(40, "40.png");
            this.imageList3.Images.SetKeyName(41, "41.png");
            this.imageList3.Images.SetKeyName(42, "42.png");
            this.imageList3.Images.SetKeyName(43, "43.png");
            this.imageList3.Images.SetKeyName(44, "44.png");
            this.imageList3.Images.SetKeyName(45, "45.png");
            this.imageList3.Images.SetKeyName(46, "46.png");
            this.imageList3.Images.SetKeyName(47, "47.png");
            this.imageList3.Images.SetKeyName(48, "48.png");
            this.imageList3.Images.SetKeyName(49, "49.png");
            this.imageList3.Images.SetKeyName(50, "50.png");
            this.imageList3.Images.SetKeyName(51, "51.png");
            this.imageList3.Images.SetKeyName(52, "52.png");
            this.imageList3.Images.SetKeyName(53, "53.png");
            this.imageList3.Images.SetKeyName(54, "54.png");
            this.imageList3.Images.SetKeyName(55, "55.png");
            this.imageList3.Images.SetKeyName(56, "56.png");
            this.imageList3.Images.SetKeyName(57, "57.png");
            this.imageList3.Images.SetKeyName(58, "58.png");
            this.imageList3.Images.SetKeyName(59, "59.png");
            this.imageList3.Images.SetKeyName(60, "60.png");
            this.imageList3.Images.SetKeyName(61, "61.png");
            this.imageList3.Images.SetKeyName(62, "62.png");
            this.imageList3.Images.SetKeyName(63, "63.ico");
            this.imageList3.Images.SetKeyName(64, "64.png");
            this.imageList3.Images.SetKeyName(65, "65.png");
            this.imageList3.Images.SetKeyName(66, "66.png");
            this.imageList3.Images.SetKeyName(67, "67.png");
            this.imageList3.Images.SetKeyName(68, "68.png");
            this.imageList3.Images.SetKeyName(69, "69.png");
            this.imageList3.Images.SetKeyName(70, "accicons_138.ico");
            this.imageList3.Images.SetKeyName(71, "setupapi_4.ico");
            this.imageList3.Images.SetKeyName(72, "shell32_240.ico");
            this.imageList3.Images.SetKeyName(73, "WWLIB_12.ico");
            this.imageList3.Images.SetKeyName(74, "OUTLLIBR_9784.ico");
            this.imageList3.Images.SetKeyName(75, "bul73.gif");
            this.imageList3.Images.SetKeyName(76, "dot_3.gif");
            this.imageList3.Images.SetKeyName(77, "mobsync_3101.ico");
            this.imageList3.Images.SetKeyName(78, "sx.png");
            this.imageList3.Images.SetKeyName(79, "modemui_5100.ico");
            this.imageList3.Images.SetKeyName(80, "KDE Text Document.ico");
            this.imageList3.Images.SetKeyName(81, "KDE Video Clip.ico");
            this.imageList3.Images.SetKeyName(82, "KDE Wave Sound.ico");
            this.imageList3.Images.SetKeyName(83, "KDE Zip File.ico");
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "修改";
            this.barStaticItem1.Id = 4;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "发送即时消息";
            this.barStaticItem2.Id = 5;
            this.barStaticItem2.ImageIndex = 52;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "发送手机短信";
            this.barStaticItem3.Id = 6;
            this.barStaticItem3.ImageIndex = 79;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Caption = "发送邮件";
            this.barStaticItem4.Id = 7;
            this.barStaticItem4.ImageIndex = 11;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Caption = "拔打电话";
            this.barStaticItem5.Id = 8;
            this.barStaticItem5.ImageIndex = 57;
            this.barStaticItem5.Name = "barStaticItem5";
            this.barStaticItem5.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem6
            // 
            this.barStaticItem6.Caption = "语音呼叫";
            this.barStaticItem6.Id = 9;
            this.barStaticItem6.ImageIndex = 69;
            this.barStaticItem6.Name = "barStaticItem6";
            this.barStaticItem6.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem7
            // 
            this.barStaticItem7.Caption = "视频呼叫";
            this.barStaticItem7.Id = 10;
            this.barStaticItem7.ImageIndex = 78;
            this.barStaticItem7.Name = "barStaticItem7";
            this.barStaticItem7.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem8
            // 
            this.barStaticItem8.Caption = "信息修改";
            this.barStaticItem8.Id = 11;
            this.barStaticItem8.ImageIndex = 80;
            this.barStaticItem8.Name = "barStaticItem8";
            this.barStaticItem8.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "发送即时消息";
            this.barButtonItem1.Id = 12;
            this.barButtonItem1.ImageIndex = 52;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Tag = "chat";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "发送手机短信";
            this.barButtonItem2.Id = 13;
            this.barButtonItem2.ImageIndex = 79;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Tag = "msg";
            this.barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "发送邮件";
            this.barButtonItem3.Id = 14;
            this.barButtonItem3.ImageIndex = 11;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Tag = "email";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "拔打电话";
            this.barButtonItem4.Id = 15;
            this.barButtonItem4.ImageIndex = 57;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.Tag = "phone";
            this.barButtonItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "语音视频";
            this.barButtonItem5.Id = 16;
            this.barButtonItem5.ImageIndex = 69;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.Tag = "av";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "语音视频";
            this.barButtonItem6.Id = 17;
            this.barButtonItem6.ImageIndex = 78;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.Tag = "av";
            this.barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "信息修改";
            this.barButtonItem7.Id = 18;
            this.barButtonItem7.ImageIndex = 80;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.Tag = "updatelinkman";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "添加联系人";
            this.barButtonItem8.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem8.Glyph")));
            this.barButtonItem8.Id = 19;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.Tag = "addlinkman";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "删除联系人";
            this.barButtonItem9.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem9.Glyph")));
            this.barButtonItem9.Id = 20;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.Tag = "deletelinkman";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 21;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barSubMove
            // 
            this.barSubMove.Caption = "移动到";
            this.barSubMove.Id = 22;
            this.barSubMove.ImageIndex = 33;
            this.barSubMove.Name = "barSubMove";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "barButtonItem10";
            this.barButtonItem10.Id = 23;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem8, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubMove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // linkmanInfoBindingSource
            // 
            this.linkmanInfoBindingSource.DataSource = typeof(Model.LinkmanInfo);
            // 
            // layoutViewColumn1
            // 
            this.layoutViewColumn1.Name = "layoutViewColumn1";
            // 
            // layoutViewColumn2
            // 
            this.layoutViewColumn2.Name = "layoutViewColumn2";
            // 
            // layoutViewColumn3
            // 
            this.layoutViewColumn3.Name = "layoutViewColumn3";
            // 
            // layoutViewColumn4
            // 
            this.layoutViewColumn4.Name = "layoutViewColumn4";
            // 
            // layoutViewColumn5
            // 
            this.layoutViewColumn5.Name = "layoutViewColumn5";
            // 
            // Linkmen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "Linkmen";
            this.Size = new System.Drawing.Size(713, 586);
            this.Load += new System.EventHandler(this.Contacts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.advBGVLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colid_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colUserName_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSex_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDanWei_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDepart_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colRole_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_coleMail_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colBusinessPhone_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colFax_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colHome_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMobilePhone_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colChat_l)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardVLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictsearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkmanInfoBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.SimpleButton bntChangeView;
        private DevExpress.XtraEditors.PictureEdit pictsearch;
        private DevExpress.XtraEditors.LabelControl lblGroupText;
        private DevExpress.XtraEditors.PanelControl pnlContainer;
        private DevExpress.XtraGrid.GridControl gdLinkman;
        private DevExpress.XtraGrid.Views.Card.CardView cardVLinkman;
        private DevExpress.XtraGrid.Columns.GridColumn colid_c;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName_c;
        private DevExpress.XtraGrid.Columns.GridColumn colDanWei_c;
        private DevExpress.XtraGrid.Columns.GridColumn colDepart_c;
        private DevExpress.XtraGrid.Columns.GridColumn colRole_c;
        private DevExpress.XtraGrid.Columns.GridColumn coleMail_c;
        private DevExpress.XtraGrid.Columns.GridColumn colBusinessPhone_c;
        private DevExpress.XtraGrid.Columns.GridColumn colFax_c;
        private DevExpress.XtraGrid.Columns.GridColumn colHome_c;
        private DevExpress.XtraGrid.Columns.GridColumn colMobilePhone_c;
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
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private System.Windows.Forms.ImageList imageList3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem7;
        private DevExpress.XtraBars.BarStaticItem barStaticItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraGrid.Columns.GridColumn cloSex_c;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDuty;
        private System.Windows.Forms.BindingSource linkmanInfoBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.ButtonEdit txtSearchKey;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnMa;
        private DevExpress.XtraEditors.SimpleButton btnV;
        private DevExpress.XtraEditors.SimpleButton btnP;
        private DevExpress.XtraEditors.SimpleButton btnO;
        private DevExpress.XtraEditors.SimpleButton btnN;
        private DevExpress.XtraEditors.SimpleButton btnM;
        private DevExpress.XtraEditors.SimpleButton btnL;
        private DevExpress.XtraEditors.SimpleButton btnK;
        private DevExpress.XtraEditors.SimpleButton btnJ;
        private DevExpress.XtraEditors.SimpleButton btnI;
        private DevExpress.XtraEditors.SimpleButton btnH;
        private DevExpress.XtraEditors.SimpleButton btnG;
        private DevExpress.XtraEditors.SimpleButton btnF;
        private DevExpress.XtraEditors.SimpleButton btnE;
        private DevExpress.XtraEditors.SimpleButton btnD;
        private DevExpress.XtraEditors.SimpleButton btnC;
        private DevExpress.XtraEditors.SimpleButton btnB;
        private DevExpress.XtraEditors.SimpleButton btnA;
        private DevExpress.XtraGrid.Columns.GridColumn colChat_c;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChat;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn2;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn3;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn4;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn5;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutVLinkman;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colid_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colid_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colUserName_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colUserName_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSex_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSex_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colDanWei_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colDanWei_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colDepart_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colDepart_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colRole_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colRole_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn coleMail_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_coleMail_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colBusinessPhone_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colBusinessPhone_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFax_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colFax_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colHome_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colHome_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colMobilePhone_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colMobilePhone_l;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colChat_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colChat_l;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubMove;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
    }
}
