/*
 * Shows the current user's company invite points in one shared, non-modal window. The constructor
 * reads the invite server URL, preview stylesheet and picture URL from InviteConfig.Data, writing
 * any missing entries back first. Bind then loads the invite points and fills the list. Add and
 * modify open Frm_SiteInviteSetting as a modal dialog with those three values. That dialog's
 * onCloseWindow event calls Bind again so the list is refreshed. Delete asks for confirmation,
 * calls the service, and rebinds on success.
 */
using System;
using DevExpress.XtraEditors;

namespace SydeTix
{
	/// <summary>
	/// Frm_SiteInviteList 的摘要说明。
	/// </summary>
	public class Frm_SiteInviteList : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.SimpleButton sBtnAdd;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.SimpleButton sBtnModify;
		private DevExpress.XtraEditors.SimpleButton sBtnDel;
		private DevExpress.XtraEditors.SimpleButton sBtnClose;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lstvwInvitePointList;
        private System.Windows.Forms.LinkLabel lnkWebChat;
        private System.Data.DataTable G_dTable;
        private System.Data.DataTable data;
		/// <summary>
		/// These three values stay empty when the config file is absent. The script column then
		/// begins "&lt;script src=?cid=", and the settings form receives empty strings.
		/// </summary>
		private string inviteURL = string.Empty;
		private string previewCSS = string.Empty;
        private string picURL = string.Empty;

		public Frm_SiteInviteList()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // A missing file is not created; only missing tags inside an existing file are filled
            // in.
            if (System.IO.File.Exists(IxdaVia.Util.AppPath + "InviteConfig.Data"))
            {
                agsXMPP.Xml.Dom.Document doc = new agsXMPP.Xml.Dom.Document();
                doc.LoadFile(IxdaVia.Util.AppPath + "InviteConfig.Data");

                //将配置文件不完整的补上去
                if (!doc.RootElement.HasTag("InviteServerUrl"))
                {
                    // Each missing tag is added and the file is saved at once, so up to three
                    // saves can happen. The GetTag calls below can then rely on all three tags
                    // existing.
                    doc.RootElement.AddTag("InviteServerUrl", "http://192.168.11.222/WebInvite/InvitInterface.aspx");
                    doc.Save(IxdaVia.Util.AppPath + "InviteConfig.Data");
                }
                if (!doc.RootElement.HasTag("InvitePreviewCSS"))
                {
                    doc.RootElement.AddTag("InvitePreviewCSS", "http://192.168.11.222/WebInvite/DialogWinForm.css");
                    doc.Save(IxdaVia.Util.AppPath + "InviteConfig.Data");
                }
                if (!doc.RootElement.HasTag("PicURL"))
                {
                    doc.RootElement.AddTag("PicURL", "http://192.168.11.222/WebInvite/images/invite_bg.gif");
                    doc.Save(IxdaVia.Util.AppPath + "InviteConfig.Data");
                }
               
                inviteURL = doc.RootElement.GetTag("InviteServerUrl").Trim();
                previewCSS = doc.RootElement.GetTag("InvitePreviewCSS").Trim();
                picURL = doc.RootElement.GetTag("PicURL").Trim();
            }

			// Runs whether or not the config was loaded.
			Bind();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SiteInviteList));
            this.sBtnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.sBtnModify = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnDel = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lstvwInvitePointList = new System.Windows.Forms.ListView();
            this.lnkWebChat = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // sBtnAdd
            // 
            this.sBtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnAdd.Location = new System.Drawing.Point(293, 329);
            this.sBtnAdd.Name = "sBtnAdd";
            this.sBtnAdd.Size = new System.Drawing.Size(75, 23);
            this.sBtnAdd.TabIndex = 1;
            this.sBtnAdd.Text = "新增(&A)";
            this.sBtnAdd.Click += new System.EventHandler(this.sBtnAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "邀请点列表：";
            // 
            // sBtnModify
            // 
            this.sBtnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnModify.Location = new System.Drawing.Point(396, 329);
            this.sBtnModify.Name = "sBtnModify";
            this.sBtnModify.Size = new System.Drawing.Size(75, 23);
            this.sBtnModify.TabIndex = 3;
            this.sBtnModify.Text = "修改(&M)";
            this.sBtnModify.Click += new System.EventHandler(this.sBtnModify_Click);
            // 
            // sBtnDel
            // 
            this.sBtnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnDel.Location = new System.Drawing.Point(499, 329);
            this.sBtnDel.Name = "sBtnDel";
            this.sBtnDel.Size = new System.Drawing.Size(75, 23);
            this.sBtnDel.TabIndex = 4;
            this.sBtnDel.Text = "删除(&D)";
            this.sBtnDel.Click += new System.EventHandler(this.sBtnDel_Click);
            // 
            // sBtnClose
            // 
            this.sBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnClose.Location = new System.Drawing.Point(602, 329);
            this.sBtnClose.Name = "sBtnClose";
            this.sBtnClose.Size = new System.Drawing.Size(75, 23);
            this.sBtnClose.TabIndex = 5;
            this.sBtnClose.Text = "关闭(&C)";
            this.sBtnClose.Click += new System.EventHandler(this.sBtnClose_Click);
            // 
            // lstvwInvitePointList
            // 
            this.lstvwInvitePointList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstvwInvitePointList.FullRowSelect = true;
            this.lstvwInvitePointList.HideSelection = false;
            this.lstvwInvitePointList.Location = new System.Drawing.Point(12, 27);
            this.lstvwInvitePointList.MultiSelect = false;
            this.lstvwInvitePointList.Name = "lstvwInvitePointList";
            this.lstvwInvitePointList.Size = new System.Drawing.Size(665, 296);
            this.lstvwInvitePointList.TabIndex = 6;
            this.lstvwInvitePointList.UseCompatibleStateImageBehavior = false;
            this.lstvwInvitePointList.View = System.Windows.Forms.View.Details;
            this.lstvwInvitePointList.DoubleClick += new System.EventHandler(this.sBtnModify_Click);
            // 
            // lnkWebChat
            // 
            this.lnkWebChat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkWebChat.AutoSize = true;
            this.lnkWebChat.Location = new System.Drawing.Point(12, 338);
            this.lnkWebChat.Name = "lnkWebChat";
            this.lnkWebChat.Size = new System.Drawing.Size(55, 14);
            this.lnkWebChat.TabIndex = 7;
            this.lnkWebChat.TabStop = true;
            this.lnkWebChat.Text = "在线帮助";
            this.lnkWebChat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebChat_LinkClicked);
            // 
            // Frm_SiteInviteList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 364);
            this.Controls.Add(this.lnkWebChat);
            this.Controls.Add(this.lstvwInvitePointList);
            this.Controls.Add(this.sBtnClose);
            this.Controls.Add(this.sBtnDel);
            this.Controls.Add(this.sBtnModify);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sBtnAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_SiteInviteList";
            this.Text = "邀请点列表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_SiteInviteList_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Holds the single open instance. FormClosing resets it to null so the next open creates a
		/// fresh form.
		/// </summary>
		private static Frm_SiteInviteList fsil = null;
		/// <summary>
		/// The first call creates the form and shows it centered; later calls only bring the
		/// existing form to the front.
		/// </summary>
		public static void OpenFrmSiteInviteList()
		{
			if(fsil == null)
			{
				fsil = new Frm_SiteInviteList();
				fsil.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				fsil.Show();
			}
			else
			{
				fsil.Activate();
			}
		}
		/// <summary>
		/// Clears both columns and items, so repeated calls do not duplicate either. Each item's
		/// Tag keeps the InvitePoints object that modify and delete read back.
		/// </summary>
		private void Bind()
		{
			this.SetLstViewHeader();
            DataHandler.OnlineService.InvitePoints[] lst = DataHandler.DataAssembly.OnlineServiceHandler.SelInvitePoints(IxdaVia.Util.MyUser.CompanyID);
			lstvwInvitePointList.Items.Clear();
			// A null or empty result leaves the list empty.
			if(lst != null && lst.Length>0)
			{
				System.Windows.Forms.ListViewItem item = null;
                foreach (DataHandler.OnlineService.InvitePoints ip in lst)
				{
                    // For example, inviteURL "U", company 7 and point 3 give <script
                    // src=U?cid=7&ipid=3 ></script>.
                    string JavascriptCode = "<script src=" + inviteURL + "?cid=" + IxdaVia.Util.MyUser.CompanyID.ToString()+"&ipid=" + ip.InvitePointID.ToString() + " ></script>";
					item = new System.Windows.Forms.ListViewItem();
					item.Text = ip.InvitePointsName;
					item.Tag = ip;
					item.SubItems.Add(ip.ProjectName);
					item.SubItems.Add(ip.Description);
					item.SubItems.Add(JavascriptCode);
					lstvwInvitePointList.Items.Add(item);
				}
			}
		}
		private void SetLstViewHeader()
		{
			lstvwInvitePointList.Columns.Clear();
			lstvwInvitePointList.Columns.Add("邀请点名称", 120);
			lstvwInvitePointList.Columns.Add("项目名称", 100);
			lstvwInvitePointList.Columns.Add("邀请点描述", 200);
			lstvwInvitePointList.Columns.Add("Javascript代码", 200);
		}

		private void sBtnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				Frm_SiteInviteSetting fsis = new Frm_SiteInviteSetting(this.inviteURL,this.previewCSS,this.picURL);
				// The handler is subscribed before ShowDialog so that closing the settings form
				// triggers a refresh.
				fsis.onCloseWindow += new EventHandler(fsis_onCloseWindow);
				fsis.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				fsis.ShowDialog();
			}
			catch{}
		}

		private void sBtnModify_Click(object sender, System.EventArgs e)
		{
			// MultiSelect is false, so at most one item is selected. This handler also runs on a
			// list double-click.
			if(lstvwInvitePointList.SelectedItems.Count>0)
			{
				System.Windows.Forms.ListViewItem item =  lstvwInvitePointList.SelectedItems[0];
				if(item != null)
				{
					try
					{
						Frm_SiteInviteSetting fsis = new Frm_SiteInviteSetting(this.inviteURL,this.previewCSS,this.picURL, (DataHandler.OnlineService.InvitePoints)item.Tag);
						fsis.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
						fsis.onCloseWindow += new EventHandler(fsis_onCloseWindow);
						fsis.ShowDialog();
					}
					catch{}
				}
			}
		}

		private void sBtnDel_Click(object sender, System.EventArgs e)
		{
			if(lstvwInvitePointList.SelectedItems.Count>0)
			{
				System.Windows.Forms.ListViewItem item =  lstvwInvitePointList.SelectedItems[0];
				if(item != null)
				{
					// The ID is taken from the item's Tag before the confirmation prompt.
					int invitePointsID = ((DataHandler.OnlineService.InvitePoints)item.Tag).InvitePointID;
					if(System.Windows.Forms.MessageBox.Show("你确定要删除此邀请点吗?", "删除邀请点", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk)== System.Windows.Forms.DialogResult.Yes)
					{
                        string ret = DataHandler.DataAssembly.OnlineServiceHandler.DelInvitePoints(invitePointsID, IxdaVia.Util.MyUser.CompanyID);
						// Only the string "0" counts as success; any other reply shows a failure
						// message and leaves the list unchanged.
						if(ret == "0")
						{
							//删除成功
							this.Bind();
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("删除失败！","失败");
						}
					}
				}
			}
		}
		private void fsis_onCloseWindow(object sender, System.EventArgs e)
		{
			this.Bind();
		}

		private void Frm_SiteInviteList_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			fsil = null;
		}

		private void sBtnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void lnkWebChat_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string serviceurl = string.Empty;
            try
            {
                // The help URL comes from the UCDeskServiceURL entry in EP.Data and is opened
                // through the shell. On failure, the time, URL and error go to error.log. The URL
                // is logged as empty if reading it failed.
                serviceurl = JALLEVIO.Login.XmlUpdate.GetXmlString(IxdaVia.Util.AppPath + "EP.Data", "UCDeskServiceURL", null, false);
                System.Diagnostics.Process.Start(serviceurl);
            }
            catch (Exception ex)
            {
                IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]打开在线服务网址失败！网址：" + serviceurl + "。错误信息：" + ex.Message, "error.log");
            }
        }
	}
}
