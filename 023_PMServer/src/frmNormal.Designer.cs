namespace PMServer
{
    partial class frmNormal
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNormal));
            this.lblCallNo = new System.Windows.Forms.Label();
            this.lblCallName = new System.Windows.Forms.Label();
            this.lblCallCompany = new System.Windows.Forms.Label();
            this.lblCallTime = new System.Windows.Forms.Label();
            this.lblCallStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescript = new System.Windows.Forms.TextBox();
            this.cbIsDisCall = new System.Windows.Forms.CheckBox();
            this.btnDetail = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnManage = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnDescriptSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCallNo
            // 
            this.lblCallNo.AutoSize = true;
            this.lblCallNo.Location = new System.Drawing.Point(10, 10);
            this.lblCallNo.Name = "lblCallNo";
            this.lblCallNo.Size = new System.Drawing.Size(107, 12);
            this.lblCallNo.TabIndex = 0;
            this.lblCallNo.Text = "来电号码：5550100";
            // 
            // lblCallName
            // 
            this.lblCallName.AutoSize = true;
            this.lblCallName.Location = new System.Drawing.Point(123, 10);
            this.lblCallName.Name = "lblCallName";
            this.lblCallName.Size = new System.Drawing.Size(89, 12);
            this.lblCallName.TabIndex = 1;
            this.lblCallName.Text = "来电人：张女士";
            // 
            // lblCallCompany
            // 
            this.lblCallCompany.AutoSize = true;
            this.lblCallCompany.Location = new System.Drawing.Point(256, 10);
            this.lblCallCompany.Name = "lblCallCompany";
            this.lblCallCompany.Size = new System.Drawing.Size(89, 12);
            this.lblCallCompany.TabIndex = 2;
            this.lblCallCompany.Text = "公司：示例公司";
            // 
            // lblCallTime
            // 
            this.lblCallTime.AutoSize = true;
            this.lblCallTime.Location = new System.Drawing.Point(10, 33);
            this.lblCallTime.Name = "lblCallTime";
            this.lblCallTime.Size = new System.Drawing.Size(161, 12);
            this.lblCallTime.TabIndex = 3;
            this.lblCallTime.Text = "来电时间：2010-07-15 11:25";
            // 
            // lblCallStatus
            // 
            this.lblCallStatus.AutoSize = true;
            this.lblCallStatus.Location = new System.Drawing.Point(186, 33);
            this.lblCallStatus.Name = "lblCallStatus";
            this.lblCallStatus.Size = new System.Drawing.Size(77, 12);
            this.lblCallStatus.TabIndex = 3;
            this.lblCallStatus.Text = "状态：未处理";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "电话描述：";
            // 
            // txtDescript
            // 
            this.txtDescript.Location = new System.Drawing.Point(12, 71);
            this.txtDescript.Multiline = true;
            this.txtDescript.Name = "txtDescript";
            this.txtDescript.Size = new System.Drawing.Size(389, 52);
            this.txtDescript.TabIndex = 4;
            this.txtDescript.Text = "咨询示例产品";
            // 
            // cbIsDisCall
            // 
            this.cbIsDisCall.AutoSize = true;
            this.cbIsDisCall.Location = new System.Drawing.Point(12, 133);
            this.cbIsDisCall.Name = "cbIsDisCall";
            this.cbIsDisCall.Size = new System.Drawing.Size(96, 16);
            this.cbIsDisCall.TabIndex = 5;
            this.cbIsDisCall.Text = "取消来电提醒";
            this.cbIsDisCall.UseVisualStyleBackColor = true;
            this.cbIsDisCall.CheckedChanged += new System.EventHandler(this.cbIsDisCall_CheckedChanged);
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(130, 155);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(74, 23);
            this.btnDetail.TabIndex = 6;
            this.btnDetail.Text = "联系人信息";
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(210, 155);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "加到联系人";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnManage
            // 
            this.btnManage.Location = new System.Drawing.Point(291, 155);
            this.btnManage.Name = "btnManage";
            this.btnManage.Size = new System.Drawing.Size(64, 23);
            this.btnManage.TabIndex = 6;
            this.btnManage.Text = "管理界面";
            this.btnManage.UseVisualStyleBackColor = true;
            this.btnManage.Click += new System.EventHandler(this.btnManage_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(361, 155);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(296, 126);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(49, 23);
            this.btnUp.TabIndex = 7;
            this.btnUp.Text = "上一页";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(351, 126);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(50, 23);
            this.btnDown.TabIndex = 7;
            this.btnDown.Text = "下一页";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnDescriptSave
            // 
            this.btnDescriptSave.Location = new System.Drawing.Point(12, 152);
            this.btnDescriptSave.Name = "btnDescriptSave";
            this.btnDescriptSave.Size = new System.Drawing.Size(74, 23);
            this.btnDescriptSave.TabIndex = 8;
            this.btnDescriptSave.Text = "保存描述";
            this.btnDescriptSave.UseVisualStyleBackColor = true;
            this.btnDescriptSave.Click += new System.EventHandler(this.btnDescript_Click);
            // 
            // frmNormal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 187);
            this.Controls.Add(this.btnDescriptSave);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnManage);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.cbIsDisCall);
            this.Controls.Add(this.txtDescript);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCallStatus);
            this.Controls.Add(this.lblCallTime);
            this.Controls.Add(this.lblCallCompany);
            this.Controls.Add(this.lblCallName);
            this.Controls.Add(this.lblCallNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmNormal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "电话管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNormal_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCallNo;
        private System.Windows.Forms.Label lblCallName;
        private System.Windows.Forms.Label lblCallCompany;
        private System.Windows.Forms.Label lblCallTime;
        private System.Windows.Forms.Label lblCallStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDescript;
        private System.Windows.Forms.CheckBox cbIsDisCall;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnManage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnDescriptSave;
    }
}
