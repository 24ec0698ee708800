#pragma warning disable 109

namespace MineTia.UserControl {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using DevExpress.Utils;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    
    
    public class XDataControl : DevExpress.XtraEditors.XtraUserControl
    {

        
        private Frm_Main m_Frm_Main;
        List<Model.XDataFeedback> m_xdataFeedbackList=new List<Model.XDataFeedback>();
        List<Model.SatisfactionFeedback> m_satisfaction = new List<Model.SatisfactionFeedback>();

        public event CloseWindowEventHandler onCloseWindowEvent;
        public delegate void CloseWindowEventHandler();

        public event SendForm OnSendForm;
        public delegate void SendForm(Model.XDataSheet dataSheet, agsXMPP.Jid jid);

        public event SelectPhraseHandler SelectPhraseEvent;
        public delegate void SelectPhraseHandler(string phrase);

        public event EditPhraseAndNetWorkHandler onEditPhraseAndNetWorkEvent;
        public delegate void EditPhraseAndNetWorkHandler(Model.OftenType oftenType);

        private agsXMPP.Jid _toJid;
        private System.Windows.Forms.ImageList imageList;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItemSend;
        private PopupMenu popupMenu;
        private DevExpress.Utils.Design.DXTreeView treeDataField;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageXDataList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageXDataResutl;
        private DevExpress.XtraGrid.GridControl gridXDataFeedback;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewXDataFeedback;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnXdataTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSbmitTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSbmitJid;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSatisfactionList;
        private DevExpress.XtraGrid.GridControl gridControlSatisfaction;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSatisfaction;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemView;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageOftenPhrase;
        private DevExpress.Utils.Design.DXTreeView TreeOftenPhrase;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNetWork;
        private DevExpress.Utils.Design.DXTreeView TreeNetWork;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblPhrase;
        private DevExpress.XtraEditors.LabelControl lblEditPhrase;
        private DevExpress.XtraEditors.SimpleButton btnPhraseSubimt;
        private DevExpress.XtraEditors.TextEdit txtPhrase;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblNetWork;
        private DevExpress.XtraEditors.SimpleButton btnNetWorkSubmit;
        private DevExpress.XtraEditors.TextEdit txtNetWork;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        private System.ComponentModel.IContainer components = null;

        public agsXMPP.Jid ToJid
        {
            set { _toJid = value; }
            get { return _toJid; }
        }
        public XDataControl(Frm_Main frmMain)
        {
            InitializeComponent();
            m_Frm_Main = frmMain;

        }      


        private void treeDataField_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeNode node = treeDataField.GetNodeAt(e.Location);
                if (node != null)
                {
                    treeDataField.SelectedNode = node;
                    if (node.Level == 1)
                        popupMenu.ShowPopup(System.Windows.Forms.Cursor.Position);
                }
            }

        }

        public void DisPlayWindow(DisPlayType dpType)
        {
            switch (dpType)
            {
                case DisPlayType.Ds_XDataList:
                    xtraTabControl.SelectedTabPageIndex = 0;
                    break;
                case DisPlayType.Ds_XDataFeedbackList:
                    xtraTabControl.SelectedTabPageIndex = 1;
                    break;
                case DisPlayType.Ds_SatisfactionList:
                    xtraTabControl.SelectedTabPageIndex = 2;
                    break;
                case DisPlayType.Ds_OftenPhrase:
                    xtraTabControl.SelectedTabPageIndex = 3;
                    break;
                case DisPlayType.Ds_OftenNetWorkStation:
                    xtraTabControl.SelectedTabPageIndex = 4;
                    break;
            }
        }
        public void InitXData()
        {
            m_xdataFeedbackList = IxdaVia.FaqLocalDBHelper.Current.RetrieveAllObject<Model.XDataFeedback>();
            ShowXData(m_xdataFeedbackList);
        }
        public void InitSatisfaction()
        {
            m_satisfaction = IxdaVia.FaqLocalDBHelper.Current.RetrieveAllObject<Model.SatisfactionFeedback>();
            ShowXData(m_satisfaction);
        }
        public void InitOften()
        {
            List<Model.OftenClass> oftenClass = IxdaVia.FaqLocalDBHelper.OMDbManager.RetrieveAllObject<Model.OftenClass>();
            ShowXData(oftenClass);
        }
        public void InitAll()
        {
            InitXData();
            InitSatisfaction();
            InitOften();
            ShowXData();
        }
        private void treeDataField_DoubleClick(object sender, EventArgs e)
        {
            if (_toJid != null)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("您确定要推送此表单给用户吗?", "推送表单确认", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    Model.XDataSheet dataSheet = (Model.XDataSheet)treeDataField.SelectedNode.Tag;
                    if (OnSendForm != null)
                        OnSendForm(dataSheet, _toJid);
                }
            }
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeDataField_DoubleClick(sender, e);
        }

        /// <summary>
        /// 显示表格表单
        /// </summary>
        private void ShowXData()
        {
            treeDataField.Nodes[0].Nodes.Clear();
            foreach (Model.XDataSheet dataSheet in m_Frm_Main.m_AgsOperation.X_DataSheet)
            {
                TreeNode node = new TreeNode();
                node.Text = dataSheet.Title;
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
                node.Tag = dataSheet;
                treeDataField.Nodes[0].Nodes.Add(node);
            }
            treeDataField.ExpandAll();
        }

        /// <summary>
        /// 显示接收到的表格表单
        /// </summary>
        private void ShowXData(List<Model.XDataFeedback> xDataFeedbacks)
        {
            #region DevEpxress

            BindingSource myBindingSource = new BindingSource();           
            DataTable datatable = new DataTable();
            datatable.Columns.Add(new DataColumn("XDataTile"));
            datatable.Columns.Add(new DataColumn("Time"));
            datatable.Columns.Add(new DataColumn("User"));
            foreach (Model.XDataFeedback temp in xDataFeedbacks)
            {
                DataRow datarow = datatable.NewRow();
                datarow["XDataTile"] = temp.Sheet.Title;
                datarow["Time"] = temp.ArchiveDatetime.ToString();
                datarow["User"] = temp.From.User;
                datatable.Rows.Add(datarow);
            }
            myBindingSource.DataSource = datatable;
            gridXDataFeedback.DataSource = myBindingSource;

            #endregion
        }

        /// <summary>
        /// 显示接收到的满意度
        /// </summary>
        private void ShowXData(List<Model.SatisfactionFeedback> satisfactionList)
        {
            #region DevExpress

            BindingSource myBindingSource = new BindingSource();           
            DataTable datatable = new DataTable();
            datatable.Columns.Add(new DataColumn("SendUser"));
            datatable.Columns.Add(new DataColumn("Time"));
            datatable.Columns.Add(new DataColumn("Satisfaction"));
            
            foreach (Model.SatisfactionFeedback temp in satisfactionList)
            {
                DataRow datarow = datatable.NewRow();
                datarow["SendUser"] = temp.From.User;
                datarow["Time"] = temp.SendDatetime.ToString();
                datarow["Satisfaction"] = GetSatisfactionByFeedback(temp.Satisfaction);
                datatable.Rows.Add(datarow);
            }
            myBindingSource.DataSource = datatable;
            gridControlSatisfaction.DataSource = myBindingSource;
            #endregion
        }

        /// <summary>
        /// 显示常用短语和常用网址
        /// </summary>
        private void ShowXData(List<Model.OftenClass> oftenClass)
        {
            TreeOftenPhrase.Nodes.Clear();
            TreeNetWork.Nodes.Clear();
            List<TreeNode> tempNode=new List<TreeNode>();
            foreach (Model.OftenClass temp in oftenClass)
            {
                if (temp.Often_Type == Model.OftenType.Ot_Phrase)
                {
                    SetTree(TreeOftenPhrase, temp, ref tempNode);
                }
                else if (temp.Often_Type == Model.OftenType.Ot_NetWorkStation)
                {
                    SetTree(TreeNetWork, temp, ref tempNode);
                }
            }
            InitTree(TreeOftenPhrase,tempNode);
            InitTree(TreeNetWork, tempNode);
        }

        private void InitTree(DevExpress.Utils.Design.DXTreeView tree,List<TreeNode> tempNode)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                SetNode(node, tempNode);
            }
            tree.ExpandAll();
        }
        private void SetNode(TreeNode node, List<TreeNode> tempNode)
        {
            List<TreeNode> nodeLst = tempNode.FindAll(delegate(TreeNode nodeTemp) { return ((Model.OftenClass)nodeTemp.Tag).PaterClass == node.Name; });
            if (nodeLst != null && nodeLst.Count>0)
            {
                foreach (TreeNode nodeTemp in nodeLst)
                {
                    node.Nodes.Add(nodeTemp);
                    SetNode(nodeTemp, tempNode);
                }
            }
        }
        private void SetTree(DevExpress.Utils.Design.DXTreeView tree, Model.OftenClass often,ref List<TreeNode> tempNode)
        {
            TreeNode node = new TreeNode();
            node.Name = often.Id;
            node.Text = often.Caption;
            node.ImageIndex = 0;
            node.SelectedImageIndex = 4;
            node.Tag = often;

            ArrayList lst = often.OftenObjectList;
            if (lst != null && lst.Count > 0)
            {
                TreeNode temp;
                foreach (object obj in lst)
                {
                    temp = GetNode(obj, often.Often_Type);
                    if (temp != null)
                        node.Nodes.Add(temp);
                }
            }
            if (often.PaterClass == null)
                tree.Nodes.Add(node);
            else
            {
                tempNode.Add(node);
            }
        }

        private TreeNode GetNode(object sender, Model.OftenType oftenType)
        {
            TreeNode node = new TreeNode();
            node.ImageIndex = 3;
            node.SelectedImageIndex = 3;
            node.Tag = sender;
            node.ToolTipText = oftenType == Model.OftenType.Ot_Phrase ? ((Model.OftenPhrase)sender).Body : ((Model.OftenNetWorkStation)sender).NetWorkAddress;

            if (oftenType == Model.OftenType.Ot_Phrase)
            {
                Model.OftenPhrase oftenTemp = (Model.OftenPhrase)sender;
                if (oftenTemp != null)
                {
                    node.Name = oftenTemp.Id;
                    node.Text = oftenTemp.Caption;
                }
            }
            else if (oftenType == Model.OftenType.Ot_NetWorkStation)
            {
                Model.OftenNetWorkStation oftenTemp = (Model.OftenNetWorkStation)sender;
                if (oftenTemp != null)
                {
                    node.Name = oftenTemp.Id;
                    node.Text = oftenTemp.Title;
                }
            }
            return node;
        }

        /// <summary>
        /// 根据满意度类别获取满意度字面描述
        /// </summary>
        private string GetSatisfactionByFeedback(Model.SatisfactionType sfType)
        {
            string result = string.Empty;
            switch (sfType)
            {
                case Model.SatisfactionType.St_IsNonstandard:
                    result = "很满意";
                    break;
                case Model.SatisfactionType.St_IsStandard:
                    result = "满意";
                    break;
                case Model.SatisfactionType.St_IsPoor:
                    result = "差";
                    break;
                case Model.SatisfactionType.St_IsVeryPoor:
                    result = "很差";
                    break;
                case Model.SatisfactionType.St_IsComplaint:
                    result = "投诉";
                    break;
                default:
                    result = "未知";
                    break;
            }
            return result;
        }

        private void barButtonItemView_ItemClick(object sender, ItemClickEventArgs e)
        {
            Model.XDataSheet dataSheet = (Model.XDataSheet)treeDataField.SelectedNode.Tag;
            if (dataSheet != null)
            {
                IxdaVia.UI.Frm_XData frm_XdataView = new IxdaVia.UI.Frm_XData(dataSheet);
                frm_XdataView.ShowDialog();
            }
        }

        /// <summary>
        /// 双击打开接收到的表单结果
        /// </summary>
        private void gridXDataFeedback_DoubleClick(object sender, EventArgs e)
        {
            DataRow row = gridViewXDataFeedback.GetDataRow(gridViewXDataFeedback.FocusedRowHandle);
            if (row != null)
            {
                Model.XDataFeedback xFeedback = m_xdataFeedbackList.Find(delegate(Model.XDataFeedback temp)
                {
                    return temp.From.User == row[2].ToString() && temp.Sheet.Title == row[0].ToString() && temp.ArchiveDatetime.ToString() == row[1].ToString();
                });
                if (xFeedback != null)
                {
                    if (xFeedback.Sheet != null)
                    {
                        IxdaVia.UI.Frm_XData frm_XdataView = new IxdaVia.UI.Frm_XData(xFeedback.Sheet);
                        frm_XdataView.ShowDialog();
                    }
                }
            }

        }

        /// <summary>
        /// 双击打开满意度调查结果
        /// </summary>
        private void gridControlSatisfaction_DoubleClick(object sender, EventArgs e)
        {
            DataRow row = gridViewSatisfaction.GetDataRow(gridViewSatisfaction.FocusedRowHandle);
            if (row != null)
            {
                Model.SatisfactionFeedback selectSFbackModel = m_satisfaction.Find(delegate(Model.SatisfactionFeedback temp) {
                    return temp.From.User == (row[0]!=null?row[0].ToString():"") && temp.SendDatetime.ToString() == (row[1]!=null?row[1].ToString():"");
                });
                if (selectSFbackModel != null)
                {
                    SydeTix.Frm_Opinion frmOpi = new SydeTix.Frm_Opinion(selectSFbackModel);
                    frmOpi.ShowDialog();
                }
            }
        }

        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            if (onCloseWindowEvent != null)
                onCloseWindowEvent();
        }

        private void btnPhraseSubimt_Click(object sender, EventArgs e)
        {
            if (txtPhrase.Text.Equals(""))
                return;
            string phrase = GetNode(TreeOftenPhrase, Model.OftenType.Ot_Phrase, txtPhrase.Text.Trim());
            if (SelectPhraseEvent != null && phrase != "")
                SelectPhraseEvent(phrase);
        }

        /// <summary>
        /// 双击把选中的常用短语添加到接收框中
        /// </summary>
        private void TreeOftenPhrase_DoubleClick(object sender, EventArgs e)
        {
            if (xtraTabControl.SelectedTabPageIndex == 3)
            {
                TreeNode node = TreeOftenPhrase.SelectedNode;
                if (node != null && node.ImageIndex == 3)
                {
                    Model.OftenPhrase selectPhrase = (Model.OftenPhrase)node.Tag;
                    if (selectPhrase != null)
                    {
                        if (SelectPhraseEvent != null)
                            SelectPhraseEvent(selectPhrase.Body);
                    }                        
                }
            }
            else if (xtraTabControl.SelectedTabPageIndex == 4)
            {
                TreeNode node = TreeNetWork.SelectedNode;
                if (node != null && node.ImageIndex == 3)
                {
                    Model.OftenNetWorkStation networkStation = (Model.OftenNetWorkStation)node.Tag;
                    if (networkStation != null)
                    {
                        if (SelectPhraseEvent != null)
                            SelectPhraseEvent(" " + networkStation.NetWorkAddress + " ");
                    }
                }
            }
        }

        private void TreeNetWork_DoubleClick(object sender, EventArgs e)
        {
            TreeOftenPhrase_DoubleClick(sender, e);
        }

        /// <summary>
        /// 递归查找查找常用短语节点
        /// </summary>
        /// <param name="tree">树节点</param>
        /// <param name="oftenType">常用短语和常用网址</param>
        /// <param name="SearchContent">查找常用短语的内容</param>
        private string GetNode(DevExpress.Utils.Design.DXTreeView tree,Model.OftenType oftenType, string SearchContent)
        {
            string result=string.Empty;
            foreach (TreeNode itemNode in tree.Nodes)
            {
                result = GetNode(itemNode, oftenType, SearchContent);
                if (!(result.Equals("")))
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 递归查找查找常用短语节点
        /// </summary>
        private string GetNode(TreeNode node,Model.OftenType oftenType, string SearchContent)
        {
            string result = string.Empty ;
            foreach (TreeNode childNode in node.Nodes)
            {
                if (childNode.Text.Equals(SearchContent) && childNode.ImageIndex == 3)
                {
                    if (oftenType == Model.OftenType.Ot_Phrase)
                    {
                        Model.OftenPhrase phrase = (Model.OftenPhrase)childNode.Tag;
                        result = phrase != null ? phrase.Body : "";
                    }
                    else if (oftenType == Model.OftenType.Ot_NetWorkStation)
                    {
                        Model.OftenNetWorkStation networkStation = (Model.OftenNetWorkStation)childNode.Tag;
                        result = networkStation != null ? networkStation.NetWorkAddress : "";
                    }
                    break;
                }
                result = GetNode(childNode, oftenType, SearchContent);

                if (!(result.Equals("")))
                {
                    break;
                }
            }
            return result;
        }

        private void btnNetWorkSubmit_Click(object sender, EventArgs e)
        {
            if (txtNetWork.Text.Equals(""))
                return;
            string phrase = GetNode(TreeNetWork, Model.OftenType.Ot_NetWorkStation, txtNetWork.Text.Trim());
            if (SelectPhraseEvent != null && phrase!="")
                SelectPhraseEvent(phrase);
        }

        private void lblEditPhrase_Click(object sender, EventArgs e)
        {
            if (onEditPhraseAndNetWorkEvent != null)
                onEditPhraseAndNetWorkEvent(Model.OftenType.Ot_Phrase);
        }

        private void lblNetWork_Click(object sender, EventArgs e)
        {
            if (onEditPhraseAndNetWorkEvent != null)
                onEditPhraseAndNetWorkEvent(Model.OftenType.Ot_NetWorkStation);
        }

        private void TreeOftenPhrase_MouseUp(object sender, MouseEventArgs e)
        {
            TreeOftenPhrase.SelectedNode = TreeOftenPhrase.GetNodeAt(e.Location);
        }

        private void TreeNetWork_MouseUp(object sender, MouseEventArgs e)
        {
            TreeNetWork.SelectedNode = TreeNetWork.GetNodeAt(e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNodeFieldList = new System.Windows.Forms.TreeNode("表单列表", 0, 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XDataControl));
            this.treeDataField = new DevExpress.Utils.Design.DXTreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemSend = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemView = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageXDataList = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageXDataResutl = new DevExpress.XtraTab.XtraTabPage();
            this.gridXDataFeedback = new DevExpress.XtraGrid.GridControl();
            this.gridViewXDataFeedback = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnXdataTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSbmitTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSbmitJid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageSatisfactionList = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSatisfaction = new DevExpress.XtraGrid.GridControl();
            this.gridViewSatisfaction = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageOftenPhrase = new DevExpress.XtraTab.XtraTabPage();
            this.TreeOftenPhrase = new DevExpress.Utils.Design.DXTreeView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblEditPhrase = new DevExpress.XtraEditors.LabelControl();
            this.btnPhraseSubimt = new DevExpress.XtraEditors.SimpleButton();
            this.txtPhrase = new DevExpress.XtraEditors.TextEdit();
            this.lblPhrase = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNetWork = new DevExpress.XtraTab.XtraTabPage();
            this.TreeNetWork = new DevExpress.Utils.Design.DXTreeView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblNetWork = new DevExpress.XtraEditors.LabelControl();
            this.btnNetWorkSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.txtNetWork = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageXDataList.SuspendLayout();
            this.xtraTabPageXDataResutl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridXDataFeedback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewXDataFeedback)).BeginInit();
            this.xtraTabPageSatisfactionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSatisfaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSatisfaction)).BeginInit();
            this.xtraTabPageOftenPhrase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhrase.Properties)).BeginInit();
            this.xtraTabPageNetWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetWork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeDataField
            // 
            this.treeDataField.AllowDrop = true;
            this.treeDataField.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeDataField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDataField.ImageIndex = 2;
            this.treeDataField.ImageList = this.imageList;
            this.treeDataField.ItemHeight = 20;
            this.treeDataField.Location = new System.Drawing.Point(0, 0);
            this.treeDataField.Name = "treeDataField";
            treeNodeFieldList.ImageIndex = 0;
            treeNodeFieldList.Name = "TreeFieldList";
            treeNodeFieldList.SelectedImageIndex = 0;
            treeNodeFieldList.Text = "表单列表";
            this.treeDataField.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNodeFieldList});
            this.treeDataField.SelectedImageIndex = 0;
            this.treeDataField.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelectSameRootBranch;
            this.treeDataField.Size = new System.Drawing.Size(401, 573);
            this.treeDataField.TabIndex = 8;
            this.treeDataField.DoubleClick += new System.EventHandler(this.treeDataField_DoubleClick);
            this.treeDataField.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeDataField_MouseUp);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "(02,29).png");
            this.imageList.Images.SetKeyName(1, "(00,30).png");
            this.imageList.Images.SetKeyName(2, "(00,07).png");
            this.imageList.Images.SetKeyName(3, "(01,29).png");
            this.imageList.Images.SetKeyName(4, "(01,34).png");
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSend,
            this.barButtonItemView});
            this.barManager.MaxItemId = 2;
            // 
            // barButtonItemSend
            // 
            this.barButtonItemSend.Caption = "推送表单";
            this.barButtonItemSend.Id = 0;
            this.barButtonItemSend.Name = "barButtonItemSend";
            this.barButtonItemSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItemView
            // 
            this.barButtonItemView.Caption = "预览表单";
            this.barButtonItemView.Id = 1;
            this.barButtonItemView.Name = "barButtonItemView";
            this.barButtonItemView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemView_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemView)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 22);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageXDataList;
            this.xtraTabControl.Size = new System.Drawing.Size(410, 605);
            this.xtraTabControl.TabIndex = 10;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageXDataList,
            this.xtraTabPageXDataResutl,
            this.xtraTabPageSatisfactionList,
            this.xtraTabPageOftenPhrase,
            this.xtraTabPageNetWork});
            // 
            // xtraTabPageXDataList
            // 
            this.xtraTabPageXDataList.Controls.Add(this.treeDataField);
            this.xtraTabPageXDataList.Name = "xtraTabPageXDataList";
            this.xtraTabPageXDataList.Size = new System.Drawing.Size(401, 573);
            this.xtraTabPageXDataList.Text = "表单列表";
            // 
            // xtraTabPageXDataResutl
            // 
            this.xtraTabPageXDataResutl.Controls.Add(this.gridXDataFeedback);
            this.xtraTabPageXDataResutl.Name = "xtraTabPageXDataResutl";
            this.xtraTabPageXDataResutl.Size = new System.Drawing.Size(401, 573);
            this.xtraTabPageXDataResutl.Text = "表单结果";
            // 
            // gridXDataFeedback
            // 
            this.gridXDataFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridXDataFeedback.EmbeddedNavigator.Name = "";
            this.gridXDataFeedback.Location = new System.Drawing.Point(0, 0);
            this.gridXDataFeedback.MainView = this.gridViewXDataFeedback;
            this.gridXDataFeedback.Name = "gridXDataFeedback";
            this.gridXDataFeedback.Size = new System.Drawing.Size(401, 573);
            this.gridXDataFeedback.TabIndex = 2;
            this.gridXDataFeedback.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewXDataFeedback});
            this.gridXDataFeedback.DoubleClick += new System.EventHandler(this.gridXDataFeedback_DoubleClick);
            // 
            // gridViewXDataFeedback
            // 
            this.gridViewXDataFeedback.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnXdataTitle,
            this.gridColumnSbmitTime,
            this.gridColumnSbmitJid});
            this.gridViewXDataFeedback.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewXDataFeedback.GridControl = this.gridXDataFeedback;
            this.gridViewXDataFeedback.Name = "gridViewXDataFeedback";
            this.gridViewXDataFeedback.OptionsCustomization.AllowFilter = false;
            this.gridViewXDataFeedback.OptionsCustomization.AllowSort = false;
            this.gridViewXDataFeedback.OptionsMenu.EnableColumnMenu = false;
            this.gridViewXDataFeedback.OptionsMenu.EnableFooterMenu = false;
            this.gridViewXDataFeedback.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewXDataFeedback.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewXDataFeedback.OptionsView.ShowGroupPanel = false;
            this.gridViewXDataFeedback.OptionsView.ShowIndicator = false;
            this.gridViewXDataFeedback.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnSbmitTime, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumnXdataTitle
            // 
            this.gridColumnXdataTitle.Caption = "表单名称";
            this.gridColumnXdataTitle.FieldName = "XDataTile";
            this.gridColumnXdataTitle.Name = "gridColumnXdataTitle";
            this.gridColumnXdataTitle.OptionsColumn.AllowEdit = false;
            this.gridColumnXdataTitle.OptionsColumn.ReadOnly = true;
            this.gridColumnXdataTitle.Visible = true;
            this.gridColumnXdataTitle.VisibleIndex = 0;
            this.gridColumnXdataTitle.Width = 120;
            // 
            // gridColumnSbmitTime
            // 
            this.gridColumnSbmitTime.Caption = "提交时间";
            this.gridColumnSbmitTime.FieldName = "Time";
            this.gridColumnSbmitTime.Name = "gridColumnSbmitTime";
            this.gridColumnSbmitTime.OptionsColumn.AllowEdit = false;
            this.gridColumnSbmitTime.OptionsColumn.ReadOnly = true;
            this.gridColumnSbmitTime.Visible = true;
            this.gridColumnSbmitTime.VisibleIndex = 1;
            this.gridColumnSbmitTime.Width = 60;
            // 
            // gridColumnSbmitJid
            // 
            this.gridColumnSbmitJid.Caption = "表单提交用户";
            this.gridColumnSbmitJid.FieldName = "User";
            this.gridColumnSbmitJid.Name = "gridColumnSbmitJid";
            this.gridColumnSbmitJid.OptionsColumn.AllowEdit = false;
            this.gridColumnSbmitJid.OptionsColumn.ReadOnly = true;
            this.gridColumnSbmitJid.Visible = true;
            this.gridColumnSbmitJid.VisibleIndex = 2;
            this.gridColumnSbmitJid.Width = 80;
            // 
            // xtraTabPageSatisfactionList
            // 
            this.xtraTabPageSatisfactionList.Controls.Add(this.gridControlSatisfaction);
            this.xtraTabPageSatisfactionList.Name = "xtraTabPageSatisfactionList";
            this.xtraTabPageSatisfactionList.Size = new System.Drawing.Size(401, 573);
            this.xtraTabPageSatisfactionList.Text = "满意度调查";
            // 
            // gridControlSatisfaction
            // 
            this.gridControlSatisfaction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSatisfaction.EmbeddedNavigator.Name = "";
            this.gridControlSatisfaction.Location = new System.Drawing.Point(0, 0);
            this.gridControlSatisfaction.MainView = this.gridViewSatisfaction;
            this.gridControlSatisfaction.Name = "gridControlSatisfaction";
            this.gridControlSatisfaction.Size = new System.Drawing.Size(401, 573);
            this.gridControlSatisfaction.TabIndex = 3;
            this.gridControlSatisfaction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSatisfaction});
            this.gridControlSatisfaction.DoubleClick += new System.EventHandler(this.gridControlSatisfaction_DoubleClick);
            // 
            // gridViewSatisfaction
            // 
            this.gridViewSatisfaction.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridViewSatisfaction.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewSatisfaction.GridControl = this.gridControlSatisfaction;
            this.gridViewSatisfaction.Name = "gridViewSatisfaction";
            this.gridViewSatisfaction.OptionsCustomization.AllowFilter = false;
            this.gridViewSatisfaction.OptionsCustomization.AllowSort = false;
            this.gridViewSatisfaction.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSatisfaction.OptionsMenu.EnableFooterMenu = false;
            this.gridViewSatisfaction.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewSatisfaction.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSatisfaction.OptionsView.ShowGroupPanel = false;
            this.gridViewSatisfaction.OptionsView.ShowIndicator = false;
            this.gridViewSatisfaction.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "满意度发送者";
            this.gridColumn1.FieldName = "SendUser";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 121;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "接收时间";
            this.gridColumn2.FieldName = "Time";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 152;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "满意度";
            this.gridColumn3.FieldName = "Satisfaction";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 124;
            // 
            // xtraTabPageOftenPhrase
            // 
            this.xtraTabPageOftenPhrase.Controls.Add(this.TreeOftenPhrase);
            this.xtraTabPageOftenPhrase.Controls.Add(this.panelControl1);
            this.xtraTabPageOftenPhrase.Name = "xtraTabPageOftenPhrase";
            this.xtraTabPageOftenPhrase.Size = new System.Drawing.Size(401, 573);
            this.xtraTabPageOftenPhrase.Text = "常用短语";
            // 
            // TreeOftenPhrase
            // 
            this.TreeOftenPhrase.AllowDrop = true;
            this.TreeOftenPhrase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeOftenPhrase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeOftenPhrase.ImageIndex = 2;
            this.TreeOftenPhrase.ImageList = this.imageList;
            this.TreeOftenPhrase.ItemHeight = 20;
            this.TreeOftenPhrase.Location = new System.Drawing.Point(0, 34);
            this.TreeOftenPhrase.Name = "TreeOftenPhrase";
            this.TreeOftenPhrase.SelectedImageIndex = 0;
            this.TreeOftenPhrase.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelectSameRootBranch;
            this.TreeOftenPhrase.ShowNodeToolTips = true;
            this.TreeOftenPhrase.Size = new System.Drawing.Size(401, 539);
            this.TreeOftenPhrase.TabIndex = 9;
            this.TreeOftenPhrase.DoubleClick += new System.EventHandler(this.TreeOftenPhrase_DoubleClick);
            this.TreeOftenPhrase.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeOftenPhrase_MouseUp);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblEditPhrase);
            this.panelControl1.Controls.Add(this.btnPhraseSubimt);
            this.panelControl1.Controls.Add(this.txtPhrase);
            this.panelControl1.Controls.Add(this.lblPhrase);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(401, 34);
            this.panelControl1.TabIndex = 10;
            // 
            // lblEditPhrase
            // 
            this.lblEditPhrase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEditPhrase.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblEditPhrase.Appearance.Options.UseForeColor = true;
            this.lblEditPhrase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditPhrase.Location = new System.Drawing.Point(317, 9);
            this.lblEditPhrase.Name = "lblEditPhrase";
            this.lblEditPhrase.Size = new System.Drawing.Size(72, 14);
            this.lblEditPhrase.TabIndex = 3;
            this.lblEditPhrase.Text = "编辑常用短语";
            this.lblEditPhrase.Click += new System.EventHandler(this.lblEditPhrase_Click);
            // 
            // btnPhraseSubimt
            // 
            this.btnPhraseSubimt.Location = new System.Drawing.Point(164, 5);
            this.btnPhraseSubimt.Name = "btnPhraseSubimt";
            this.btnPhraseSubimt.Size = new System.Drawing.Size(42, 23);
            this.btnPhraseSubimt.TabIndex = 2;
            this.btnPhraseSubimt.Text = "搜索";
            this.btnPhraseSubimt.Click += new System.EventHandler(this.btnPhraseSubimt_Click);
            // 
            // txtPhrase
            // 
            this.txtPhrase.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPhrase.Location = new System.Drawing.Point(58, 6);
            this.txtPhrase.Name = "txtPhrase";
            this.txtPhrase.Size = new System.Drawing.Size(100, 21);
            this.txtPhrase.TabIndex = 1;
            // 
            // lblPhrase
            // 
            this.lblPhrase.Location = new System.Drawing.Point(5, 9);
            this.lblPhrase.Name = "lblPhrase";
            this.lblPhrase.Size = new System.Drawing.Size(48, 14);
            this.lblPhrase.TabIndex = 0;
            this.lblPhrase.Text = "常用短语";
            // 
            // xtraTabPageNetWork
            // 
            this.xtraTabPageNetWork.Controls.Add(this.TreeNetWork);
            this.xtraTabPageNetWork.Controls.Add(this.panelControl2);
            this.xtraTabPageNetWork.Name = "xtraTabPageNetWork";
            this.xtraTabPageNetWork.Size = new System.Drawing.Size(401, 573);
            this.xtraTabPageNetWork.Text = "常用网址";
            // 
            // TreeNetWork
            // 
            this.TreeNetWork.AllowDrop = true;
            this.TreeNetWork.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeNetWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeNetWork.ImageIndex = 2;
            this.TreeNetWork.ImageList = this.imageList;
            this.TreeNetWork.ItemHeight = 20;
            this.TreeNetWork.Location = new System.Drawing.Point(0, 34);
            this.TreeNetWork.Name = "TreeNetWork";
            this.TreeNetWork.SelectedImageIndex = 0;
            this.TreeNetWork.SelectionMode = DevExpress.Utils.Design.DXTreeSelectionMode.MultiSelectSameRootBranch;
            this.TreeNetWork.ShowNodeToolTips = true;
            this.TreeNetWork.Size = new System.Drawing.Size(401, 539);
            this.TreeNetWork.TabIndex = 9;
            this.TreeNetWork.DoubleClick += new System.EventHandler(this.TreeNetWork_DoubleClick);
            this.TreeNetWork.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeNetWork_MouseUp);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblNetWork);
            this.panelControl2.Controls.Add(this.btnNetWorkSubmit);
            this.panelControl2.Controls.Add(this.txtNetWork);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(401, 34);
            this.panelControl2.TabIndex = 10;
            // 
            // lblNetWork
            // 
            this.lblNetWork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetWork.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblNetWork.Appearance.Options.UseForeColor = true;
            this.lblNetWork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNetWork.Location = new System.Drawing.Point(317, 9);
            this.lblNetWork.Name = "lblNetWork";
            this.lblNetWork.Size = new System.Drawing.Size(72, 14);
            this.lblNetWork.TabIndex = 7;
            this.lblNetWork.Text = "编辑常用网址";
            this.lblNetWork.Click += new System.EventHandler(this.lblNetWork_Click);
            // 
            // btnNetWorkSubmit
            // 
            this.btnNetWorkSubmit.Location = new System.Drawing.Point(164, 5);
            this.btnNetWorkSubmit.Name = "btnNetWorkSubmit";
            this.btnNetWorkSubmit.Size = new System.Drawing.Size(42, 23);
            this.btnNetWorkSubmit.TabIndex = 6;
            this.btnNetWorkSubmit.Text = "搜索";
            this.btnNetWorkSubmit.Click += new System.EventHandler(this.btnNetWorkSubmit_Click);
            // 
            // txtNetWork
            // 
            this.txtNetWork.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNetWork.Location = new System.Drawing.Point(34, 6);
            this.txtNetWork.Name = "txtNetWork";
            this.txtNetWork.Size = new System.Drawing.Size(123, 21);
            this.txtNetWork.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "标题";
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.pictureEdit1);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(410, 22);
            this.panelControl.TabIndex = 11;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
            this.pictureEdit1.Location = new System.Drawing.Point(385, 2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(19, 18);
            this.pictureEdit1.TabIndex = 0;
            this.pictureEdit1.ToolTip = "关闭";
            this.pictureEdit1.Click += new System.EventHandler(this.pictureEdit1_Click);
            // 
            // XDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "XDataControl";
            this.Size = new System.Drawing.Size(410, 627);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageXDataList.ResumeLayout(false);
            this.xtraTabPageXDataResutl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridXDataFeedback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewXDataFeedback)).EndInit();
            this.xtraTabPageSatisfactionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSatisfaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSatisfaction)).EndInit();
            this.xtraTabPageOftenPhrase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhrase.Properties)).EndInit();
            this.xtraTabPageNetWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetWork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
