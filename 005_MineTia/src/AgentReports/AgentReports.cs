using System;
using System.Data;
using System.Windows.Forms;
using DataHandler;
using DataHandler.ServerWeb;

namespace MineTia.AgentReports
{
    /// <summary>
    /// 负责人日报表: the leave-words assigned to each agent of the company within the dates picked,
    /// as the agent-report service answers them (one window, shown by GetForm).
    /// </summary>
    public class AgentReports : Form
    {
        private static AgentReports frm;
        private readonly string companyId;
        private readonly DateTimePicker dtBegin = new DateTimePicker { Value = DateTime.Today };
        private readonly DateTimePicker dtEnd = new DateTimePicker { Value = DateTime.Today };
        private readonly Button btnQuery = new Button { Text = "查询" };
        private readonly DataGridView gridReport = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public AgentReports(string companyId)
        {
            this.companyId = companyId;
            Text = "负责人日报表";
            Width = 760; Height = 420;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { new Label { Text = "从", AutoSize = true }, dtBegin, new Label { Text = "到", AutoSize = true }, dtEnd, btnQuery });
            Controls.Add(gridReport);
            Controls.Add(top);
            btnQuery.Click += (s, e) => Query();
            Load += (s, e) => Query();
        }

        public static AgentReports GetForm(string companyId)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new AgentReports(companyId);
            }
            frm.Show();
            frm.Activate();
            return frm;
        }

        /// <summary>Each agent's leave-words from the first day picked to the end of the last, in one table.</summary>
        private void Query()
        {
            DataTable report = null;
            ModEmployee[] employees = DataAssembly.ServersHandler.SelEmployee(companyId);
            if (employees != null)
            {
                foreach (ModEmployee employee in employees)
                {
                    if (employee.IsAgent != 1) continue;
                    DataTable words = DataAssembly.AgentReportsHandler.QueryLeavewordByJID(companyId, dtBegin.Value.Date, dtEnd.Value.Date.AddDays(1), employee.LoginName);
                    if (words == null) continue;
                    if (report == null) report = words;
                    else report.Merge(words);
                }
            }
            gridReport.DataSource = report;
        }
    }
}
