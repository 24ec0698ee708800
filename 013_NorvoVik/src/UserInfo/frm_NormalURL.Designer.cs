namespace NorvoVik.UserInfo
{
    partial class frm_NormalURL
    {
        ///<summary>
        /// Required designer variable
        ///</summary>
        private System.ComponentModel.IContainer components = null;      

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false</param>        
        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();                
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_NormalURL));
            this.pnlBody = new DevExpress.XtraEditors.PanelControl();
            this.pnlLevelTreeContainer = new DevExpress.XtraEditors.PanelControl();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.treeGroupList = new DevExpress.Utils.Design.DXTreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.memoBody = new DevExpress.XtraEditors.MemoEdit();
            this.lblTime = new DevExpress.XtraEditors.LabelControl();
            this.lblAgent = new DevExpress.XtraEditors.LabelControl();
            this.txturl = new DevExpress.XtraEditors.TextEdit();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.btnAddSubGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddNormalWords = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddGroup = new DevExpress.XtraEditors.SimpleButton();
            this.lblBody = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblLevelTreeCaption2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLevelTreeCaption1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelTreeContainer)).BeginInit();
            this.pnlLevelTreeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoBody.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txturl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBody.Controls.Add(this.pnlLevelTreeContainer);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(578, 334);
            this.pnlBody.TabIndex = 4;
            // 
            // pnlLevelTreeContainer
            // 
            this.pnlLevelTreeContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLevelTreeContainer.Controls.Add(this.lblUrl);
            this.pnlLevelTreeContainer.Controls.Add(this.btnPreview);
            this.pnlLevelTreeContainer.Controls.Add(this.btnSave);
            this.pnlLevelTreeContainer.Controls.Add(this.treeGroupList);
            this.pnlLevelTreeContainer.Controls.Add(this.memoBody);
            this.pnlLevelTreeContainer.Controls.Add(this.lblTime);
            this.pnlLevelTreeContainer.Controls.Add(this.lblAgent);
            this.pnlLevelTreeContainer.Controls.Add(this.txturl);
            this.pnlLevelTreeContainer.Controls.Add(this.txtTitle);
            this.pnlLevelTreeContainer.Controls.Add(this.btnAddSubGroup);
            this.pnlLevelTreeContainer.Controls.Add(this.btnDelete);
            this.pnlLevelTreeContainer.Controls.Add(this.btnAddNormalWords);
            this.pnlLevelTreeContainer.Controls.Add(this.btnAddGroup);
            this.pnlLevelTreeContainer.Controls.Add(this.lblBody);
            this.pnlLevelTreeContainer.Controls.Add(this.lblTitle);
            this.pnlLevelTreeContainer.Controls.Add(this.lblLevelTreeCaption2);
            this.pnlLevelTreeContainer.Controls.Add(this.lblLevelTreeCaption1);
            this.pnlLevelTreeContainer.Location = new System.Drawing.Point(5, 3);
            this.pnlLevelTreeContainer.Name = "pnlLevelTreeContainer";
            this.pnlLevelTreeContainer.Size = new System.Drawing.Size(576, 326);
            this.pnlLevelTreeContainer.TabIndex = 6;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(228, 53);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(36, 14);
            this.lblUrl.TabIndex = 13;
            this.lblUrl.Text = "标题：";
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.Location = new System.Drawing.Point(364, 298);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(71, 23);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "预览";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(495, 297);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // treeGroupList
            // 
            this.treeGroupList.ImageIndex = 0;
            this.treeGroupList.ImageList = this.imageList2;
            this.treeGroupList.Location = new System.Drawing.Point(2, 23);
            this.treeGroupList.Name = "treeGroupList";
            this.treeGroupList.SelectedImageIndex = 0;
            this.treeGroupList.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelectFollwingCheckBoxes;
            this.treeGroupList.Size = new System.Drawing.Size(215, 267);
            this.treeGroupList.TabIndex = 11;
            this.treeGroupList.SelectionChanged += new System.EventHandler(this.treeGroupList_SelectionChanged);
            this.treeGroupList.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeGroupList_AfterLabelEdit);
            this.treeGroupList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeGroupList_NodeMouseClick);
            this.treeGroupList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeGroupList_KeyDown);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "(02,31).png");
            this.imageList2.Images.SetKeyName(1, "(01,34).png");
            this.imageList2.Images.SetKeyName(2, "ie(1).gif");
            this.imageList2.Images.SetKeyName(3, "(04,18).png");
            // 
            // memoBody
            // 
            this.memoBody.Enabled = false;
            this.memoBody.ImeMode = System.Windows.Forms.ImeMode.On;
            this.memoBody.Location = new System.Drawing.Point(286, 93);
            this.memoBody.Name = "memoBody";
            this.memoBody.Size = new System.Drawing.Size(279, 175);
            this.memoBody.TabIndex = 14;
            // 
            // lblTime
            // 
            this.lblTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblTime.Location = new System.Drawing.Point(389, 274);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(176, 16);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = TITLE_LEVELTREE_TIME;
            // 
            // lblAgent
            // 
            this.lblAgent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAgent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblAgent.Location = new System.Drawing.Point(286, 274);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(102, 16);
            this.lblAgent.TabIndex = 4;
            this.lblAgent.Text = TITLE_LEVELTREE_AGENT;
            // 
            // txturl
            // 
            this.txturl.Enabled = false;
            this.txturl.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txturl.Location = new System.Drawing.Point(286, 56);
            this.txturl.Name = "txturl";
            this.txturl.Size = new System.Drawing.Size(279, 21);
            this.txturl.TabIndex = 13;
            // 
            // txtTitle
            // 
            this.txtTitle.Enabled = false;
            this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTitle.Location = new System.Drawing.Point(286, 23);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(279, 21);
            this.txtTitle.TabIndex = 12;
            // 
            // btnAddSubGroup
            // 
            this.btnAddSubGroup.Location = new System.Drawing.Point(76, 300);
            this.btnAddSubGroup.Name = "btnAddSubGroup";
            this.btnAddSubGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddSubGroup.TabIndex = 2;
            this.btnAddSubGroup.Text = "增加子目录";
            this.btnAddSubGroup.Click += new System.EventHandler(this.btnAddSubGroup_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(152, 300);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddNormalWords
            // 
            this.btnAddNormalWords.Enabled = false;
            this.btnAddNormalWords.Location = new System.Drawing.Point(283, 298);
            this.btnAddNormalWords.Name = "btnAddNormalWords";
            this.btnAddNormalWords.Size = new System.Drawing.Size(75, 23);
            this.btnAddNormalWords.TabIndex = 2;
            this.btnAddNormalWords.Text = "添加网页";
            this.btnAddNormalWords.Click += new System.EventHandler(this.btnAddNormalWords_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(0, 300);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddGroup.TabIndex = 2;
            this.btnAddGroup.Text = "增加目录";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // lblBody
            // 
            this.lblBody.Location = new System.Drawing.Point(228, 85);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(36, 14);
            this.lblBody.TabIndex = 0;
            this.lblBody.Text = "内容：";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(228, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(52, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "网页标题:";
            // 
            // lblLevelTreeCaption2
            // 
            this.lblLevelTreeCaption2.Location = new System.Drawing.Point(228, 3);
            this.lblLevelTreeCaption2.Name = "lblLevelTreeCaption2";
            this.lblLevelTreeCaption2.Size = new System.Drawing.Size(60, 14);
            this.lblLevelTreeCaption2.TabIndex = 0;
            this.lblLevelTreeCaption2.Text = "编辑常用语";
            // 
            // lblLevelTreeCaption1
            // 
            this.lblLevelTreeCaption1.Location = new System.Drawing.Point(2, 1);
            this.lblLevelTreeCaption1.Name = "lblLevelTreeCaption1";
            this.lblLevelTreeCaption1.Size = new System.Drawing.Size(60, 14);
            this.lblLevelTreeCaption1.TabIndex = 0;
            this.lblLevelTreeCaption1.Text = "常用语分类";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.labelControl1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 334);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(578, 46);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(496, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(10, -4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(562, 10);
            this.labelControl1.TabIndex = 0;
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "openFileDialog1";
            // 
            // frm_NormalURL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 380);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_NormalURL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "tfurtuy";
            this.Load += new System.EventHandler(this.frm_LinkmanExport_Import_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_NormalURL_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).EndInit();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLevelTreeContainer)).EndInit();
            this.pnlLevelTreeContainer.ResumeLayout(false);
            this.pnlLevelTreeContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoBody.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txturl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion        
        #region 界面控件
        private DevExpress.XtraEditors.PanelControl pnlBody;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private DevExpress.XtraEditors.PanelControl pnlLevelTreeContainer;
        private DevExpress.Utils.Design.DXTreeView treeGroupList;       
        private DevExpress.XtraEditors.MemoEdit memoBody;
        private DevExpress.XtraEditors.LabelControl lblTime;
        private DevExpress.XtraEditors.LabelControl lblAgent;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.SimpleButton btnAddSubGroup;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAddNormalWords;
        private DevExpress.XtraEditors.SimpleButton btnAddGroup;
        private DevExpress.XtraEditors.LabelControl lblBody;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblLevelTreeCaption2;
        private DevExpress.XtraEditors.LabelControl lblLevelTreeCaption1;        
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.TextEdit txturl;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        #endregion

        #region 界面上提示信息
        private const string FORM_TITLE = "定义常用网址 ";
        private const string TITLE_LEVELTREE_CAPTION1 = "常用网址列表";
        private const string TITLE_LEVELTREE_CAPTION2 = "编辑常用网址";
        private const string TITLE_LEVELTREE_TITLE = "网址标题:";
        private const string TITLE_LEVELTREE_URL = "网页地址:";
        private const string TITLE_LEVELTREE_BODY = "备注:";
        private const string TITLE_LEVELTREE_AGENT = "修改座席:";
        private const string TITLE_LEVELTREE_TIME = "修改时间:";
        private const string EMPTY_ALARM = "添加的常用网页的标题、地址都不能为空";
        private const string GROUP_EMPTY_ALARM = "请先选择要把常用网页添加到哪个分类";
        private const string DELETE_ERR_ALARM = "删除操作失败!";
        private const string READD_URL = "此网址已经存在";
        private const string ADDSUB_URL = "请先选择一个目录分类，在所选的目录下建子目录";
        private const string ERR_URL = "所输入的网页地址格式不对，请确认";
        #endregion
        #region 外部事件
        /// <summary>
        /// 外部调用的事件
        /// </summary>
        public delegate void on_DataReflesh ();
        public event on_DataReflesh OnURLDataReflesh;
        #endregion
    }
}
