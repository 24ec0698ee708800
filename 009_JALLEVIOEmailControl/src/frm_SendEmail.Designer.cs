namespace JALLEVIO.EmailControl
{
    partial class frm_SendEmail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_SendEmail));
            this.pnlTitle = new DevExpress.XtraEditors.PanelControl();
            this.listBoxAttachments = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.bntChangeView = new DevExpress.XtraEditors.SimpleButton();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.txtSubject = new DevExpress.XtraEditors.TextEdit();
            this.txtCopy = new DevExpress.XtraEditors.TextEdit();
            this.txtReceiver = new DevExpress.XtraEditors.TextEdit();
            this.lblsuject = new DevExpress.XtraEditors.LabelControl();
            this.bntCopy = new DevExpress.XtraEditors.SimpleButton();
            this.bntReceiver = new DevExpress.XtraEditors.SimpleButton();
            this.butSend = new DevExpress.XtraEditors.SimpleButton();
            this.popMenuAccounts = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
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
            this.rtbEmailBody = new System.Windows.Forms.RichTextBox();
            this.OpenFileDlgAttachment = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxAttachments)).BeginInit();
            this.bntChangeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCopy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.listBoxAttachments);
            this.pnlTitle.Controls.Add(this.simpleButton1);
            this.pnlTitle.Controls.Add(this.bntChangeView);
            this.pnlTitle.Controls.Add(this.lblAccount);
            this.pnlTitle.Controls.Add(this.txtSubject);
            this.pnlTitle.Controls.Add(this.txtCopy);
            this.pnlTitle.Controls.Add(this.txtReceiver);
            this.pnlTitle.Controls.Add(this.lblsuject);
            this.pnlTitle.Controls.Add(this.bntCopy);
            this.pnlTitle.Controls.Add(this.bntReceiver);
            this.pnlTitle.Controls.Add(this.butSend);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(692, 132);
            this.pnlTitle.TabIndex = 0;
            // 
            // listBoxAttachments
            // 
            this.listBoxAttachments.Location = new System.Drawing.Point(203, 133);
            this.listBoxAttachments.Name = "listBoxAttachments";
            this.listBoxAttachments.Size = new System.Drawing.Size(477, 21);
            this.listBoxAttachments.TabIndex = 17;
            this.listBoxAttachments.Visible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(109, 133);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(88, 23);
            this.simpleButton1.TabIndex = 16;
            this.simpleButton1.Text = "添加附件";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // bntChangeView
            // 
            this.bntChangeView.Controls.Add(this.barDockControlLeft);
            this.bntChangeView.Controls.Add(this.barDockControlRight);
            this.bntChangeView.Controls.Add(this.barDockControlBottom);
            this.bntChangeView.Controls.Add(this.barDockControlTop);
            this.bntChangeView.Image = ((System.Drawing.Image)(resources.GetObject("bntChangeView.Image")));
            this.bntChangeView.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.bntChangeView.Location = new System.Drawing.Point(9, 98);
            this.bntChangeView.Name = "bntChangeView";
            this.bntChangeView.ShowToolTips = false;
            this.bntChangeView.Size = new System.Drawing.Size(83, 21);
            this.bntChangeView.TabIndex = 15;
            this.bntChangeView.Text = "账户";
            this.bntChangeView.Click += new System.EventHandler(this.bntChangeView_Click);
            // 
            // lblAccount
            // 
            this.lblAccount.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblAccount.Appearance.Options.UseBackColor = true;
            this.lblAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAccount.Location = new System.Drawing.Point(9, 5);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(671, 21);
            this.lblAccount.TabIndex = 14;
            this.lblAccount.Text = "将通过账号user@mail.example发送此邮件";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(203, 98);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(477, 21);
            this.txtSubject.TabIndex = 13;
            this.txtSubject.TextChanged += new System.EventHandler(this.txtSubject_TextChanged);
            // 
            // txtCopy
            // 
            this.txtCopy.Location = new System.Drawing.Point(203, 65);
            this.txtCopy.Name = "txtCopy";
            this.txtCopy.Size = new System.Drawing.Size(477, 21);
            this.txtCopy.TabIndex = 12;
            this.txtCopy.TextChanged += new System.EventHandler(this.txtCopy_TextChanged);
            // 
            // txtReceiver
            // 
            this.txtReceiver.EditValue = "";
            this.txtReceiver.Location = new System.Drawing.Point(203, 33);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.Size = new System.Drawing.Size(477, 21);
            this.txtReceiver.TabIndex = 11;
            this.txtReceiver.TextChanged += new System.EventHandler(this.txtReceiver_TextChanged);
            // 
            // lblsuject
            // 
            this.lblsuject.Location = new System.Drawing.Point(150, 105);
            this.lblsuject.Name = "lblsuject";
            this.lblsuject.Size = new System.Drawing.Size(36, 14);
            this.lblsuject.TabIndex = 0;
            this.lblsuject.Text = "主题：";
            // 
            // bntCopy
            // 
            this.bntCopy.AllowFocus = false;
            this.bntCopy.Location = new System.Drawing.Point(98, 68);
            this.bntCopy.Name = "bntCopy";
            this.bntCopy.Size = new System.Drawing.Size(88, 23);
            this.bntCopy.TabIndex = 6;
            this.bntCopy.Text = "抄送";
            this.bntCopy.Click += new System.EventHandler(this.bntCopy_Click);
            // 
            // bntReceiver
            // 
            this.bntReceiver.AllowFocus = false;
            this.bntReceiver.Location = new System.Drawing.Point(98, 34);
            this.bntReceiver.Name = "bntReceiver";
            this.bntReceiver.Size = new System.Drawing.Size(88, 23);
            this.bntReceiver.TabIndex = 7;
            this.bntReceiver.Text = "收件人";
            this.bntReceiver.Click += new System.EventHandler(this.bntReceiver_Click);
            // 
            // butSend
            // 
            this.butSend.AllowFocus = false;
            this.butSend.Location = new System.Drawing.Point(9, 35);
            this.butSend.Name = "butSend";
            this.butSend.Size = new System.Drawing.Size(83, 56);
            this.butSend.TabIndex = 5;
            this.butSend.Text = "发送";
            this.butSend.Click += new System.EventHandler(this.butSend_Click);
            // 
            // popMenuAccounts
            // 
            this.popMenuAccounts.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem4)});
            this.popMenuAccounts.Manager = this.barManager1;
            this.popMenuAccounts.Name = "popMenuAccounts";
            // 
            // barCheckItem4
            // 
            this.barCheckItem4.Caption = "barCheckItem4";
            this.barCheckItem4.Id = 24;
            this.barCheckItem4.Name = "barCheckItem4";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.bntChangeView;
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
            this.barButtonItem10,
            this.barCheckItem4});
            this.barManager1.MaxItemId = 25;
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "地址卡";
            this.barCheckItem1.Id = 1;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "名片";
            this.barCheckItem2.Id = 2;
            this.barCheckItem2.Name = "barCheckItem2";
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Caption = "列表";
            this.barCheckItem3.Id = 3;
            this.barCheckItem3.Name = "barCheckItem3";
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
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "发送手机短信";
            this.barButtonItem2.Id = 13;
            this.barButtonItem2.ImageIndex = 79;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Tag = "msg";
            this.barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "发送邮件";
            this.barButtonItem3.Id = 14;
            this.barButtonItem3.ImageIndex = 11;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Tag = "email";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "拔打电话";
            this.barButtonItem4.Id = 15;
            this.barButtonItem4.ImageIndex = 57;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.Tag = "phone";
            this.barButtonItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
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
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "信息修改";
            this.barButtonItem7.Id = 18;
            this.barButtonItem7.ImageIndex = 80;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.Tag = "updatelinkman";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "添加联系人";
            this.barButtonItem8.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem8.Glyph")));
            this.barButtonItem8.Id = 19;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.Tag = "addlinkman";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "删除联系人";
            this.barButtonItem9.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem9.Glyph")));
            this.barButtonItem9.Id = 20;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.Tag = "deletelinkman";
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
            // rtbEmailBody
            // 
            this.rtbEmailBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbEmailBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbEmailBody.ImeMode = System.Windows.Forms.ImeMode.On;
            this.rtbEmailBody.Location = new System.Drawing.Point(0, 132);
            this.rtbEmailBody.Name = "rtbEmailBody";
            this.rtbEmailBody.Size = new System.Drawing.Size(692, 341);
            this.rtbEmailBody.TabIndex = 14;
            this.rtbEmailBody.Text = "";
            this.rtbEmailBody.TextChanged += new System.EventHandler(this.rtbEmailBody_TextChanged);
            // 
            // OpenFileDlgAttachment
            // 
            this.OpenFileDlgAttachment.FileName = "openFileDialog1";
            // 
            // frm_SendEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 473);
            this.Controls.Add(this.rtbEmailBody);
            this.Controls.Add(this.pnlTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "frm_SendEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送邮件";
            this.SizeChanged += new System.EventHandler(this.frm_SendEmail_SizeChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_SendEmail_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_SendEmail_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxAttachments)).EndInit();
            this.bntChangeView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCopy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMenuAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlTitle;
        private System.Windows.Forms.RichTextBox rtbEmailBody;
        private DevExpress.XtraEditors.LabelControl lblsuject;
        private DevExpress.XtraEditors.SimpleButton bntCopy;
        private DevExpress.XtraEditors.SimpleButton bntReceiver;
        private DevExpress.XtraEditors.SimpleButton butSend;
        private DevExpress.XtraEditors.TextEdit txtReceiver;
        private DevExpress.XtraEditors.TextEdit txtSubject;
        private DevExpress.XtraEditors.TextEdit txtCopy;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraBars.PopupMenu popMenuAccounts;
        private DevExpress.XtraEditors.SimpleButton bntChangeView;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarCheckItem barCheckItem4;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraBars.BarStaticItem barStaticItem7;
        private DevExpress.XtraBars.BarStaticItem barStaticItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubMove;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.ListBoxControl listBoxAttachments;
        private System.Windows.Forms.OpenFileDialog OpenFileDlgAttachment;
    }
}
