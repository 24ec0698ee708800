namespace BRILETOR.UI
{
    partial class Frm_RegisterAccount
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RegisterAccount));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccount = new DevExpress.XtraEditors.TextEdit();
            this.txtPassWord = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.butReg = new DevExpress.XtraEditors.SimpleButton();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmbIMtype = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIMtype.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(36, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "帐号：";
            // 
            // txtAccount
            // 
            this.txtAccount.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAccount.Location = new System.Drawing.Point(88, 9);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(157, 21);
            this.txtAccount.TabIndex = 1;
            // 
            // txtPassWord
            // 
            this.txtPassWord.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPassWord.Location = new System.Drawing.Point(88, 40);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Properties.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(157, 21);
            this.txtPassWord.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "密码：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 75);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "帐号类型：";
            // 
            // butReg
            // 
            this.butReg.Location = new System.Drawing.Point(262, 8);
            this.butReg.Name = "butReg";
            this.butReg.Size = new System.Drawing.Size(75, 23);
            this.butReg.TabIndex = 4;
            this.butReg.Text = "注册(&R)";
            this.butReg.Click += new System.EventHandler(this.butReg_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(262, 35);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 5;
            this.butCancel.Text = "取消(&C)";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // cmbIMtype
            // 
            this.cmbIMtype.EditValue = 0;
            this.cmbIMtype.Location = new System.Drawing.Point(88, 72);
            this.cmbIMtype.Name = "cmbIMtype";
            this.cmbIMtype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbIMtype.Properties.LargeImages = this.imageList;
            this.cmbIMtype.Size = new System.Drawing.Size(157, 21);
            this.cmbIMtype.TabIndex = 3;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "default64.gif");
            this.imageList.Images.SetKeyName(1, "yahoo64.gif");
            this.imageList.Images.SetKeyName(2, "googletalk.gif");
            // 
            // Frm_RegisterAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 115);
            this.Controls.Add(this.cmbIMtype);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butReg);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_RegisterAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "绑定帐号";
            this.Load += new System.EventHandler(this.Frm_RegisterAccount_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_RegisterAccount_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIMtype.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtAccount;
        private DevExpress.XtraEditors.TextEdit txtPassWord;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton butReg;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbIMtype;
        private System.Windows.Forms.ImageList imageList;
    }
}
