/*
 * Shows an agent the call records of the lines bound to the agent's account, in a window built in
 * code around a frmManageMain.Grid list. On Load it first shows what CallNormalManage already
 * holds, then asks for the records by the connected user's name. When the answer arrives,
 * CallNormalManage calls dBindDgv, which rebinds a copy of RecordList on the window's thread.
 * Closing the window clears mfrmMain, so those callbacks no longer reach it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PMServer
{
    /// <summary>
    /// 电话管理(坐席): the calls on the lines bound to the agent, read from the bridge account when
    /// the window opens; the d* methods are called from the XMPP thread when an answer has come.
    /// </summary>
    public class frmNormalMain : Form
    {
        private CallNormalManage _callNormalManage;
        private Label lblStatus;
        private DataGridView dgvRecords;

        public frmNormalMain(CallNormalManage callNormalManage)
        {
            _callNormalManage = callNormalManage;
            this.lblStatus = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            this.dgvRecords = frmManageMain.Grid("时间:PhoneTime", "类型:Type", "主叫:Snumber", "被叫:Dnumber", "时长(秒):Seconds", "描述:Descript", "接听:IsAnswer");
            this.ClientSize = new Size(600, 360);
            this.Controls.Add(this.dgvRecords);
            // The grid is added before the label, so the label, docked at the top, is laid out
            // first and takes its strip, and the filled grid takes the rest.
            this.Controls.Add(this.lblStatus);
            this.Name = "frmNormalMain";
            this.Text = "电话管理";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmNormalMain_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmNormalMain_FormClosed);
        }

        private void frmNormalMain_Load(object sender, EventArgs e)
        {
            SetLbl();
            BindDgv();
            // The argument is the user part of the JID followed by "|||1"; for the user 8001 it is
            // "8001|||1".
            _callNormalManage.SendIQ("PM_GetRecordListByUserName", _callNormalManage._con.MyJID.User + "|||1");
        }

        private void frmNormalMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            _callNormalManage.mfrmMain = null;
        }

        /// <summary>与电话管理服务器的连接状态</summary>
        public void dSetLbl() { Run(SetLbl); }

        /// <summary>来电记录列表</summary>
        public void dBindDgv() { Run(BindDgv); }

        private void Run(MethodInvoker work)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke(work);
        }

        private void SetLbl()
        {
            lblStatus.Text = _callNormalManage.IsConnect ? "已连接到电话管理服务器：" + _callNormalManage.SHost : "未连接到电话管理服务器";
        }

        private void BindDgv()
        {
            dgvRecords.DataSource = new List<RecordEntity>(_callNormalManage.RecordList);
        }
    }
}
