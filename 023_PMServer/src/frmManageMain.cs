/*
 * Shows an administrator the phone manager's lines and call records, and lets the selected line be
 * bound to an account. CallManage owns the data, and the grids only ever show copies of its
 * AllInfoList and RecordList. BindLines and BindRecords make those copies on Load, and again
 * whenever CallManage calls DBinddgv or dRecord from another thread. Refresh and the bind button
 * only send requests through CallManage, so the grids change only after its answers arrive and it
 * calls back. Closing the window clears CallManage.frmMain, the reference those callbacks go
 * through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PMServer
{
    /// <summary>
    /// 电话管理(管理员): the lines of the phone manager with the account each is bound to, and the
    /// call records. The lists are CallManage's, filled from the bridge account's answers; the d*
    /// methods are called from the XMPP thread when an answer has come.
    /// </summary>
    public class frmManageMain : Form
    {
        private CallManage _callManage;
        private Label lblStatus;
        private Button btnRefresh;
        private TabControl tabMain;
        private DataGridView dgvLines;
        private DataGridView dgvRecords;
        private TextBox txtUserName;
        private CheckBox cbIsEnable;
        private Button btnBind;

        public frmManageMain(CallManage callManage)
        {
            _callManage = callManage;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label { Location = new Point(10, 10), AutoSize = true };
            this.btnRefresh = new Button { Text = "刷新", Dock = DockStyle.Right, Width = 60 };
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { this.lblStatus, this.btnRefresh });
            this.dgvLines = Grid("线路:Line", "电话号码:PhoneNumber", "录音模式:RecordMode", "绑定帐号:UserName", "状态:IsEnable");
            this.dgvLines.SelectionChanged += new EventHandler(this.dgvLines_SelectionChanged);
            this.txtUserName = new TextBox { Location = new Point(76, 7), Size = new Size(200, 21) };
            this.cbIsEnable = new CheckBox { Text = "启用", Location = new Point(290, 9), AutoSize = true };
            this.btnBind = new Button { Text = "保存绑定", Location = new Point(360, 5), Size = new Size(80, 23) };
            this.btnBind.Click += new EventHandler(this.btnBind_Click);
            Panel bind = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            bind.Controls.AddRange(new Control[] { new Label { Text = "绑定帐号：", Location = new Point(6, 11), AutoSize = true }, this.txtUserName, this.cbIsEnable, this.btnBind });
            TabPage pageLines = new TabPage("线路");
            pageLines.Controls.AddRange(new Control[] { this.dgvLines, bind });
            this.dgvRecords = Grid("时间:PhoneTime", "类型:Type", "主叫:Snumber", "被叫:Dnumber", "时长(秒):Seconds", "描述:Descript", "接听:IsAnswer");
            TabPage pageRecords = new TabPage("通话记录");
            pageRecords.Controls.Add(this.dgvRecords);
            this.tabMain = new TabControl { Dock = DockStyle.Fill };
            this.tabMain.TabPages.AddRange(new TabPage[] { pageLines, pageRecords });
            this.ClientSize = new Size(630, 440);
            this.Controls.AddRange(new Control[] { this.tabMain, top });
            this.Name = "frmManageMain";
            this.Text = "电话管理";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmManageMain_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmManageMain_FormClosed);
        }

        /// <summary>A read-only list; each column is "header:property".</summary>
        internal static DataGridView Grid(params string[] columns)
        {
            DataGridView dgv = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                // Each entry must contain a colon. The text before it becomes the header, and the
                // text after it becomes both the bound property and the column Name, so
                // "时间:PhoneTime" gives a column headed 时间 that is bound to PhoneTime.
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = parts[0], DataPropertyName = parts[1], Name = parts[1] });
            }
            return dgv;
        }

        private void frmManageMain_Load(object sender, EventArgs e)
        {
            SetLbl();
            BindLines();
            BindRecords();
        }

        private void frmManageMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            _callManage.frmMain = null;
        }

        /// <summary>与电话管理服务器的连接状态</summary>
        public void dSetLbl() { Run(SetLbl); }

        /// <summary>线路列表</summary>
        public void DBinddgv() { Run(BindLines); }

        /// <summary>通话记录列表</summary>
        public void dRecord() { Run(BindRecords); }

        /// <summary>Runs on the window's thread, once the window is there (Load binds all).</summary>
        private void Run(MethodInvoker work)
        {
            // BeginInvoke queues the work without making the XMPP thread wait. A callback that
            // comes before the handle exists, or after disposal, is dropped.
            if (IsHandleCreated && !IsDisposed) BeginInvoke(work);
        }

        private void SetLbl()
        {
            lblStatus.Text = _callManage.IsConnect ? "已连接到电话管理服务器：" + _callManage.SHost : "未连接到电话管理服务器";
        }

        private void BindLines()
        {
            // The grid binds a new list, so CallManage can add to or replace its own list on the
            // XMPP thread without changing the rows already bound.
            dgvLines.DataSource = new List<ConfigurationEntity>(_callManage.AllInfoList);
        }

        private void BindRecords()
        {
            dgvRecords.DataSource = new List<RecordEntity>(_callManage.RecordList);
        }

        private void dgvLines_SelectionChanged(object sender, EventArgs e)
        {
            ConfigurationEntity line = SelectedLine();
            if (line == null) return;
            txtUserName.Text = line.UserName;
            // The entity holds the switch as text, and only the exact text 启用 checks the box.
            cbIsEnable.Checked = line.IsEnable == "启用";
        }

        private ConfigurationEntity SelectedLine()
        {
            // DataBoundItem is an entry of the copied list. With no current row the method gives
            // null, and its callers then do nothing.
            return dgvLines.CurrentRow == null ? null : dgvLines.CurrentRow.DataBoundItem as ConfigurationEntity;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _callManage.GetAllInfo();
        }

        /// <summary>绑定帐号: the selected line gets the account and the switch, then the lists are read again.</summary>
        private void btnBind_Click(object sender, EventArgs e)
        {
            ConfigurationEntity line = SelectedLine();
            if (line == null) return;
            // The switch is sent as the text true or false. GetAllInfo then asks for the lists
            // again, so the new binding shows in the grid only once that answer comes back.
            _callManage.AccountModify(line.PhoneNumber, txtUserName.Text.Trim(), cbIsEnable.Checked ? "true" : "false");
            _callManage.GetAllInfo();
        }
    }
}
