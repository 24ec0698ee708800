/*
 * Modal dialog for typing an SMS to one phone number. ShowSMS must be called first to supply the
 * number, an optional display name and the host control, and then it opens the window. The Send
 * button refuses empty text; otherwise it passes the number and text to the host's SetSMS and
 * clears the box, leaving the dialog open for another message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CyteVia.UserControl;

namespace CyteVia.UI
{
	public class frm_SendMsg : DevExpress.XtraEditors.XtraForm
	{
        
		/// <summary> 主程序</summary>
		private CyteVia.UserControl.UserControl_MsgMain m_ControlMain;
		/// <summary>
		/// 接收人号码
		/// </summary>
		private string m_Tel = string.Empty;
		/// <summary>
		/// 接收人名称
		/// </summary>
		private string m_Name = string.Empty;
   
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTab.XtraTabControl page_termly;
		private DevExpress.XtraTab.XtraTabPage tab_Settime;
		private DevExpress.XtraEditors.MemoEdit txt_msg;
		private DevExpress.XtraEditors.SimpleButton btnSend;

		public frm_SendMsg()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary> 开始发送</summary>
		private void StartSend()
		{
			m_ControlMain.SetSMS(m_Tel, txt_msg.Text);
            txt_msg.Text = "";
 		}
        /// <summary>
        /// 显示发送短信窗口
        /// </summary>
        /// <param name="Tel">发送目标号码</param>
        /// <param name="name">名称</param>
        /// <param name="ControlMain">主程序对象,为null时不显示窗口</param>
        internal void ShowSMS(string Tel, string name,CyteVia.UserControl.UserControl_MsgMain ControlMain)
        {
            // Without a host control or a non-empty number the method returns without showing
            // anything.
            if (ControlMain != null && Tel != null && Tel != string.Empty) 
            {
                m_Tel =Tel;                                                                                                
                m_ControlMain = ControlMain;
                // An empty name is treated as none, which drops the bracketed name from the title.
                m_Name = (name != null && name != string.Empty) ? name : null;
                this.Text = (m_Name != null) ? "发送给--" + Tel + "(" + m_Name + ")" : "发送给--" + Tel;
                // ShowDialog blocks the caller until the window closes.
                ShowDialog(); 
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_SendMsg));
			this.page_termly = new DevExpress.XtraTab.XtraTabControl();
			this.tab_Settime = new DevExpress.XtraTab.XtraTabPage();
			this.btnSend = new DevExpress.XtraEditors.SimpleButton();
			this.txt_msg = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.page_termly)).BeginInit();
			this.page_termly.SuspendLayout();
			this.tab_Settime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_msg.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// page_termly
			// 
			this.page_termly.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.page_termly.Appearance.Options.UseBackColor = true;
			this.page_termly.Dock = System.Windows.Forms.DockStyle.Fill;
			this.page_termly.Location = new System.Drawing.Point(0, 0);
			this.page_termly.Name = "page_termly";
			this.page_termly.PaintStyleName = "Skin";
			this.page_termly.SelectedTabPage = this.tab_Settime;
			this.page_termly.Size = new System.Drawing.Size(326, 191);
			this.page_termly.TabIndex = 51;
			this.page_termly.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tab_Settime});
			// 
			// tab_Settime
			// 
			this.tab_Settime.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(228, 225, 222);
			this.tab_Settime.Appearance.PageClient.Options.UseBackColor = true;
			this.tab_Settime.Controls.Add(this.btnSend);
			this.tab_Settime.Controls.Add(this.txt_msg);
			this.tab_Settime.Name = "tab_Settime";
			this.tab_Settime.Size = new System.Drawing.Size(317, 159);
			this.tab_Settime.Text = "短信";
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(239, 130);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(62, 23);
			this.btnSend.TabIndex = 52;
			this.btnSend.Text = "发送(&S)";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// txt_msg
			// 
			this.txt_msg.EnterMoveNextControl = true;
			this.txt_msg.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txt_msg.Location = new System.Drawing.Point(7, 9);
			this.txt_msg.Name = "txt_msg";
			this.txt_msg.Size = new System.Drawing.Size(302, 116);
			this.txt_msg.TabIndex = 51;
			// 
			// frm_SendMsg
			// 
			this.ClientSize = new System.Drawing.Size(326, 191);
			this.Controls.Add(this.page_termly);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frm_SendMsg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "发送给--10000000000";
			((System.ComponentModel.ISupportInitialize)(this.page_termly)).EndInit();
			this.page_termly.ResumeLayout(false);
			this.tab_Settime.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txt_msg.Properties)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Only exactly empty text is refused; text made only of spaces or line breaks is still
            // sent.
            if (txt_msg.Text != null && txt_msg.Text == "")
            {
                MessageBox.Show("发送信息不能为空！", "八佰通", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                StartSend();
            }
        }
    }
}
