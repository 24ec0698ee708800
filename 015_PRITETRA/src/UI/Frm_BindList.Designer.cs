namespace PRITETRA.UI
{
    partial class Frm_BindList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_BindList));
            this.xtraTabPageqqLsig = new DevExpress.XtraTab.XtraTabPage();
            this.imageListQQ = new DevExpress.XtraEditors.ImageListBoxControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.xtraTabQQlist = new DevExpress.XtraTab.XtraTabControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnModify = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageqqLsig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageListQQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabQQlist)).BeginInit();
            this.xtraTabQQlist.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabPageqqLsig
            // 
            this.xtraTabPageqqLsig.Controls.Add(this.imageListQQ);
            this.xtraTabPageqqLsig.Name = "xtraTabPageqqLsig";
            this.xtraTabPageqqLsig.Size = new System.Drawing.Size(249, 257);
            this.xtraTabPageqqLsig.Text = "QQ列表";
            // 
            // imageListQQ
            // 
            this.imageListQQ.ImageList = this.imageList;
            this.imageListQQ.Location = new System.Drawing.Point(3, 3);
            this.imageListQQ.Name = "imageListQQ";
            this.imageListQQ.Size = new System.Drawing.Size(243, 251);
            this.imageListQQ.TabIndex = 0;
            this.imageListQQ.Click += new System.EventHandler(this.imageListQQ_Click);
            this.imageListQQ.SelectedIndexChanged += new System.EventHandler(this.imageListQQ_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "2006109193357.png");
            this.imageList.Images.SetKeyName(1, "离线.gif");
            // 
            // xtraTabQQlist
            // 
            this.xtraTabQQlist.Location = new System.Drawing.Point(10, 10);
            this.xtraTabQQlist.Name = "xtraTabQQlist";
            this.xtraTabQQlist.SelectedTabPage = this.xtraTabPageqqLsig;
            this.xtraTabQQlist.Size = new System.Drawing.Size(258, 289);
            this.xtraTabQQlist.TabIndex = 0;
            this.xtraTabQQlist.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageqqLsig});
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(278, 36);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加绑定";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(278, 118);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "删除绑定";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnModify
            // 
            this.btnModify.Enabled = false;
            this.btnModify.Location = new System.Drawing.Point(278, 77);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 1;
            this.btnModify.Text = "修改绑定";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(278, 270);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(75, 23);
            this.simpleButton5.TabIndex = 1;
            this.simpleButton5.Text = "关闭窗口";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Enabled = false;
            this.btnLogin.Location = new System.Drawing.Point(278, 159);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "登      录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // Frm_BindList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 307);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.xtraTabQQlist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_BindList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "绑定QQ列表";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_BindList_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_BindList_KeyUp);
            this.xtraTabPageqqLsig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageListQQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabQQlist)).EndInit();
            this.xtraTabQQlist.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabPage xtraTabPageqqLsig;
        private DevExpress.XtraTab.XtraTabControl xtraTabQQlist;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.SimpleButton btnModify;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private DevExpress.XtraEditors.ImageListBoxControl imageListQQ;
        private System.Windows.Forms.ImageList imageList;
    }
}
