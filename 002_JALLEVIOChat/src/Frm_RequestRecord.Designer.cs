namespace JALLEVIO.Chat
{
    partial class Frm_RequestRecord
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RequestRecord));
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.rbThree = new System.Windows.Forms.RadioButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rbTwo = new System.Windows.Forms.RadioButton();
            this.rbOne = new System.Windows.Forms.RadioButton();
            this.groupService = new System.Windows.Forms.GroupBox();
            this.webService = new System.Windows.Forms.WebBrowser();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rdbMonth = new System.Windows.Forms.RadioButton();
            this.rdbWeek = new System.Windows.Forms.RadioButton();
            this.rdbDay = new System.Windows.Forms.RadioButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.dateBegin = new DevExpress.XtraEditors.DateEdit();
            this.txtcaption = new DevExpress.XtraEditors.TextEdit();
            this.butFirst = new DevExpress.XtraEditors.SimpleButton();
            this.butLast = new DevExpress.XtraEditors.SimpleButton();
            this.cmbPageIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butNext = new DevExpress.XtraEditors.SimpleButton();
            this.butJumpPage = new DevExpress.XtraEditors.SimpleButton();
            this.butPrevoius = new DevExpress.XtraEditors.SimpleButton();
            this.btnAssessment = new DevExpress.XtraEditors.SimpleButton();
            this.btnClient = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.groupService.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPageIndex.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.rbThree);
            this.groupBox10.Controls.Add(this.gridControl1);
            this.groupBox10.Controls.Add(this.rbTwo);
            this.groupBox10.Controls.Add(this.rbOne);
            this.groupBox10.Location = new System.Drawing.Point(12, 59);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(668, 269);
            this.groupBox10.TabIndex = 22;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "服务请求记录";
            // 
            // rbThree
            // 
            this.rbThree.AutoSize = true;
            this.rbThree.Location = new System.Drawing.Point(258, 21);
            this.rbThree.Name = "rbThree";
            this.rbThree.Size = new System.Drawing.Size(97, 18);
            this.rbThree.TabIndex = 42;
            this.rbThree.Text = "显示所有记录";
            this.rbThree.UseVisualStyleBackColor = true;
            this.rbThree.CheckedChanged += new System.EventHandler(this.rbThree_CheckedChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(3, 45);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(662, 221);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseClick);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.Editable = false;
            // 
            // rbTwo
            // 
            this.rbTwo.AutoSize = true;
            this.rbTwo.Location = new System.Drawing.Point(131, 21);
            this.rbTwo.Name = "rbTwo";
            this.rbTwo.Size = new System.Drawing.Size(121, 18);
            this.rbTwo.TabIndex = 41;
            this.rbTwo.Text = "显示已评估的记录";
            this.rbTwo.UseVisualStyleBackColor = true;
            this.rbTwo.CheckedChanged += new System.EventHandler(this.rbTwo_CheckedChanged);
            // 
            // rbOne
            // 
            this.rbOne.AutoSize = true;
            this.rbOne.Checked = true;
            this.rbOne.Location = new System.Drawing.Point(8, 21);
            this.rbOne.Name = "rbOne";
            this.rbOne.Size = new System.Drawing.Size(121, 18);
            this.rbOne.TabIndex = 40;
            this.rbOne.TabStop = true;
            this.rbOne.Text = "显示未评估的记录";
            this.rbOne.UseVisualStyleBackColor = true;
            this.rbOne.CheckedChanged += new System.EventHandler(this.rbOne_CheckedChanged);
            // 
            // groupService
            // 
            this.groupService.Controls.Add(this.webService);
            this.groupService.Location = new System.Drawing.Point(15, 360);
            this.groupService.Name = "groupService";
            this.groupService.Size = new System.Drawing.Size(665, 179);
            this.groupService.TabIndex = 24;
            this.groupService.TabStop = false;
            this.groupService.Text = "服务详细记录";
            // 
            // webService
            // 
            this.webService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webService.IsWebBrowserContextMenuEnabled = false;
            this.webService.Location = new System.Drawing.Point(3, 18);
            this.webService.MinimumSize = new System.Drawing.Size(20, 20);
            this.webService.Name = "webService";
            this.webService.Size = new System.Drawing.Size(659, 158);
            this.webService.TabIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rdbMonth);
            this.groupBox12.Controls.Add(this.rdbWeek);
            this.groupBox12.Controls.Add(this.rdbDay);
            this.groupBox12.Controls.Add(this.simpleButton1);
            this.groupBox12.Controls.Add(this.labelControl2);
            this.groupBox12.Controls.Add(this.labelControl1);
            this.groupBox12.Controls.Add(this.dateEnd);
            this.groupBox12.Controls.Add(this.dateBegin);
            this.groupBox12.Location = new System.Drawing.Point(12, 1);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(663, 52);
            this.groupBox12.TabIndex = 30;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "查询条件";
            // 
            // rdbMonth
            // 
            this.rdbMonth.AutoSize = true;
            this.rdbMonth.Location = new System.Drawing.Point(517, 21);
            this.rdbMonth.Name = "rdbMonth";
            this.rdbMonth.Size = new System.Drawing.Size(49, 18);
            this.rdbMonth.TabIndex = 39;
            this.rdbMonth.Text = "本月";
            this.rdbMonth.UseVisualStyleBackColor = true;
            this.rdbMonth.CheckedChanged += new System.EventHandler(this.rdbMonth_CheckedChanged);
            // 
            // rdbWeek
            // 
            this.rdbWeek.AutoSize = true;
            this.rdbWeek.Location = new System.Drawing.Point(462, 21);
            this.rdbWeek.Name = "rdbWeek";
            this.rdbWeek.Size = new System.Drawing.Size(49, 18);
            this.rdbWeek.TabIndex = 38;
            this.rdbWeek.Text = "本周";
            this.rdbWeek.UseVisualStyleBackColor = true;
            this.rdbWeek.CheckedChanged += new System.EventHandler(this.rdbWeek_CheckedChanged);
            // 
            // rdbDay
            // 
            this.rdbDay.AutoSize = true;
            this.rdbDay.Checked = true;
            this.rdbDay.Location = new System.Drawing.Point(407, 21);
            this.rdbDay.Name = "rdbDay";
            this.rdbDay.Size = new System.Drawing.Size(49, 18);
            this.rdbDay.TabIndex = 37;
            this.rdbDay.TabStop = true;
            this.rdbDay.Text = "今天";
            this.rdbDay.UseVisualStyleBackColor = true;
            this.rdbDay.CheckedChanged += new System.EventHandler(this.rdbDay_CheckedChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.ImageIndex = 3;
            this.simpleButton1.Location = new System.Drawing.Point(592, 16);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(65, 23);
            this.simpleButton1.TabIndex = 36;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(212, 21);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "结束时间：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "开始时间：";
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = null;
            this.dateEnd.Location = new System.Drawing.Point(278, 18);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Size = new System.Drawing.Size(111, 21);
            this.dateEnd.TabIndex = 3;
            // 
            // dateBegin
            // 
            this.dateBegin.EditValue = null;
            this.dateBegin.Location = new System.Drawing.Point(71, 18);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBegin.Size = new System.Drawing.Size(111, 21);
            this.dateBegin.TabIndex = 2;
            // 
            // txtcaption
            // 
            this.txtcaption.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtcaption.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtcaption.Location = new System.Drawing.Point(405, 543);
            this.txtcaption.Name = "txtcaption";
            this.txtcaption.Properties.Appearance.Options.UseTextOptions = true;
            this.txtcaption.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtcaption.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtcaption.Properties.ReadOnly = true;
            this.txtcaption.Size = new System.Drawing.Size(68, 21);
            this.txtcaption.TabIndex = 38;
            // 
            // butFirst
            // 
            this.butFirst.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butFirst.Image = ((System.Drawing.Image)(resources.GetObject("butFirst.Image")));
            this.butFirst.Location = new System.Drawing.Point(334, 542);
            this.butFirst.Name = "butFirst";
            this.butFirst.Size = new System.Drawing.Size(30, 23);
            this.butFirst.TabIndex = 31;
            this.butFirst.ToolTip = "第一页";
            this.butFirst.Click += new System.EventHandler(this.butFirst_Click);
            // 
            // butLast
            // 
            this.butLast.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butLast.Image = ((System.Drawing.Image)(resources.GetObject("butLast.Image")));
            this.butLast.Location = new System.Drawing.Point(509, 542);
            this.butLast.Name = "butLast";
            this.butLast.Size = new System.Drawing.Size(29, 24);
            this.butLast.TabIndex = 34;
            this.butLast.ToolTip = "最后一页";
            this.butLast.Click += new System.EventHandler(this.butLast_Click);
            // 
            // cmbPageIndex
            // 
            this.cmbPageIndex.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbPageIndex.EditValue = "1";
            this.cmbPageIndex.Location = new System.Drawing.Point(557, 543);
            this.cmbPageIndex.Name = "cmbPageIndex";
            this.cmbPageIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPageIndex.Size = new System.Drawing.Size(60, 21);
            this.cmbPageIndex.TabIndex = 37;
            // 
            // butNext
            // 
            this.butNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butNext.Image = ((System.Drawing.Image)(resources.GetObject("butNext.Image")));
            this.butNext.Location = new System.Drawing.Point(477, 542);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(29, 24);
            this.butNext.TabIndex = 33;
            this.butNext.ToolTip = "下一页";
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butJumpPage
            // 
            this.butJumpPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butJumpPage.Image = ((System.Drawing.Image)(resources.GetObject("butJumpPage.Image")));
            this.butJumpPage.ImageIndex = 3;
            this.butJumpPage.Location = new System.Drawing.Point(619, 542);
            this.butJumpPage.Name = "butJumpPage";
            this.butJumpPage.Size = new System.Drawing.Size(61, 23);
            this.butJumpPage.TabIndex = 35;
            this.butJumpPage.Text = "跳转";
            this.butJumpPage.Click += new System.EventHandler(this.butJumpPage_Click);
            // 
            // butPrevoius
            // 
            this.butPrevoius.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butPrevoius.Image = ((System.Drawing.Image)(resources.GetObject("butPrevoius.Image")));
            this.butPrevoius.Location = new System.Drawing.Point(370, 542);
            this.butPrevoius.Name = "butPrevoius";
            this.butPrevoius.Size = new System.Drawing.Size(29, 24);
            this.butPrevoius.TabIndex = 32;
            this.butPrevoius.ToolTip = "上一页";
            this.butPrevoius.Click += new System.EventHandler(this.butPrevoius_Click);
            // 
            // btnAssessment
            // 
            this.btnAssessment.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAssessment.ImageIndex = 3;
            this.btnAssessment.Location = new System.Drawing.Point(609, 334);
            this.btnAssessment.Name = "btnAssessment";
            this.btnAssessment.Size = new System.Drawing.Size(65, 23);
            this.btnAssessment.TabIndex = 39;
            this.btnAssessment.Text = "评估";
            this.btnAssessment.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnClient
            // 
            this.btnClient.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClient.ImageIndex = 3;
            this.btnClient.Location = new System.Drawing.Point(612, 334);
            this.btnClient.Name = "btnClient";
            this.btnClient.Size = new System.Drawing.Size(65, 23);
            this.btnClient.TabIndex = 40;
            this.btnClient.Text = "客户信息";
            this.btnClient.Click += new System.EventHandler(this.btnClient_Click);
            // 
            // Frm_RequestRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 571);
            this.Controls.Add(this.btnClient);
            this.Controls.Add(this.btnAssessment);
            this.Controls.Add(this.txtcaption);
            this.Controls.Add(this.butFirst);
            this.Controls.Add(this.butLast);
            this.Controls.Add(this.cmbPageIndex);
            this.Controls.Add(this.butNext);
            this.Controls.Add(this.butJumpPage);
            this.Controls.Add(this.butPrevoius);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupService);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_RequestRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客服记录";
            this.Load += new System.EventHandler(this.Frm_RequestRecord_Load);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.groupService.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPageIndex.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox10;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.GroupBox groupService;
        private System.Windows.Forms.WebBrowser webService;
        private System.Windows.Forms.GroupBox groupBox12;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.DateEdit dateBegin;
        private DevExpress.XtraEditors.TextEdit txtcaption;
        private DevExpress.XtraEditors.SimpleButton butFirst;
        private DevExpress.XtraEditors.SimpleButton butLast;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPageIndex;
        private DevExpress.XtraEditors.SimpleButton butNext;
        private DevExpress.XtraEditors.SimpleButton butJumpPage;
        private DevExpress.XtraEditors.SimpleButton butPrevoius;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnAssessment;
        private System.Windows.Forms.RadioButton rbTwo;
        private System.Windows.Forms.RadioButton rbOne;
        private System.Windows.Forms.RadioButton rbThree;
        private DevExpress.XtraEditors.SimpleButton btnClient;
        private System.Windows.Forms.RadioButton rdbMonth;
        private System.Windows.Forms.RadioButton rdbWeek;
        private System.Windows.Forms.RadioButton rdbDay;
    }
}
