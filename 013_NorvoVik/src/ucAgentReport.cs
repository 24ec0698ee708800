/*
 * Provides a report panel in which the user picks agents in a tree supplied from outside and a
 * time range, either a fixed today/week/month or custom start and end dates, and then asks the
 * attached OpLeaderReport to send a report request. Three stacked browsers show results, one per
 * report type, and GetWebBrowser decides which one is visible. _rType, set through RPtype, chooses
 * the browser for loading, clearing, printing and saving. m_RRPtype records the type at click
 * time, so ShowAgentReport writes the returned HTML where the request was made. AgentList and
 * OperaterLeaderReport need to be set before a report can be requested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoVik
{
    /// <summary>
    /// 座席级报表用户控件
    /// </summary>
    public class ucAgentReport : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pnlGDTime;
        private DevExpress.XtraEditors.CheckEdit checkEditzd;
        private DevExpress.XtraEditors.CheckEdit checkEditgd;
        private DevExpress.XtraEditors.PanelControl pnlzdTime;
        private DevExpress.XtraEditors.DateEdit dateEditB;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit radioMonth;
        private DevExpress.XtraEditors.CheckEdit radioWeek;
        private DevExpress.XtraEditors.CheckEdit radioToday;
        private DevExpress.XtraEditors.DateEdit dateEditE;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnReport;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        /// <summary>
        /// webBrowserReport, webBrowser1 and webBrowser2 all fill panel1 on top of each other, so
        /// whichever one GetWebBrowser leaves visible is what the user sees.
        /// </summary>
        private IxdaVia.UserControl.ExWebBrowser webBrowserReport;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barbtnPrint;
        private DevExpress.XtraBars.BarButtonItem barbtnSave;
        private IxdaVia.UserControl.ExWebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private IxdaVia.UserControl.ExWebBrowser webBrowser2;
        /// <summary>
        /// 坐席班长IM控件
        /// </summary>
        private OpLeaderReport _OpLeaderReport = null;
        /// <summary>
        /// The current report type. It picks the browser for the load, clear, print and save
        /// actions, and it is the type passed with each request.
        /// </summary>
        private Model.AgentReportCriteria.ReportType _rType;
        /// <summary>
        /// 保存点击生成报表时当前选择的报表类型
        /// </summary>
        private Model.AgentReportCriteria.ReportType m_RRPtype;
        /// <summary>
        /// 座席树形结构
        /// </summary>
        private DevExpress.XtraTreeList.TreeList _treeList = null;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnReport = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditzd = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditgd = new DevExpress.XtraEditors.CheckEdit();
            this.pnlzdTime = new DevExpress.XtraEditors.PanelControl();
            this.dateEditE = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEditB = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlGDTime = new DevExpress.XtraEditors.PanelControl();
            this.radioMonth = new DevExpress.XtraEditors.CheckEdit();
            this.radioWeek = new DevExpress.XtraEditors.CheckEdit();
            this.radioToday = new DevExpress.XtraEditors.CheckEdit();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            webBrowserReport = new IxdaVia.UserControl.ExWebBrowser();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            barbtnPrint = new DevExpress.XtraBars.BarButtonItem();
            barbtnSave = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            webBrowser1 = new IxdaVia.UserControl.ExWebBrowser();
            panel1 = new System.Windows.Forms.Panel();
            webBrowser2 = new IxdaVia.UserControl.ExWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditzd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditgd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlzdTime)).BeginInit();
            this.pnlzdTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditB.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGDTime)).BeginInit();
            this.pnlGDTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioToday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            panel1.SuspendLayout();
            base.SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(this.btnReport);
            panelControl1.Controls.Add(this.checkEditzd);
            panelControl1.Controls.Add(this.checkEditgd);
            panelControl1.Controls.Add(this.pnlzdTime);
            panelControl1.Controls.Add(this.pnlGDTime);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 24);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(751, 76);
            panelControl1.TabIndex = 0;
            // 
            // labelControl3
            // 
            labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelControl3.LineVisible = true;
            labelControl3.Location = new System.Drawing.Point(0, 66);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(751, 10);
            labelControl3.TabIndex = 5;
            // 
            // btnReport
            // 
            this.btnReport.Enabled = false;
            this.btnReport.Location = new System.Drawing.Point(666, 40);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 23);
            this.btnReport.TabIndex = 4;
            this.btnReport.Text = "生成报表";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // checkEditzd
            // 
            this.checkEditzd.Location = new System.Drawing.Point(335, 4);
            this.checkEditzd.Name = "checkEditzd";
            this.checkEditzd.Properties.Caption = "自定时间";
            this.checkEditzd.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditzd.Size = new System.Drawing.Size(96, 19);
            this.checkEditzd.TabIndex = 3;
            this.checkEditzd.CheckedChanged += new System.EventHandler(this.checkEditzd_CheckedChanged);
            // 
            // checkEditgd
            // 
            this.checkEditgd.EditValue = true;
            this.checkEditgd.Location = new System.Drawing.Point(10, 4);
            this.checkEditgd.Name = "checkEditgd";
            this.checkEditgd.Properties.Caption = "固定时间";
            this.checkEditgd.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditgd.Size = new System.Drawing.Size(96, 19);
            this.checkEditgd.TabIndex = 3;
            this.checkEditgd.CheckedChanged += new System.EventHandler(this.checkEditgd_CheckedChanged);
            // 
            // pnlzdTime
            // 
            this.pnlzdTime.Controls.Add(this.dateEditE);
            this.pnlzdTime.Controls.Add(this.labelControl2);
            this.pnlzdTime.Controls.Add(this.dateEditB);
            this.pnlzdTime.Controls.Add(this.labelControl1);
            this.pnlzdTime.Enabled = false;
            this.pnlzdTime.Location = new System.Drawing.Point(337, 25);
            this.pnlzdTime.Name = "pnlzdTime";
            this.pnlzdTime.Size = new System.Drawing.Size(310, 38);
            this.pnlzdTime.TabIndex = 1;
            // 
            // dateEditE
            // 
            this.dateEditE.EditValue = null;
            this.dateEditE.Location = new System.Drawing.Point(202, 7);
            this.dateEditE.Name = "dateEditE";
            this.dateEditE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditE.Size = new System.Drawing.Size(90, 21);
            this.dateEditE.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(168, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "结束:";
            // 
            // dateEditB
            // 
            this.dateEditB.EditValue = null;
            this.dateEditB.Location = new System.Drawing.Point(54, 9);
            this.dateEditB.Name = "dateEditB";
            this.dateEditB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditB.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditB.Size = new System.Drawing.Size(90, 21);
            this.dateEditB.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "开始:";
            // 
            // pnlGDTime
            // 
            this.pnlGDTime.Controls.Add(this.radioMonth);
            this.pnlGDTime.Controls.Add(this.radioWeek);
            this.pnlGDTime.Controls.Add(this.radioToday);
            this.pnlGDTime.Location = new System.Drawing.Point(12, 25);
            this.pnlGDTime.Name = "pnlGDTime";
            this.pnlGDTime.Size = new System.Drawing.Size(310, 38);
            this.pnlGDTime.TabIndex = 1;
            // 
            // radioMonth
            // 
            this.radioMonth.Location = new System.Drawing.Point(160, 8);
            this.radioMonth.Name = "radioMonth";
            this.radioMonth.Properties.Caption = "本月";
            this.radioMonth.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioMonth.Size = new System.Drawing.Size(52, 19);
            this.radioMonth.TabIndex = 4;
            this.radioMonth.CheckedChanged += new System.EventHandler(this.radioMonth_CheckedChanged);
            // 
            // radioWeek
            // 
            this.radioWeek.Location = new System.Drawing.Point(85, 8);
            this.radioWeek.Name = "radioWeek";
            this.radioWeek.Properties.Caption = "本周";
            this.radioWeek.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioWeek.Size = new System.Drawing.Size(52, 19);
            this.radioWeek.TabIndex = 3;
            this.radioWeek.CheckedChanged += new System.EventHandler(this.radioWeek_CheckedChanged);
            // 
            // radioToday
            // 
            this.radioToday.EditValue = true;
            this.radioToday.Location = new System.Drawing.Point(15, 8);
            this.radioToday.Name = "radioToday";
            this.radioToday.Properties.Caption = "今天";
            this.radioToday.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioToday.Size = new System.Drawing.Size(52, 19);
            this.radioToday.TabIndex = 2;
            this.radioToday.CheckedChanged += new System.EventHandler(this.radioToday_CheckedChanged);
            // 
            // panelControl2
            // 
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(0, 100);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(751, 25);
            panelControl2.TabIndex = 2;
            // 
            // webBrowserReport
            // 
            webBrowserReport.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowserReport.IsWebBrowserContextMenuEnabled = false;
            webBrowserReport.Location = new System.Drawing.Point(0, 0);
            webBrowserReport.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowserReport.Name = "webBrowserReport";
            webBrowserReport.Size = new System.Drawing.Size(751, 265);
            webBrowserReport.TabIndex = 3;
            webBrowserReport.WebBrowserShortcutsEnabled = false;
            // 
            // barManager1
            // 
            barManager1.AllowQuickCustomization = false;
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar1});
            barManager1.DockControls.Add(this.barDockControlTop);
            barManager1.DockControls.Add(this.barDockControlBottom);
            barManager1.DockControls.Add(this.barDockControlLeft);
            barManager1.DockControls.Add(this.barDockControlRight);
            barManager1.Form = panelControl2;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barbtnPrint,
            barbtnSave});
            barManager1.MaxItemId = 4;
            // 
            // bar1
            // 
            bar1.BarName = "Custom 2";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.FloatLocation = new System.Drawing.Point(53, 170);
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barbtnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(barbtnSave, true)});
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "Custom 2";
            // 
            // barbtnPrint
            // 
            barbtnPrint.Caption = "打印( &P )";
            barbtnPrint.Id = 0;
            barbtnPrint.Name = "barbtnPrint";
            barbtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPrint_ItemClick);
            // 
            // barbtnSave
            // 
            barbtnSave.Caption = "保存( &S )";
            barbtnSave.Id = 1;
            barbtnSave.Name = "barbtnSave";
            barbtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnSave_ItemClick);
            // 
            // webBrowser1
            // 
            webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.Location = new System.Drawing.Point(0, 0);
            webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new System.Drawing.Size(751, 265);
            webBrowser1.TabIndex = 8;
            webBrowser1.Visible = false;
            webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(webBrowserReport);
            panel1.Controls.Add(webBrowser1);
            panel1.Controls.Add(webBrowser2);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 125);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(751, 265);
            panel1.TabIndex = 9;
            // 
            // webBrowser2
            // 
            webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowser2.IsWebBrowserContextMenuEnabled = false;
            webBrowser2.Location = new System.Drawing.Point(0, 0);
            webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser2.Name = "webBrowser2";
            webBrowser2.Size = new System.Drawing.Size(751, 265);
            webBrowser2.TabIndex = 8;
            webBrowser2.Visible = false;
            webBrowser2.WebBrowserShortcutsEnabled = false;
            // 
            // ucAgentReport
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(panel1);
            base.Controls.Add(panelControl2);
            base.Controls.Add(panelControl1);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.Name = "ucAgentReport";
            base.Size = new System.Drawing.Size(751, 390);
            base.Load += new System.EventHandler(this.ucAgentReport_Load);
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditzd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditgd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlzdTime)).EndInit();
            this.pnlzdTime.ResumeLayout(false);
            this.pnlzdTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditB.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGDTime)).EndInit();
            this.pnlGDTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioToday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            panel1.ResumeLayout(false);
            base.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 设置或获取坐席班长IM控件
        /// </summary>
        public OpLeaderReport OperaterLeaderReport
        {
            get { return _OpLeaderReport; }
            set { _OpLeaderReport = value; }
        }
        /// <summary>
        /// 设置或获取当前选择的报表类型
        /// </summary>
        public Model.AgentReportCriteria.ReportType RPtype
        {
            get { return _rType; }
            set
            {
                _rType = value;
                // GetWebBrowser already hides all three browsers and shows the one for this type,
                // so setting RPtype switches the view at once; the extra Visible = true repeats
                // that.
                GetWebBrowser(_rType).Visible = true;
            }
        }
        /// <summary>
        /// 座席树形结构
        /// </summary>
        public DevExpress.XtraTreeList.TreeList AgentList
        {
            get { return _treeList; }
            // Only the tree's selected nodes are read. PrepareReport expects each selected node's
            // Tag to be text containing an underscore.
            set { _treeList = value; }
        }
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 构造函数

        /// <summary>
        /// ucAgentReport构造函数
        /// </summary>
        public ucAgentReport()
        {
            InitializeComponent();
        }

        #endregion

        #region ucAgentReport_Load
        /// <summary>
        /// 初始化webbrowser显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucAgentReport_Load(object sender, EventArgs e)
        {
            // Blanks the browser for the current type; as a side effect of GetWebBrowser, that
            // browser becomes the only visible one.
            GetWebBrowser(_rType).DocumentText = "";
        }
        #endregion
        /// <summary>
        /// 初始化日期
        /// </summary>

        #region InitialDateTime
        private void InitialDateTime()
        {
            // Both editors start at today's date at midnight, and their MaxValue of the current
            // moment keeps later dates out.
            dateEditB.Text = DateTime.Now.Date.ToString();
            dateEditB.Properties.MaxValue = DateTime.Now;
            dateEditE.Text = DateTime.Now.Date.ToString();
            dateEditE.Properties.MaxValue = DateTime.Now;

        }
    #endregion
        /// <summary>
        /// 客户端显示报表
        /// </summary>
        /// <param name="report">报表数据</param>

        #region ShowAgentReport
        public void ShowAgentReport(string report)
        {
            // Uses m_RRPtype rather than _rType, so a report that arrives after the user changed
            // type still lands in the browser it was requested for, which is also made visible.
            IxdaVia.UserControl.ExWebBrowser webbr = GetWebBrowser(m_RRPtype);
            webbr.DocumentText =("<center>" + report + "</center>");
        }
        #endregion

        #region 获取WebBrowser

        /// <summary>
        /// Hides all three browsers and then shows and returns one: InterReport gives
        /// webBrowserReport, SoftphoneReport gives webBrowser1, and any other value except None
        /// gives webBrowser2.
        /// </summary>
        private IxdaVia.UserControl.ExWebBrowser GetWebBrowser(Model.AgentReportCriteria.ReportType RepType)
        {
            webBrowserReport.Visible = false;
            webBrowser1.Visible = false;
            webBrowser2.Visible = false;
            if (RepType != Model.AgentReportCriteria.ReportType.None)
            {
                if (RepType == Model.AgentReportCriteria.ReportType.InterReport)
                {
                    webBrowserReport.Visible = true;
                    return webBrowserReport;
                }
                else if (RepType == Model.AgentReportCriteria.ReportType.SoftphoneReport)
                {
                    webBrowser1.Visible = true;
                    return webBrowser1;
                }
                else
                {
                    webBrowser2.Visible = true;
                    return webBrowser2;
                }
            }
            // For None, all three browsers stay hidden even though webBrowserReport is returned.
            return this.webBrowserReport;
        }

        #endregion

        #region 固定时间 事件
        /// <summary>
        /// 启用或者禁用固定时间查询复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region checkEditgd_CheckedChanged
        private void checkEditgd_CheckedChanged(object sender, EventArgs e)
        {
            // The two mode checks act as a pair: checking one unchecks the other and swaps which
            // time panel is enabled. Choosing fixed time also resets the choice to Today.
            if (checkEditgd.Checked == true)
            {
                checkEditzd.Checked = false;
                this.pnlzdTime.Enabled = false;
                this.pnlGDTime.Enabled = true;
                radioToday.Checked = true;
            }
            else
            {
                // When the zd handler clears this box, zd is already checked and nothing happens;
                // if neither box would be checked, gd is restored so exactly one mode stays
                // selected.
                if (checkEditzd.Checked == false)
                    checkEditgd.Checked = true;
            }
        }
        /// <summary>
        /// 启用或者禁用自定时间查询复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditzd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditzd.Checked == true)
            {
                checkEditgd.Checked = false;
                this.pnlGDTime.Enabled = false;
                this.pnlzdTime.Enabled = true;
                // Each switch into custom mode resets both dates to today.
                InitialDateTime();
            }            
            else
            {
                // Same restore rule as the gd handler: custom mode is re-checked only when fixed
                // mode is not checked.
                if (checkEditgd.Checked == false)
                    checkEditzd.Checked = true;
            }
        }
    #endregion        
    
    #endregion

        #region 固定时间checkbox事件
        private void radioToday_CheckedChanged(object sender, EventArgs e)
        {
            // Today, Week and Month keep exactly one choice. For example, checking Week clears
            // Today; Today's handler then sees Week already checked and does not re-check itself.
            if (radioToday.Checked == true)
            {
                this.radioWeek.Checked = false;
                this.radioMonth.Checked = false;
            }
            else
            {
                if (radioWeek.Checked == false && radioMonth.Checked == false)
                    radioToday.Checked = true;
            }
        }

        private void radioWeek_CheckedChanged(object sender, EventArgs e)
        {
            if (radioWeek.Checked == true)
            {
                this.radioToday.Checked = false;
                this.radioMonth.Checked  = false;
            }
            else
            {
                if (radioToday.Checked == false && radioMonth.Checked == false)
                    radioWeek.Checked = true;
            }
        }

        private void radioMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioMonth.Checked == true)
            {
                this.radioToday.Checked = false;
                this.radioWeek.Checked = false;
            }
            else
            {
                if (radioWeek.Checked == false && radioToday.Checked == false)
                    radioMonth.Checked = true;
            }
        }
        #endregion

        #region 生成报表按钮 单击
        private void btnReport_Click(object sender, EventArgs e)
        {
            // The current type's browser is cleared before any validation, so even a rejected
            // request leaves it blank. m_RRPtype then fixes where the reply will be shown.
            GetWebBrowser(_rType).DocumentText = "<html><body></body></html>";
            m_RRPtype = _rType;
            // Needs a non-null tree with at least one node and at least one selected node;
            // otherwise the user is prompted and nothing is sent.
            if (_treeList != null && _treeList.Nodes.Count > 0)
            {
                if (_treeList.Selection.Count <= 0)
                {
                    MessageBox.Show(this, "请最少选择一个座席", "系统提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show(this, "请最少选择一个座席", "系统提示");
                return;
            }
            // The start/end order is only checked for a custom range. If either editor text is
            // not a date, the user gets a prompt and no request is sent.
            DateTime begin = DateTime.MinValue, end = DateTime.MinValue;
            // The || short-circuits, so the end text is parsed only when the start text parses. A
            // start on the 10th and an end on the 5th fails the next check.
            if (checkEditzd.Checked == true && (!DateTime.TryParse(dateEditB.Text, out begin) || !DateTime.TryParse(dateEditE.Text, out end)))
            {
                MessageBox.Show(this, "请输入开始日期和结束日期", "系统提示");
            }
            else if (checkEditzd.Checked == true && begin > end)
            {
                MessageBox.Show(this, "开始日期不能大于结束日期", "系统提示");
            }
            else
                PrepareReport();
        }
        #endregion

        #region 准备报表
        /// <summary>
        /// 获取准备报表相关信息
        /// </summary>

        private void PrepareReport()
        {
            try
            {
                // Each selected node's Tag is cut at its first underscore; for example, "1001_A"
                // gives "1001". A Tag with no underscore makes Substring throw, and a null Tag
                // throws too. The empty catch then ends the request with no message.
                List<string> listAgent = new List<string>();
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in _treeList.Selection)
                {
                    if (node != null)
                        listAgent.Add(node.Tag.ToString().Substring(0, node.Tag.ToString().IndexOf("_")));
                }
                // Placeholders only: each branch below overwrites both values.
                DateTime bDate = DateTime.Now;
                DateTime eDate = DateTime.Now;
                // In fixed mode, when neither Today nor Week is checked, the range falls through
                // to Month.
                if (checkEditgd.Checked == true)
                {//固定时间
                    if (radioToday.Checked == true)
                    {
                        Gettoday(ref bDate, ref eDate);
                    }
                    else if (radioWeek.Checked == true)
                    {
                        GetWeek(ref bDate, ref eDate);
                    }
                    else
                    {
                        GetMonth(ref bDate, ref eDate);
                    }
                }
                else
                {//自定义
                    // A custom range runs from 00:00:01 on the start day to 23:59:59 on the end
                    // day. With the same start and end date, the window is 23:59:58 long.
                    bDate = DateTime.Parse(this.dateEditB.Text).Date.Add(TimeSpan.Parse("00:00:01"));
                    eDate = DateTime.Parse(this.dateEditE.Text).Date.Add(TimeSpan.Parse("23:59:59"));
                }
                // Without an attached OpLeaderReport, the computed range and agent list are
                // dropped silently. RPtype returns _rType, the type recorded in m_RRPtype above.
                if (_OpLeaderReport != null)
                    _OpLeaderReport.SendReportType(listAgent, this.RPtype, bDate, eDate);

            }
            catch { }
        }
        #endregion      

    #region 设置日期
        private void Gettoday(ref DateTime bDate, ref DateTime eDate)
        {
            // Covers the current date from 00:00:01 to 23:59:59.
            DateTime dt = DateTime.Now.Date;
            bDate =dt.Add(TimeSpan.Parse("00:00:01"));
            eDate = dt.Add(TimeSpan.Parse("23:59:59")); 
        }

        private void GetWeek(ref DateTime bDate, ref DateTime eDate)
        {
            // The week bounds come from OpLeaderReport, and only their date part is kept. If no
            // OpLeaderReport is attached, this call throws and PrepareReport's catch ends the
            // request.
            DateTime fDate = _OpLeaderReport.FirstDateOfWeek(DateTime.Now);
            DateTime lDate = _OpLeaderReport.LastDateOfWeek(DateTime.Now);
            bDate = fDate.Date.Add(TimeSpan.Parse("00:00:01"));
            eDate = lDate.Date.Add(TimeSpan.Parse("23:59:59"));
        }

        private void GetMonth(ref DateTime bDate, ref DateTime eDate)
        {
            // Same as GetWeek, but using the month's first and last dates from OpLeaderReport.
            DateTime fDate = _OpLeaderReport.FirstDateOfMonth(DateTime.Now);
            DateTime lDate = _OpLeaderReport.LastDateOfMonth(DateTime.Now);
            bDate = fDate.Date.Add(TimeSpan.Parse("00:00:01"));
            eDate = lDate.Date.Add(TimeSpan.Parse("23:59:59"));
        }        
    #endregion  

        #region 打印保存报表事件处理
        private void barbtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Acts on the browser for _rType, which can differ from the one that received the last
            // report if the type changed since. GetWebBrowser also makes that browser the visible
            // one.
            GetWebBrowser(_rType).ShowPrintPreviewDialog();
        }
        
        private void barbtnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uses the same browser choice as printing.
            GetWebBrowser(_rType).ShowSaveAsDialog();
        }
        #endregion    

    }
}
