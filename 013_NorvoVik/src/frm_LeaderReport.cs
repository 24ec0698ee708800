/*
 * Builds the report window in code: a left panel with the department box over the agent tree, the
 * report-type tabs along the top, and ucAgentReport filling the rest. Departments are the child
 * nodes of the TreeNode passed in; choosing one lists its agents through
 * OpLeaderReport.ShowAgents, and choosing a tab sets the report type from the page's Name. The
 * report control shares m_Op and the agent tree with this form. While the form is open it listens
 * to the connection's IQs and hands GRP_REPORT results to the report as HTML.
 */
using System;
using System.Windows.Forms;
using agsXMPP.protocol.client;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using IxdaVia;
using Model;
using NorvoVik;

namespace WindowsApplication
{
    /// <summary>
    /// 座席报表：左边选部门和座席，上边选报表类型，右边是座席级报表（ucAgentReport），
    /// 请求经 OpLeaderReport 发给服务账号，回复（GRP_REPORT）显示在报表里
    /// </summary>
    public class frm_LeaderReport : Form
    {
        private readonly OpLeaderReport m_Op = new OpLeaderReport();
        private readonly ucAgentReport m_Report = new ucAgentReport { Dock = DockStyle.Fill, Name = "ucAgentReport" };
        private readonly XtraTabControl m_Types = new XtraTabControl { Dock = DockStyle.Top, Height = 24, Name = "tabTypes" };
        private readonly ComboBox m_Depts = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cmbDept" };
        private readonly TreeList m_Agents = new TreeList { Dock = DockStyle.Fill, Name = "treeAgents" };

        public frm_LeaderReport(TreeNode tn)
        {
            Name = "frm_LeaderReport";
            Text = "座席报表";
            // The agents on the left (300), the report (ucAgentReport, 751 wide: its button at its right) beside them.
            ClientSize = new System.Drawing.Size(300 + 751, 500);
            m_Agents.OptionsSelection.MultiSelect = true;
            foreach (string c in new[] { "工号", "昵称", "部门", "技能", "角色" })
                m_Agents.Columns.AddRange(new[] { new TreeListColumn { Caption = c, FieldName = c, Visible = true, Width = 60 } });
            Panel left = new Panel { Dock = DockStyle.Left, Width = 300 };
            left.Controls.Add(m_Agents);
            // The combo box is added after the tree, so it docks at the top of the panel and the
            // tree fills the space below.
            left.Controls.Add(m_Depts);
            Controls.Add(m_Report);
            Controls.Add(m_Types);
            // The left panel is added last, so it docks first and takes the full height; the tabs
            // then span the remaining width, and the report fills what is left.
            Controls.Add(left);
            if (tn != null)
                foreach (TreeNode dept in tn.Nodes)
                    m_Depts.Items.Add(dept.Text);
            m_Depts.SelectedIndexChanged += delegate { InnerRelistAgents(); };
            // Tabs are filled before SelectedPageChanged is hooked and before SelectType reads the
            // selected page.
            m_Op.InitialReports(m_Types);
            m_Types.SelectedPageChanged += delegate { SelectType(); };
            m_Report.OperaterLeaderReport = m_Op;
            m_Report.AgentList = m_Agents;
            // Setting the index fires SelectedIndexChanged, which was hooked above, so the first
            // department's agents are listed at once.
            if (m_Depts.Items.Count > 0) m_Depts.SelectedIndex = 0;
            // Called directly because the tab handler fires only when the page changes.
            SelectType();
            AgsConnection.CurrentAgsConnection.OnIq += OnIq;
            // Unhooking on close stops replies from reaching a closed form.
            FormClosed += delegate { AgsConnection.CurrentAgsConnection.OnIq -= OnIq; };
        }

        private void SelectType()
        {
            if (m_Types.SelectedTabPage != null)
                m_Report.RPtype = (AgentReportCriteria.ReportType)Enum.Parse(typeof(AgentReportCriteria.ReportType), m_Types.SelectedTabPage.Name);
        }

        /// <summary>服务账号的报表回复</summary>
        private void OnIq(object sender, IQ iq)
        {
            // Only results whose attribute named after FaqIqType holds GRP_REPORT are taken, and
            // their Value is the report HTML; BeginInvoke runs ShowAgentReport on the form's
            // thread.
            if (iq.Type == IqType.result && iq.GetAttribute(typeof(FaqIqType).Name) == FaqIqType.GRP_REPORT.ToString())
                BeginInvoke(new Action<string>(ShowAgentReport), iq.Value);
        }

        public void ShowAgentReport(string html)
        {
            m_Report.ShowAgentReport(html);
        }

        /// <summary>重新列出所选部门的座席（登录状态变化时）</summary>
        public void InnerRelistAgents()
        {
            // With no department selected, the tree keeps its current agents.
            if (m_Depts.SelectedItem != null)
                m_Op.ShowAgents(m_Depts.SelectedItem.ToString(), m_Agents);
            // A report is asked for agents of the list.
            m_Report.Controls.Find("btnReport", true)[0].Enabled = m_Agents.Nodes.Count > 0;
        }
    }
}
