namespace JALLEVIO.Contact
{
    partial class frmAddLinkman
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddLinkman));
            this.barMngLinkman = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bntSave = new DevExpress.XtraBars.BarButtonItem();
            this.bntAddnew = new DevExpress.XtraBars.BarButtonItem();
            this.bntDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnchat = new DevExpress.XtraBars.BarButtonItem();
            this.bntAV = new DevExpress.XtraBars.BarButtonItem();
            this.bntPhone = new DevExpress.XtraBars.BarButtonItem();
            this.bntMsg = new DevExpress.XtraBars.BarButtonItem();
            this.bntEmail = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bntChat = new DevExpress.XtraBars.BarButtonItem();
            this.menu1 = new DevExpress.XtraBars.BarButtonItem();
            this.menu2 = new DevExpress.XtraBars.BarButtonItem();
            this.menu3 = new DevExpress.XtraBars.BarButtonItem();
            this.menu4 = new DevExpress.XtraBars.BarButtonItem();
            this.memu5 = new DevExpress.XtraBars.BarButtonItem();
            this.pnlInfo = new DevExpress.XtraEditors.PanelControl();
            this.bntChangePhoto = new DevExpress.XtraEditors.SimpleButton();
            this.txtCountry = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbFullname = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbGender = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbGroup = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.dateEbirthday = new DevExpress.XtraEditors.DateEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txtStreet = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtcity = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txtPost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.txtHomePhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtbusinessPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtim = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtSite = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtemail = new DevExpress.XtraEditors.TextEdit();
            this.bntSetEmail = new DevExpress.XtraEditors.SimpleButton();
            this.bntEmailList = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtDuty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtDepartment = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtUnit = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtSurname = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memtxt = new DevExpress.XtraEditors.MemoEdit();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.popEmail = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popOperate = new DevExpress.XtraBars.PopupMenu(this.components);
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barMngLinkman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInfo)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFullname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEbirthday.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEbirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbusinessPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtemail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSurname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memtxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popOperate)).BeginInit();
            this.SuspendLayout();
            // 
            // barMngLinkman
            // 
            this.barMngLinkman.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barMngLinkman.DockControls.Add(this.barDockControlTop);
            this.barMngLinkman.DockControls.Add(this.barDockControlBottom);
            this.barMngLinkman.DockControls.Add(this.barDockControlLeft);
            this.barMngLinkman.DockControls.Add(this.barDockControlRight);
            this.barMngLinkman.Form = this;
            this.barMngLinkman.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bntSave,
            this.bntChat,
            this.bntAV,
            this.bntPhone,
            this.bntMsg,
            this.bntEmail,
            this.bntDelete,
            this.menu1,
            this.menu2,
            this.menu3,
            this.menu4,
            this.memu5,
            this.bntAddnew,
            this.btnchat});
            this.barMngLinkman.MaxItemId = 14;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bntSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bntAddnew, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bntDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnchat, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bntAV, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bntPhone, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bntMsg, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bntEmail, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bntSave
            // 
            this.bntSave.Caption = "保存并关闭 ";
            this.bntSave.Glyph = ((System.Drawing.Image)(resources.GetObject("bntSave.Glyph")));
            this.bntSave.Id = 0;
            this.bntSave.Name = "bntSave";
            this.bntSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bntSave_ItemClick);
            // 
            // bntAddnew
            // 
            this.bntAddnew.Caption = "保存并新建 ";
            this.bntAddnew.Glyph = ((System.Drawing.Image)(resources.GetObject("bntAddnew.Glyph")));
            this.bntAddnew.Id = 12;
            this.bntAddnew.Name = "bntAddnew";
            this.bntAddnew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bntAddnew_ItemClick);
            // 
            // bntDelete
            // 
            this.bntDelete.Caption = "删除 ";
            this.bntDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("bntDelete.Glyph")));
            this.bntDelete.Id = 6;
            this.bntDelete.Name = "bntDelete";
            this.bntDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bntDelete_ItemClick);
            // 
            // btnchat
            // 
            this.btnchat.Caption = "实时会话";
            this.btnchat.Enabled = false;
            this.btnchat.Glyph = ((System.Drawing.Image)(resources.GetObject("btnchat.Glyph")));
            this.btnchat.Id = 13;
            this.btnchat.Name = "btnchat";
            this.btnchat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnchat_ItemClick);
            // 
            // bntAV
            // 
            this.bntAV.Caption = "语音视频 ";
            this.bntAV.Glyph = ((System.Drawing.Image)(resources.GetObject("bntAV.Glyph")));
            this.bntAV.Id = 2;
            this.bntAV.Name = "bntAV";
            this.bntAV.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bntAV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bntAV_ItemClick);
            // 
            // bntPhone
            // 
            this.bntPhone.Caption = "电话呼叫 ";
            this.bntPhone.Glyph = ((System.Drawing.Image)(resources.GetObject("bntPhone.Glyph")));
            this.bntPhone.Id = 3;
            this.bntPhone.Name = "bntPhone";
            this.bntPhone.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.bntPhone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bntPhone_ItemClick);
            // 
            // bntMsg
            // 
            this.bntMsg.Caption = "发送短信 ";
            this.bntMsg.Glyph = ((System.Drawing.Image)(resources.GetObject("bntMsg.Glyph")));
            this.bntMsg.Id = 4;
            this.bntMsg.Name = "bntMsg";
            this.bntMsg.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bntMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bntMsg_ItemClick);
            // 
            // bntEmail
            // 
            this.bntEmail.Caption = "发送邮件 ";
            this.bntEmail.Enabled = false;
            this.bntEmail.Glyph = ((System.Drawing.Image)(resources.GetObject("bntEmail.Glyph")));
            this.bntEmail.Id = 5;
            this.bntEmail.Name = "bntEmail";
            this.bntEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bntEmail_ItemClick);
            // 
            // bntChat
            // 
            this.bntChat.Caption = "实时会话 ";
            this.bntChat.Glyph = ((System.Drawing.Image)(resources.GetObject("bntChat.Glyph")));
            this.bntChat.Id = 1;
            this.bntChat.Name = "bntChat";
            // 
            // menu1
            // 
            this.menu1.Caption = "电子邮件";
            this.menu1.Id = 7;
            this.menu1.Name = "menu1";
            this.menu1.Tag = "电子邮件...";
            this.menu1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu1_ItemClick);
            // 
            // menu2
            // 
            this.menu2.Caption = "电子邮件2";
            this.menu2.Id = 8;
            this.menu2.Name = "menu2";
            this.menu2.Tag = "电子邮件2...";
            this.menu2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu2_ItemClick);
            // 
            // menu3
            // 
            this.menu3.Caption = "电子邮件3";
            this.menu3.Id = 9;
            this.menu3.Name = "menu3";
            this.menu3.Tag = "电子邮件3...";
            this.menu3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu3_ItemClick);
            // 
            // menu4
            // 
            this.menu4.Caption = "电子邮件4";
            this.menu4.Id = 10;
            this.menu4.Name = "menu4";
            this.menu4.Tag = "电子邮件4...";
            this.menu4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu4_ItemClick);
            // 
            // memu5
            // 
            this.memu5.Caption = "电子邮件5";
            this.memu5.Id = 11;
            this.memu5.Name = "memu5";
            this.memu5.Tag = "电子邮件5...";
            this.memu5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.memu5_ItemClick);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlInfo.Controls.Add(this.memtxt);
            this.pnlInfo.Controls.Add(this.labelControl21);
            this.pnlInfo.Controls.Add(this.bntChangePhoto);
            this.pnlInfo.Controls.Add(this.txtCountry);
            this.pnlInfo.Controls.Add(this.labelControl24);
            this.pnlInfo.Controls.Add(this.labelControl23);
            this.pnlInfo.Controls.Add(this.panelControl1);
            this.pnlInfo.Controls.Add(this.cmbFullname);
            this.pnlInfo.Controls.Add(this.cmbGender);
            this.pnlInfo.Controls.Add(this.cmbGroup);
            this.pnlInfo.Controls.Add(this.labelControl26);
            this.pnlInfo.Controls.Add(this.labelControl22);
            this.pnlInfo.Controls.Add(this.dateEbirthday);
            this.pnlInfo.Controls.Add(this.labelControl20);
            this.pnlInfo.Controls.Add(this.txtStreet);
            this.pnlInfo.Controls.Add(this.labelControl19);
            this.pnlInfo.Controls.Add(this.txtcity);
            this.pnlInfo.Controls.Add(this.labelControl18);
            this.pnlInfo.Controls.Add(this.txtPost);
            this.pnlInfo.Controls.Add(this.labelControl17);
            this.pnlInfo.Controls.Add(this.labelControl16);
            this.pnlInfo.Controls.Add(this.labelControl15);
            this.pnlInfo.Controls.Add(this.panelControl3);
            this.pnlInfo.Controls.Add(this.labelControl14);
            this.pnlInfo.Controls.Add(this.txtMobile);
            this.pnlInfo.Controls.Add(this.txtHomePhone);
            this.pnlInfo.Controls.Add(this.labelControl13);
            this.pnlInfo.Controls.Add(this.labelControl12);
            this.pnlInfo.Controls.Add(this.txtFax);
            this.pnlInfo.Controls.Add(this.labelControl11);
            this.pnlInfo.Controls.Add(this.txtbusinessPhone);
            this.pnlInfo.Controls.Add(this.labelControl10);
            this.pnlInfo.Controls.Add(this.labelControl9);
            this.pnlInfo.Controls.Add(this.txtim);
            this.pnlInfo.Controls.Add(this.labelControl8);
            this.pnlInfo.Controls.Add(this.txtSite);
            this.pnlInfo.Controls.Add(this.labelControl7);
            this.pnlInfo.Controls.Add(this.txtemail);
            this.pnlInfo.Controls.Add(this.bntSetEmail);
            this.pnlInfo.Controls.Add(this.bntEmailList);
            this.pnlInfo.Controls.Add(this.labelControl6);
            this.pnlInfo.Controls.Add(this.picPhoto);
            this.pnlInfo.Controls.Add(this.labelControl5);
            this.pnlInfo.Controls.Add(this.txtDuty);
            this.pnlInfo.Controls.Add(this.labelControl4);
            this.pnlInfo.Controls.Add(this.txtDepartment);
            this.pnlInfo.Controls.Add(this.labelControl3);
            this.pnlInfo.Controls.Add(this.txtUnit);
            this.pnlInfo.Controls.Add(this.txtName);
            this.pnlInfo.Controls.Add(this.txtSurname);
            this.pnlInfo.Controls.Add(this.labelControl2);
            this.pnlInfo.Controls.Add(this.labelControl1);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlInfo.Location = new System.Drawing.Point(0, 26);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(623, 700);
            this.pnlInfo.TabIndex = 54;
            // 
            // bntChangePhoto
            // 
            this.bntChangePhoto.Location = new System.Drawing.Point(504, 138);
            this.bntChangePhoto.Name = "bntChangePhoto";
            this.bntChangePhoto.Size = new System.Drawing.Size(100, 23);
            this.bntChangePhoto.TabIndex = 104;
            this.bntChangePhoto.Text = "更改头像";
            this.bntChangePhoto.Click += new System.EventHandler(this.bntChangePhoto_Click);
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(149, 585);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCountry.Properties.Items.AddRange(new object[] {
            "中国  ",
            "中国香港  ",
            "中国澳门  ",
            "中国台湾  ",
            "安道尔共和国  ",
            "阿拉伯联合酋长国",
            "阿富汗  ",
            "安提瓜岛及巴布达岛   ",
            "安圭拉岛",
            "阿尔巴尼亚",
            "亚美尼亚  ",
            "荷兰安的列斯群岛  ",
            "安哥拉",
            "南极洲",
            "阿根廷  ",
            "美国萨摩亚群岛  ",
            "奥地利  ",
            "澳大利亚  ",
            "阿鲁巴岛  ",
            "阿塞拜疆  ",
            "波斯尼亚-黑塞哥维那",
            "巴巴多斯岛",
            "孟加拉国  ",
            "比利时  ",
            "布基纳法索",
            "保加利亚",
            "巴林岛",
            "布隆迪",
            "贝宁  ",
            "百慕大群岛  ",
            "玻利维亚",
            "巴西",
            "巴哈马",
            "不丹",
            "布维岛  ",
            "博茨瓦纳",
            "伯利兹城",
            "加拿大",
            "可可岛",
            "中非共和国",
            "刚果  ",
            "瑞士",
            "象牙海岸",
            "库克岛",
            "智利  ",
            "喀麦隆",
            "哥伦比亚",
            "哥斯达黎加",
            "前捷克斯洛伐克  ",
            "古巴",
            "佛得角  ",
            "圣诞节岛  ",
            "塞浦路斯  ",
            "捷克共和国",
            "德国",
            "丹麦",
            "多米尼加  ",
            "多米尼加共和国",
            "阿尔及利亚",
            "厄瓜多尔",
            "爱沙尼亚  ",
            "埃及  ",
            "西撒哈拉  ",
            "西班牙  ",
            "埃塞俄比亚",
            "芬兰  ",
            "斐济  ",
            "福克兰群岛  ",
            "密克罗西尼亚",
            "法罗群岛",
            "法国",
            "加蓬  ",
            "英国  ",
            "格林纳达  ",
            "乔治亚州",
            "法属圭亚那  ",
            "加纳  ",
            "直布罗陀  ",
            "格林兰  ",
            "冈比亚  ",
            "几内亚  ",
            "瓜德罗普岛",
            "赤道几内亚  ",
            "希腊  ",
            "危地马拉",
            "关岛",
            "几内亚比绍",
            "圭亚那",
            "洪都拉斯",
            "克罗地亚",
            "海地  ",
            "匈牙利  ",
            "印度尼西亚",
            "爱尔兰  ",
            "以色列",
            "印度",
            "伊拉克共和国  ",
            "伊朗",
            "冰岛  ",
            "意大利",
            "牙买加  ",
            "约旦",
            "日本",
            "肯尼亚",
            "吉尔吉斯坦",
            "柬埔寨  ",
            "基里巴斯",
            "克摩罗斯  ",
            "朝鲜  ",
            "韩国  ",
            "科威特",
            "科曼群岛",
            "哈撒克斯坦  ",
            "老挝  ",
            "黎巴嫩  ",
            "圣卢西亚岛",
            "列支敦士登",
            "斯里兰卡  ",
            "利比里亚",
            "莱索托  ",
            "立陶宛  ",
            "卢森堡公国",
            "拉脱维亚",
            "利比亚",
            "美国",
            "摩洛哥",
            "摩纳哥  ",
            "摩尔达维亚",
            "马达加斯加岛",
            "马绍尔群岛",
            "马其顿王国  ",
            "马里  ",
            "缅甸",
            "蒙古  ",
            "马提尼克岛  ",
            "毛利塔尼亚",
            "蒙特拉特岛",
            "马耳他  ",
            "毛里求斯  ",
            "马尔代夫群岛",
            "马拉维",
            "墨西哥  ",
            "马来西亚",
            "莫桑比克  ",
            "纳米比亚",
            "新苏格兰  ",
            "尼日尔",
            "诺福克岛  ",
            "尼日利亚",
            "尼加拉瓜",
            "荷兰",
            "挪威",
            "尼泊尔",
            "瑙鲁  ",
            "中立区  ",
            "纽埃岛  ",
            "新西兰",
            "巴拿马  ",
            "秘鲁  ",
            "玻利尼西亚",
            "巴布亚新几内亚  ",
            "菲律宾",
            "巴基斯坦",
            "波兰  ",
            "皮特克恩岛  ",
            "玻尔多尼加",
            "葡萄牙",
            "帕劳群岛",
            "巴拉圭",
            "卡塔尔  ",
            "罗马尼亚",
            "俄罗斯联邦  ",
            "卢旺达  ",
            "沙特阿拉伯",
            "所罗门群岛",
            "塞舌尔群岛  ",
            "苏丹",
            "瑞典",
            "新加坡  ",
            "圣特海伦拉",
            "斯洛文尼亚  ",
            "斯洛伐克共和国",
            "塞拉利昂  ",
            "圣马里诺",
            "塞内加尔",
            "索马里  ",
            "苏里拉马  ",
            "萨尔瓦多",
            "叙利亚共和国",
            "斯威士兰  ",
            "乍得  ",
            "多哥  ",
            "泰国",
            "塔吉克斯坦  ",
            "托克劳  ",
            "土库曼斯坦  ",
            "突尼斯  ",
            "东蒂汶  ",
            "土尔其  ",
            "特立尼达和多巴哥  ",
            "图瓦卢  ",
            "坦桑尼亚"});
            this.txtCountry.Size = new System.Drawing.Size(458, 21);
            this.txtCountry.TabIndex = 18;
            // 
            // labelControl24
            // 
            this.labelControl24.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl24.LineVisible = true;
            this.labelControl24.Location = new System.Drawing.Point(39, 471);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(568, 13);
            this.labelControl24.TabIndex = 103;
            // 
            // labelControl23
            // 
            this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl23.LineVisible = true;
            this.labelControl23.Location = new System.Drawing.Point(65, 378);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(544, 13);
            this.labelControl23.TabIndex = 102;
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.panelControl1.LineVisible = true;
            this.panelControl1.Location = new System.Drawing.Point(63, 254);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(544, 13);
            this.panelControl1.TabIndex = 101;
            // 
            // cmbFullname
            // 
            this.cmbFullname.Enabled = false;
            this.cmbFullname.Location = new System.Drawing.Point(149, 222);
            this.cmbFullname.Name = "cmbFullname";
            this.cmbFullname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFullname.Size = new System.Drawing.Size(458, 21);
            this.cmbFullname.TabIndex = 7;
            // 
            // cmbGender
            // 
            this.cmbGender.Location = new System.Drawing.Point(149, 72);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGender.Size = new System.Drawing.Size(157, 21);
            this.cmbGender.TabIndex = 100;
            // 
            // cmbGroup
            // 
            this.cmbGroup.Location = new System.Drawing.Point(148, 42);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGroup.Size = new System.Drawing.Size(158, 21);
            this.cmbGroup.TabIndex = 99;
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl26.Appearance.Options.UseForeColor = true;
            this.labelControl26.Location = new System.Drawing.Point(298, 19);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(7, 14);
            this.labelControl26.TabIndex = 98;
            this.labelControl26.Text = "*";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(8, 41);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(48, 14);
            this.labelControl22.TabIndex = 98;
            this.labelControl22.Text = "所属组：";
            // 
            // dateEbirthday
            // 
            this.dateEbirthday.EditValue = null;
            this.dateEbirthday.Location = new System.Drawing.Point(148, 100);
            this.dateEbirthday.Name = "dateEbirthday";
            this.dateEbirthday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEbirthday.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEbirthday.Size = new System.Drawing.Size(158, 21);
            this.dateEbirthday.TabIndex = 3;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(9, 587);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(36, 14);
            this.labelControl20.TabIndex = 41;
            this.labelControl20.Text = "国家：";
            // 
            // txtStreet
            // 
            this.txtStreet.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtStreet.Location = new System.Drawing.Point(148, 525);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(459, 21);
            this.txtStreet.TabIndex = 16;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(8, 529);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(36, 14);
            this.labelControl19.TabIndex = 40;
            this.labelControl19.Text = "街道：";
            // 
            // txtcity
            // 
            this.txtcity.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtcity.Location = new System.Drawing.Point(148, 555);
            this.txtcity.Name = "txtcity";
            this.txtcity.Size = new System.Drawing.Size(459, 21);
            this.txtcity.TabIndex = 17;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(8, 558);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(58, 14);
            this.labelControl18.TabIndex = 39;
            this.labelControl18.Text = "省/市/县：";
            // 
            // txtPost
            // 
            this.txtPost.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPost.Location = new System.Drawing.Point(148, 494);
            this.txtPost.Name = "txtPost";
            this.txtPost.Size = new System.Drawing.Size(460, 21);
            this.txtPost.TabIndex = 15;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(9, 497);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(60, 14);
            this.labelControl17.TabIndex = 38;
            this.labelControl17.Text = "邮政编码：";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(10, 98);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 22;
            this.labelControl16.Text = "生日&B)：";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(10, 70);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(54, 14);
            this.labelControl15.TabIndex = 21;
            this.labelControl15.Text = "性别(&G)：";
            // 
            // panelControl3
            // 
            this.panelControl3.Location = new System.Drawing.Point(42, 480);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(566, 0);
            this.panelControl3.TabIndex = 83;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(9, 470);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(24, 14);
            this.labelControl14.TabIndex = 37;
            this.labelControl14.Text = "地址";
            // 
            // txtMobile
            // 
            this.txtMobile.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMobile.Location = new System.Drawing.Point(438, 435);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(170, 21);
            this.txtMobile.TabIndex = 14;
            this.txtMobile.ToolTip = "如：13800000000";
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHomePhone.Location = new System.Drawing.Point(438, 404);
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Size = new System.Drawing.Size(170, 21);
            this.txtHomePhone.TabIndex = 12;
            this.txtHomePhone.ToolTip = "如：075500000000";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(349, 437);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(60, 14);
            this.labelControl13.TabIndex = 36;
            this.labelControl13.Text = "移动电话：";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(349, 405);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(36, 14);
            this.labelControl12.TabIndex = 34;
            this.labelControl12.Text = "住宅：";
            // 
            // txtFax
            // 
            this.txtFax.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtFax.Location = new System.Drawing.Point(149, 435);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(170, 21);
            this.txtFax.TabIndex = 13;
            this.txtFax.ToolTip = "如：075500000000";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(11, 435);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(60, 14);
            this.labelControl11.TabIndex = 35;
            this.labelControl11.Text = "商务传真：";
            // 
            // txtbusinessPhone
            // 
            this.txtbusinessPhone.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtbusinessPhone.Location = new System.Drawing.Point(149, 404);
            this.txtbusinessPhone.Name = "txtbusinessPhone";
            this.txtbusinessPhone.Size = new System.Drawing.Size(170, 21);
            this.txtbusinessPhone.TabIndex = 11;
            this.txtbusinessPhone.ToolTip = "如：075500000000";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(11, 405);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 14);
            this.labelControl10.TabIndex = 33;
            this.labelControl10.Text = "商务电话：";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(11, 378);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 32;
            this.labelControl9.Text = "电话号码";
            // 
            // txtim
            // 
            this.txtim.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtim.Location = new System.Drawing.Point(149, 341);
            this.txtim.Name = "txtim";
            this.txtim.Size = new System.Drawing.Size(459, 21);
            this.txtim.TabIndex = 10;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(11, 340);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(84, 14);
            this.labelControl8.TabIndex = 31;
            this.labelControl8.Text = "即时通讯地址：";
            // 
            // txtSite
            // 
            this.txtSite.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSite.Location = new System.Drawing.Point(149, 309);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(459, 21);
            this.txtSite.TabIndex = 9;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(11, 311);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(82, 14);
            this.labelControl7.TabIndex = 30;
            this.labelControl7.Text = "网页地址(&W)：";
            // 
            // txtemail
            // 
            this.txtemail.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtemail.Location = new System.Drawing.Point(149, 279);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(459, 21);
            this.txtemail.TabIndex = 8;
            this.txtemail.Leave += new System.EventHandler(this.txtemail_Leave);
            this.txtemail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtemail_KeyDown);
            // 
            // bntSetEmail
            // 
            this.bntSetEmail.Image = ((System.Drawing.Image)(resources.GetObject("bntSetEmail.Image")));
            this.bntSetEmail.Location = new System.Drawing.Point(86, 277);
            this.bntSetEmail.Name = "bntSetEmail";
            this.bntSetEmail.Size = new System.Drawing.Size(20, 23);
            this.bntSetEmail.TabIndex = 28;
            this.bntSetEmail.Click += new System.EventHandler(this.bntSetEmail_Click);
            // 
            // bntEmailList
            // 
            this.bntEmailList.Location = new System.Drawing.Point(11, 277);
            this.bntEmailList.Name = "bntEmailList";
            this.bntEmailList.Size = new System.Drawing.Size(75, 23);
            this.bntEmailList.TabIndex = 29;
            this.bntEmailList.Text = "电子邮件...";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(11, 253);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(46, 14);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "Internet";
            // 
            // picPhoto
            // 
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Image = ((System.Drawing.Image)(resources.GetObject("picPhoto.Image")));
            this.picPhoto.Location = new System.Drawing.Point(504, 13);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(100, 118);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPhoto.TabIndex = 62;
            this.picPhoto.TabStop = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 220);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 14);
            this.labelControl5.TabIndex = 26;
            this.labelControl5.Text = "表示为(&E)：";
            // 
            // txtDuty
            // 
            this.txtDuty.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtDuty.Location = new System.Drawing.Point(148, 191);
            this.txtDuty.Name = "txtDuty";
            this.txtDuty.Size = new System.Drawing.Size(335, 21);
            this.txtDuty.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 190);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(54, 14);
            this.labelControl4.TabIndex = 25;
            this.labelControl4.Text = "职务(&T)：";
            // 
            // txtDepartment
            // 
            this.txtDepartment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtDepartment.Location = new System.Drawing.Point(148, 161);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(335, 21);
            this.txtDepartment.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 160);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(54, 14);
            this.labelControl3.TabIndex = 24;
            this.labelControl3.Text = "部门(&A)：";
            // 
            // txtUnit
            // 
            this.txtUnit.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtUnit.Location = new System.Drawing.Point(148, 130);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(335, 21);
            this.txtUnit.TabIndex = 4;
            // 
            // txtName
            // 
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtName.Location = new System.Drawing.Point(325, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(158, 21);
            this.txtName.TabIndex = 1;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // txtSurname
            // 
            this.txtSurname.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurname.Location = new System.Drawing.Point(148, 12);
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.Size = new System.Drawing.Size(145, 21);
            this.txtSurname.TabIndex = 0;
            this.txtSurname.Leave += new System.EventHandler(this.txtSurname_Leave);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 128);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(53, 14);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "单位(&P)：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(102, 14);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "姓氏(&G)/名字(&M)：";
            // 
            // memtxt
            // 
            this.memtxt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.memtxt.Location = new System.Drawing.Point(148, 617);
            this.memtxt.Name = "memtxt";
            this.memtxt.Size = new System.Drawing.Size(457, 68);
            this.memtxt.TabIndex = 20;
            // 
            // popEmail
            // 
            this.popEmail.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menu1),
            new DevExpress.XtraBars.LinkPersistInfo(this.menu2),
            new DevExpress.XtraBars.LinkPersistInfo(this.menu3),
            new DevExpress.XtraBars.LinkPersistInfo(this.menu4),
            new DevExpress.XtraBars.LinkPersistInfo(this.memu5)});
            this.popEmail.Manager = this.barMngLinkman;
            this.popEmail.Name = "popEmail";
            // 
            // popOperate
            // 
            this.popOperate.Manager = this.barMngLinkman;
            this.popOperate.Name = "popOperate";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(9, 617);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(36, 14);
            this.labelControl21.TabIndex = 105;
            this.labelControl21.Text = "描述：";
            // 
            // frmAddLinkman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 726);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmAddLinkman";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加联系人";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAddLinkman_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.barMngLinkman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInfo)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFullname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEbirthday.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEbirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbusinessPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtemail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSurname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memtxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popOperate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barMngLinkman;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bntSave;
        private DevExpress.XtraBars.BarButtonItem bntChat;
        private DevExpress.XtraBars.BarButtonItem bntAV;
        private DevExpress.XtraBars.BarButtonItem bntPhone;
        private DevExpress.XtraBars.BarButtonItem bntMsg;
        private DevExpress.XtraBars.BarButtonItem bntEmail;
        private DevExpress.XtraBars.BarButtonItem bntDelete;
        private DevExpress.XtraEditors.MemoEdit memtxt;
        private DevExpress.XtraEditors.PanelControl pnlInfo;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txtStreet;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtcity;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtPost;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.TextEdit txtHomePhone;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtbusinessPhone;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtim;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtSite;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtemail;
        private DevExpress.XtraEditors.SimpleButton bntSetEmail;
        private DevExpress.XtraEditors.SimpleButton bntEmailList;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.PictureBox picPhoto;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtDuty;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtDepartment;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtUnit;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtSurname;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEbirthday;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraBars.PopupMenu popEmail;
        private DevExpress.XtraBars.BarButtonItem menu1;
        private DevExpress.XtraBars.BarButtonItem menu2;
        private DevExpress.XtraBars.BarButtonItem menu3;
        private DevExpress.XtraBars.BarButtonItem menu4;
        private DevExpress.XtraBars.BarButtonItem memu5;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGroup;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbGender;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFullname;
        private DevExpress.XtraBars.BarButtonItem bntAddnew;
        private DevExpress.XtraBars.PopupMenu popOperate;
        private DevExpress.XtraEditors.LabelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraBars.BarButtonItem btnchat;
        private DevExpress.XtraEditors.ComboBoxEdit txtCountry;
        private DevExpress.XtraEditors.SimpleButton bntChangePhoto;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl21;
    }
}
