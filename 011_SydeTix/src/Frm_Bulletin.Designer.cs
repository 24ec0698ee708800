using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SydeTix
{
    partial class Frm_Bulletin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer-created container is released here; the grid and buttons belong to
            // Controls and are disposed by the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Bulletin));
            this.gridControlView = new DevExpress.XtraGrid.GridControl();
            this.gridViewBulletin = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sBtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnFristBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.btnLastBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextBulletin = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnPub = new DevExpress.XtraEditors.SimpleButton();
            this.btnStopPub = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpLog = new DevExpress.XtraEditors.SimpleButton();
            this.btnModify = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.lblPage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBulletin)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlView
            // 
            this.gridControlView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlView.EmbeddedNavigator.Name = "";
            this.gridControlView.Location = new System.Drawing.Point(0, 0);
            this.gridControlView.MainView = this.gridViewBulletin;
            this.gridControlView.Name = "gridControlView";
            this.gridControlView.Size = new System.Drawing.Size(741, 367);
            this.gridControlView.TabIndex = 0;
            this.gridControlView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBulletin});
            // 
            // gridViewBulletin
            // 
            this.gridViewBulletin.GridControl = this.gridControlView;
            this.gridViewBulletin.Name = "gridViewBulletin";
            this.gridViewBulletin.OptionsBehavior.Editable = false;
            this.gridViewBulletin.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBulletin_FocusedRowChanged);
            this.gridViewBulletin.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewBulletin_SelectionChanged);
            // 
            // sBtnClose
            // 
            this.sBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnClose.Location = new System.Drawing.Point(646, 382);
            this.sBtnClose.Name = "sBtnClose";
            this.sBtnClose.Size = new System.Drawing.Size(75, 23);
            this.sBtnClose.TabIndex = 22;
            this.sBtnClose.Text = "关闭(&C)";
            this.sBtnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFristBulletin
            // 
            this.btnFristBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFristBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnFristBulletin.Image")));
            this.btnFristBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFristBulletin.Location = new System.Drawing.Point(11, 381);
            this.btnFristBulletin.Name = "btnFristBulletin";
            this.btnFristBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnFristBulletin.TabIndex = 20;
            this.btnFristBulletin.ToolTip = "最前一页";
            this.btnFristBulletin.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLastBulletin
            // 
            this.btnLastBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnLastBulletin.Image")));
            this.btnLastBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnLastBulletin.Location = new System.Drawing.Point(124, 381);
            this.btnLastBulletin.Name = "btnLastBulletin";
            this.btnLastBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnLastBulletin.TabIndex = 21;
            this.btnLastBulletin.ToolTip = "最后一页";
            this.btnLastBulletin.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPreBulletin
            // 
            this.btnPreBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnPreBulletin.Image")));
            this.btnPreBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPreBulletin.Location = new System.Drawing.Point(38, 381);
            this.btnPreBulletin.Name = "btnPreBulletin";
            this.btnPreBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnPreBulletin.TabIndex = 18;
            this.btnPreBulletin.ToolTip = "上一页";
            this.btnPreBulletin.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNextBulletin
            // 
            this.btnNextBulletin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextBulletin.Image = ((System.Drawing.Image)(resources.GetObject("btnNextBulletin.Image")));
            this.btnNextBulletin.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNextBulletin.Location = new System.Drawing.Point(97, 381);
            this.btnNextBulletin.Name = "btnNextBulletin";
            this.btnNextBulletin.Size = new System.Drawing.Size(24, 23);
            this.btnNextBulletin.TabIndex = 19;
            this.btnNextBulletin.ToolTip = "下一页";
            this.btnNextBulletin.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Location = new System.Drawing.Point(160, 382);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 23;
            this.btnAdd.Text = "新建(&A)";
            this.btnAdd.Click += new System.EventHandler(this.btnAddBulletin_Click);
            // 
            // btnPub
            // 
            this.btnPub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPub.Location = new System.Drawing.Point(224, 382);
            this.btnPub.Name = "btnPub";
            this.btnPub.Size = new System.Drawing.Size(60, 23);
            this.btnPub.TabIndex = 24;
            this.btnPub.Text = "发布(&P)";
            this.btnPub.Click += new System.EventHandler(this.btnBulletin_Click);
            // 
            // btnStopPub
            // 
            this.btnStopPub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStopPub.Location = new System.Drawing.Point(416, 382);
            this.btnStopPub.Name = "btnStopPub";
            this.btnStopPub.Size = new System.Drawing.Size(75, 23);
            this.btnStopPub.TabIndex = 25;
            this.btnStopPub.Text = "停止发布(&S)";
            this.btnStopPub.Click += new System.EventHandler(this.btnStopBulletin_Click);
            // 
            // btnOpLog
            // 
            this.btnOpLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpLog.Location = new System.Drawing.Point(495, 382);
            this.btnOpLog.Name = "btnOpLog";
            this.btnOpLog.Size = new System.Drawing.Size(78, 23);
            this.btnOpLog.TabIndex = 26;
            this.btnOpLog.Text = "查看日志(&V)";
            this.btnOpLog.Click += new System.EventHandler(this.btnOpenLog_Click);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnModify.Location = new System.Drawing.Point(288, 382);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(60, 23);
            this.btnModify.TabIndex = 27;
            this.btnModify.Text = "修改(&M)";
            this.btnModify.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDel.Location = new System.Drawing.Point(352, 382);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 23);
            this.btnDel.TabIndex = 28;
            this.btnDel.Text = "删除(&D)";
            this.btnDel.Click += new System.EventHandler(this.tsmiDel_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(66, 386);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(26, 14);
            this.lblPage.TabIndex = 29;
            this.lblPage.Text = "0/0";
            // 
            // Frm_Bulletin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 416);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnOpLog);
            this.Controls.Add(this.btnStopPub);
            this.Controls.Add(this.btnPub);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.sBtnClose);
            this.Controls.Add(this.btnFristBulletin);
            this.Controls.Add(this.btnLastBulletin);
            this.Controls.Add(this.btnPreBulletin);
            this.Controls.Add(this.btnNextBulletin);
            this.Controls.Add(this.gridControlView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Bulletin";
            this.Text = "企业公告管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Bulletin_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBulletin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The grid's bound columns are addressed by index elsewhere: 0 is State, 2 is BulletinID
        /// and 3 is Topic, so column order in the table must not change.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBulletin;
        private DevExpress.XtraEditors.SimpleButton sBtnClose;
        /// <summary>
        /// The first, previous, next and last buttons sit on either side of lblPage, which shows
        /// the page as "index/count".
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnFristBulletin;
        private DevExpress.XtraEditors.SimpleButton btnLastBulletin;
        private DevExpress.XtraEditors.SimpleButton btnPreBulletin;
        private DevExpress.XtraEditors.SimpleButton btnNextBulletin;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnPub;
        private DevExpress.XtraEditors.SimpleButton btnStopPub;
        private DevExpress.XtraEditors.SimpleButton btnOpLog;
        private DevExpress.XtraEditors.SimpleButton btnModify;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private Label lblPage;
    }
}
