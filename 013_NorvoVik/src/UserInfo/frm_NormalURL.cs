/*
 * Maintains a tree of grouped, frequently used web addresses and lets the user add, rename, edit,
 * delete and open them. On load, NormalWordGroup supplies the OftenClass groups; ShowXData places
 * parentless groups at the root, parks the rest in a list, and SetNode hangs each parked group
 * under the node whose Name equals its PaterClass, with each group's addresses as image-2 leaves.
 * Clicking a group node clears and locks the edit fields, while clicking an address loads it into
 * them and stores it in m_NormalURL. btnSave_Click reads m_NormalURL to choose between editing
 * that object and adding a new one. Each change is written back through NormalWordGroup, then the
 * tree is rebuilt or the node removed, and OnURLDataReflesh is raised for subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections;
using System.Diagnostics;
using Model;
using JALLEVIO.EmailControl;
using IxdaVia;

namespace NorvoVik.UserInfo
{
    public partial class frm_NormalURL : DevExpress.XtraEditors.XtraForm
    {
        //获取当前编辑的座席
        private string m_ModifyAgent = "";
        //做为树插入节点的保存对象
        Model.OftenNetWorkStation m_NormalURL = null;
        /// <summary>
        /// Data access object for groups and their entries; it is created in the constructor, and
        /// every call through it is guarded by a null check.
        /// </summary>
        private NormalWordGroup m_Dealdb = null; 
        public frm_NormalURL()
        {
            // Must run first so the controls exist before the caption and fields below are set;
            // the title then replaces the text given to the form there.
            InitializeComponent();            
            this.Text = FORM_TITLE;
            // Keeps only the part of the logged-in user name before the first underscore, e.g.
            // "u1_7" gives "u1"; a name without an underscore is used whole. This value is stamped
            // as ModifyAgent on saved addresses.
            m_ModifyAgent = AgsConnection.CurrentAgsConnection.UserName.Split(new char[] { '_' })[0].ToString();
            m_Dealdb = new NormalWordGroup();
        }
        /// <summary>
        /// 窗体初始化时触发事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_LinkmanExport_Import_Load(object sender, EventArgs e)
        {           
            //初始化所有控件的显示
            this.btnDelete.Enabled = false;
            // Delete stays disabled until a node is clicked, since nothing is selected yet when
            // the form opens.
            InitialLevelTree();
        }
        /// <summary>
        /// 初始化树LEVEL树
        /// </summary>
        private void InitialLevelTree()
        {
            // Any exception from relabeling or listing is only written to userinfo.log with a
            // timestamp, so the form still opens, possibly with an empty or partial tree.
            try
            {
                //树面板的常用语提示信息
                this.lblLevelTreeCaption1.Text = TITLE_LEVELTREE_CAPTION1;
                this.lblLevelTreeCaption2.Text = TITLE_LEVELTREE_CAPTION2;
                this.lblTitle.Text = TITLE_LEVELTREE_TITLE;
                this.lblUrl.Text = TITLE_LEVELTREE_URL;
                this.lblBody.Text = TITLE_LEVELTREE_BODY;
                this.lblAgent.Text = TITLE_LEVELTREE_AGENT;
                this.lblTime.Text = TITLE_LEVELTREE_TIME;
                // Filling the tree comes after the captions, so a failure while loading data still
                // leaves the labels set.
                ListGroupAndUrls();
            }
            catch (Exception ex)
            {
                //增加了日志文件：用来写本 模块产生的一些异常信息
                Util.WriterLog(System.DateTime.Now.ToString() + "初始化常用网页界面，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 把组和网页都列出在界面上
        /// </summary>
        private void ListGroupAndUrls()
        {
            // Reloads only network-station groups and rebuilds the tree from scratch; callers use
            // it after each add or save so the tree shows the stored state.
            List<OftenClass> oftenList = null;
            if (m_Dealdb != null) oftenList = m_Dealdb.GetNormalWordsList(Model.OftenType.otNetworkStation);            
            ShowXData(oftenList, this.treeGroupList, Model.OftenType.otNetworkStation);
            // With no groups there is nothing to delete or to nest a sub-group under, so both
            // buttons are turned off.
            if (this.treeGroupList.Nodes.Count <= 0)
            {
                this.btnDelete.Enabled = false;
                this.btnAddSubGroup.Enabled = false;
            }
        }        
        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 按ESC时取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_NormalURL_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// 显示树
        /// </summary>
        /// <param name="oftenClass"></param>
        /// <param name="tree"></param>
        /// <param name="oftenType"></param>
        private void ShowXData(List<OftenClass> oftenClass, DevExpress.Utils.Design.DXTreeView tree, OftenType oftenType)
        {
            // Clearing first makes each call a full rebuild; tempNode collects groups that have a
            // parent and so cannot be placed until their parent node exists.
            tree.Nodes.Clear();
            List<TreeNode> tempNode = new List<TreeNode>();
            // Only groups whose Often_Type equals the requested type become nodes; with
            // otNetworkStation, phrase groups are skipped and vice versa, and any other type
            // matches neither branch.
            foreach (OftenClass often in oftenClass)
            {
                if (often.Often_Type == OftenType.otOftenPhrase && oftenType == OftenType.otOftenPhrase)
                {
                    SetTree(tree, often, ref tempNode);
                }
                else if (often.Often_Type == OftenType.otNetworkStation && oftenType == OftenType.otNetworkStation)
                {
                    SetTree(tree, often, ref tempNode);
                }
            }
            // Attaches the parked child groups once all root groups are in the tree.
            InitTree(tree, tempNode);
        }
        /// <summary>
        /// 初始化树到界面上
        /// </summary>
        /// <param name="tempNode"></param>
        private void InitTree(DevExpress.Utils.Design.DXTreeView tree, List<TreeNode> tempNode)
        {
            // Starts the recursive attach from each root; a parked group whose parent chain never
            // reaches a root is not added to the tree.
            foreach (TreeNode node in tree.Nodes)
            {
                SetNode(node, tempNode);
            }
        }
        /// <summary>
        /// 递归每一个节点，将下级的都加到子级
        /// </summary>
        /// <param name="node"></param>
        private void SetNode(TreeNode node, List<TreeNode> tempNode)
        {
            //递归遍历并列出每一个节点
            List<TreeNode> lstNode = tempNode.FindAll(delegate(TreeNode nodeTemp)
            {
                // A parked node belongs under this node when its group's PaterClass equals this
                // node's Name, which SetTree fills with the group Id.
                return ((OftenClass)nodeTemp.Tag).PaterClass == node.Name;
            });
            // FindAll returns an empty list when nothing matches, so groups without sub-groups end
            // the recursion here.
            if (lstNode != null && lstNode.Count > 0)
            {
                foreach (TreeNode n in lstNode)
                {
                    node.Nodes.Add(n);
                    // Recursing after adding lets deeper levels attach, e.g. root A, B with parent
                    // A and C with parent B: SetNode(A) adds B, then SetNode(B) adds C.
                    SetNode(n, tempNode);
                }
            }
        }
        /// <summary>
        /// 设置节点
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="often"></param>
        private void SetTree(DevExpress.Utils.Design.DXTreeView tree, OftenClass often, ref List<TreeNode> tempNode)
        {
            // Name carries the group Id used for parent matching and as the parent of new
            // sub-groups, and Tag keeps the OftenClass itself for later renames, saves and
            // deletes.
            TreeNode groupNode = new TreeNode();
            groupNode.Name = often.Id;
            groupNode.Text = often.Caption;
            #region 这种节点都是主节点
            // Image 0 and selected image 1 mark group nodes; the click, save and delete handlers
            // recognise groups by these indexes and address leaves by image 2.
            groupNode.ImageIndex = 0;
            groupNode.SelectedImageIndex = 1;
            #endregion
            groupNode.Tag = often;
            // ToolTipText serves as a per-node click counter for rename handling in
            // treeGroupList_NodeMouseClick, starting at "0".
            groupNode.ToolTipText = "0";
            ArrayList arrList = often.OftenObjectList;
            if (arrList != null && arrList.Count > 0)
            {
                TreeNode childNode;
                
                // Each entry in the group's object list becomes a leaf under the group node.
                foreach (object ob in arrList)
                {
                    childNode = GetNode(ob, often.Often_Type);
                    if (childNode != null)
                        groupNode.Nodes.Add(childNode);
                }
            }
            // A null PaterClass means a root group, added to the tree directly; any other group
            // waits in tempNode until InitTree attaches it.
            if (often.PaterClass == null)
            {
                tree.Nodes.Add(groupNode);
            }
            else
            {
                tempNode.Add(groupNode);
            }
            groupNode.Expand();           
        }
        /// <summary>
        /// 得到一个树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oftenType"></param>
        /// <returns></returns>
        private TreeNode GetNode(object sender, OftenType oftenType)
        {
            // Image 2 in both the normal and selected state marks the node as an address rather
            // than a group.
            TreeNode node = new TreeNode();
            node.ImageIndex = 2;
            node.SelectedImageIndex = 2;
            node.Tag = sender;
            node.ToolTipText = "0";
            // Name and Text come from Id and Caption for phrases or Id and Title for network
            // stations; for any other type the node keeps no name or text, and it is returned
            // either way.
            if (oftenType == OftenType.otOftenPhrase)
            {
                OftenPhrase op = (OftenPhrase)sender;
                if (op != null)
                {
                    node.Name = op.Id;
                    node.Text = op.Caption;
                }
            }
            else if (oftenType == OftenType.otNetworkStation)
            {
                OftenNetWorkStation ope = (OftenNetWorkStation)sender;
                if (ope != null)
                {
                    node.Name = ope.Id;
                    node.Text = ope.Title;
                }
            }            
            return node;
        }
        /// <summary>
        /// 树的选择事件，显示相应的组的全部常用语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeGroupList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Reads SelectedNode rather than the event arguments, which lets
            // treeGroupList_SelectionChanged call this handler with null. Label editing is
            // switched off on every click and only turned back on by a repeat click below.
            TreeNode node = this.treeGroupList.SelectedNode;
            this.treeGroupList.LabelEdit = false;
            if (node != null)
            {
                // Same group test as in btnSave_Click and btnDelete_Click: image 0 or selected
                // image 1.
                if (node.ImageIndex == 0 || node.SelectedImageIndex == 1)
                {
                    this.btnAddGroup.Enabled = true;
                    this.btnAddSubGroup.Enabled = true;
                    this.txtTitle.Enabled = false;                    
                    this.txturl.Enabled = false;
                    this.memoBody.Enabled = false;                  
                    this.btnSave.Enabled = false;
                    this.btnPreview.Enabled = false;                    
                    // Clearing also sets m_NormalURL to null, so a save while a group is selected
                    // adds a new address to that group.
                    ShowNormalURL(null);
                    // The counter makes renaming take two clicks: "0" becomes "1" on the first
                    // click; on the next click "1" is reset to "0" and LabelEdit is turned on so
                    // the label can be edited.
                    if (int.Parse(node.ToolTipText) <= 0)
                    {
                        node.ToolTipText = (int.Parse(node.ToolTipText) + 1).ToString();
                    }
                    else if (int.Parse(node.ToolTipText) == 1)
                    {
                        node.ToolTipText = "0";
                        this.treeGroupList.LabelEdit = true;
                    }
                }
                else
                {
                    this.btnAddGroup.Enabled = false;
                    this.btnAddSubGroup.Enabled = false;
                    this.txtTitle.Enabled = true;                    
                    this.txturl.Enabled = true;
                    this.memoBody.Enabled = true;                    
                    this.btnSave.Enabled = true;
                    this.btnPreview.Enabled = true;                    
                    // Loads the address into the fields and into m_NormalURL, so a following save
                    // edits this object in place.
                    ShowNormalURL(node.Tag);
                    // Resets rename counters when an address is picked, so returning to a group
                    // starts again at the first click.
                    ResetNodes();
                }
                // Delete and add-address become available for both node kinds once any node is
                // selected.
                this.btnDelete.Enabled = true;
                this.btnAddNormalWords.Enabled = true;
            }
            else this.btnDelete.Enabled = false;
        }
        /// <summary>
        /// 选择发生改变，给常用语赋值的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeGroupList_SelectionChanged(object sender, EventArgs e)
        {
            // Keyboard or programmatic selection takes the same path as a mouse click; counters
            // are reset first, so for a top-level group the call below can only move it from "0"
            // to "1".
            ResetNodes();
            treeGroupList_NodeMouseClick(sender, null);
        }
        /// <summary>
        /// 重新设置所有的节点
        /// </summary>
        private void ResetNodes()
        {
            // Walks only the top-level Nodes collection, so counters on nested group nodes are not
            // reset here.
            foreach (TreeNode node in this.treeGroupList.Nodes) node.ToolTipText = "0";
        }
        /// <summary>
        /// 显示常用网页的内容
        /// </summary>
        /// <param name="ob"></param>
        private void ShowNormalURL(object ob)
        {
            // A non-null object is cast to OftenNetWorkStation, so only address Tags may be
            // passed; null empties the fields and leaves the agent and time labels with just their
            // captions.
            if (ob != null)
            {
                OftenNetWorkStation ope = (OftenNetWorkStation)ob;
                if (ope != null)
                {
                    this.lblAgent.Text = TITLE_LEVELTREE_AGENT + ope.ModifyAgent;
                    this.lblTime.Text = TITLE_LEVELTREE_TIME + ope.ModifyDateTime.ToString();
                    this.txtTitle.Text = ope.Title;
                    this.txturl.Text = ope.NetWorkAddress;
                    this.memoBody.Text = ope.Note;                  
                }
                // Remembering the shown entry is what makes btnSave_Click update it instead of
                // creating a new one.
                m_NormalURL = ope;
            }
            else
            {
                this.lblAgent.Text = TITLE_LEVELTREE_AGENT + string.Empty;
                this.lblTime.Text = TITLE_LEVELTREE_TIME + string.Empty;
                this.txtTitle.Text = string.Empty;
                this.txturl.Text = string.Empty;
                this.memoBody.Text = string.Empty;
                m_NormalURL = null;
            }
        }
        /// <summary>
        /// 新增组事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text and the literal "取消" are both treated as no input, so nothing is
                // created.
                string text = PubUtil.InputBox("新增常用网址分类", "请输入分类名称", "");
                if (!text.Equals("") && !text.Equals("取消"))
                {
                    // A null parent id makes this a root group of the network-station type; after
                    // storing, the tree is reloaded so the new group appears with its stored Id.
                    OftenClass oftClass = new OftenClass(text, null, OftenType.otNetworkStation);
                    if (m_Dealdb != null)
                    {
                        m_Dealdb.AddGroup(oftClass, OftenType.otNetworkStation);
                        ListGroupAndUrls();
                        InformEvent();
                    }                    
                }
            }
            catch (Exception ex)
            {
                //增加了日志文件：用来写本 模块产生的一些异常信息
                Util.WriterLog(System.DateTime.Now.ToString() + "新增一个常用网页组，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 新增组的子组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSubGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The sub-group button is disabled while an address node is selected, so the
                // selected node's Name is normally a group Id, which becomes the new group's
                // PaterClass; with no selection the user gets ADDSUB_URL.
                TreeNode node = treeGroupList.SelectedNode;
                if (node != null)
                {
                    string text = PubUtil.InputBox("新增常用网址分类", "请输入分类名称", "");
                    if (!text.Equals("") && !text.Equals("取消"))
                    {
                        OftenClass oftClass = new OftenClass(text, node.Name, OftenType.otNetworkStation);
                        if (m_Dealdb != null)
                        {
                            m_Dealdb.AddGroup(oftClass, OftenType.otNetworkStation);
                            ListGroupAndUrls();
                            InformEvent();
                        }
                    }
                }
                else System.Windows.Forms.MessageBox.Show(ADDSUB_URL);
            }
            catch (Exception ex)
            {
                //增加了日志文件：用来写本 模块产生的一些异常信息
                Util.WriterLog(System.DateTime.Now.ToString() + "在现在组下新增一个常用网页组，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 树的内容被修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeGroupList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                string text = e.Label;
                // An empty or blank label leaves the stored caption unchanged. Label editing is
                // only turned on for group nodes, so the Tag here is the OftenClass whose Caption
                // is updated and written back.
                if (!text.Trim().Equals("") && e.Node != null)
                {
                    OftenClass oftClass = e.Node.Tag as OftenClass;
                    oftClass.Caption = text;
                    if (m_Dealdb != null)
                    {
                        m_Dealdb.UpdateGroup(oftClass);
                        InformEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                //增加了日志文件：用来写本 模块产生的一些异常信息
                Util.WriterLog(System.DateTime.Now.ToString() + "修改常用网页分类，出错：　" + ex.Message.ToString(), "userinfo.log");
            }
        }
        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="ofc"></param>
        /// <returns></returns>
        private bool DeleteGroup(OftenClass ofc)
        {
            try
            {
                if (m_Dealdb != null)
                {
                    // A group that still has child groups is refused with a message and false;
                    // otherwise the result of the store's delete is returned. Exceptions are
                    // logged and also give false.
                    if (m_Dealdb.IIfHaveChild(ofc.Id) > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("此分类下存在子分类，删除失败");
                        return false;
                    }
                    else if (m_Dealdb.DeleteGroup(ofc.Id)) return true;
                    else return false;
                }
                else return false;
            }
            catch (Exception ex)
            {
                //增加了日志文件：用来写本 模块产生的一些异常信息
                Util.WriterLog(System.DateTime.Now.ToString() + "删除常用网页分类，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }
        /// <summary>
        /// 增加网页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNormalWords_Click(object sender, EventArgs e)
        {
            // Opens the fields for a new entry; clearing m_NormalURL puts btnSave_Click into add
            // mode even if an address was being edited.
            this.txtTitle.Enabled = true;            
            this.txturl.Enabled = true;
            this.memoBody.Enabled = true;            
            this.btnSave.Enabled = true;
            m_NormalURL = null;
            ClearTxt();
            this.txtTitle.Focus();
        }
        /// <summary>
        /// 常用网址内容保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks run in order: title and address must be non-blank, then the address must
            // contain a dot, e.g. "a.b" passes while "localhost" is rejected, then a node must be
            // selected.
            if (this.txtTitle.Text.Trim().Equals("") || this.txturl.Text.Trim().Equals(""))
            {
                System.Windows.Forms.MessageBox.Show(EMPTY_ALARM);
            }
            else if (!this.txturl.Text.Trim().Contains("."))
            {
                System.Windows.Forms.MessageBox.Show(ERR_URL);
                this.txturl.Focus();
                this.txturl.SelectAll();
            }
            else
            {
                TreeNode nodeParent = this.treeGroupList.SelectedNode;
                if (nodeParent == null)
                {
                    System.Windows.Forms.MessageBox.Show(GROUP_EMPTY_ALARM);
                }
                else
                {
                    try
                    {
                        OftenClass og = null;
                        // The target group is the selected group node itself or, for a selected
                        // address leaf, its parent group.
                        if (nodeParent.ImageIndex == 0 || nodeParent.SelectedImageIndex == 1)
                        {
                            og = nodeParent.Tag as OftenClass;
                        }
                        else
                        {
                            og = nodeParent.Parent.Tag as OftenClass;
                        }
                        // No remembered entry means add mode; the new address is refused with
                        // READD_URL if the same trimmed address already exists in this group.
                        if (m_NormalURL == null)
                        {
                            if (!IIfexistURL(og, this.txturl.Text.Trim()))
                            {
                                OftenNetWorkStation onw = new OftenNetWorkStation(this.txtTitle.Text.Trim(), this.txturl.Text.Trim(), this.memoBody.Text.Trim(), m_ModifyAgent);
                                // The new entry is only added to the group's in-memory list here;
                                // it is stored when the group is written with UpdateGroup below.
                                og.AddOftenObject<Model.OftenNetWorkStation>(onw, Model.OftenType.otNetworkStation);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(READD_URL);
                                return;
                            }
                        }
                        else
                        {
                            // In edit mode the remembered object is changed in place, with the
                            // current agent and time stamped on it; it reaches storage together
                            // with its group below.
                            m_NormalURL.Title = this.txtTitle.Text.Trim();
                            m_NormalURL.NetWorkAddress = this.txturl.Text.Trim();
                            m_NormalURL.Note = this.memoBody.Text.Trim();
                            m_NormalURL.ModifyAgent = m_ModifyAgent;
                            m_NormalURL.ModifyDateTime = DateTime.Now;
                        }
                        if (m_Dealdb != null)
                        {
                            // The whole group, entries included, is written back, then the fields
                            // are cleared, the tree rebuilt from storage and subscribers told.
                            m_Dealdb.UpdateGroup(og);
                            ClearTxt();
                            ListGroupAndUrls();
                            InformEvent();
                        }
                    }
                    catch (Exception ex)
                    {
                        //增加了日志文件：用来写本 模块产生的一些异常信息
                        Util.WriterLog(System.DateTime.Now.ToString() + "新增一个常用网页，查找父分类，出错：　" + ex.Message.ToString(), "userinfo.log");
                    }
                }
            }
        }
        /// <summary>
        /// 当增加常用网页时，或在编辑状态下，点击新增按钮，清空界面
        /// </summary>
        private void ClearTxt()
        {
            // Resets the fields and puts the agent and time labels back to their bare captions;
            // m_NormalURL is left as it is.
            this.txtTitle.Text = string.Empty;
            this.txturl.Text = string.Empty;
            this.memoBody.Text = string.Empty;
            this.lblAgent.Text = TITLE_LEVELTREE_AGENT;
            this.lblTime.Text = TITLE_LEVELTREE_TIME;
        }
        /// <summary>
        /// 判断网页的地址是否重复
        /// </summary>
        /// <param name="group"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private bool IIfexistURL(Model.OftenClass group, string url)
        {
            // Exact, case-sensitive comparison against addresses in this group only; entries of
            // other types are skipped, and the same address may still exist in another group.
            for (int i = 0; i < group.OftenObjectList.Count; i++)
            {
                OftenNetWorkStation onw = group.OftenObjectList[i] as OftenNetWorkStation;
                if (onw != null)
                {
                    if (onw.NetWorkAddress.Equals(url)) return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Group nodes go through DeleteGroup; address leaves are removed from their parent
            // group, which is then written back.
            TreeNode node = this.treeGroupList.SelectedNode;
            if (node != null)
            {
                Model.OftenClass oftClass;
                //但选中目录时
                if (node.ImageIndex == 0 || node.SelectedImageIndex == 1)
                {
                    if (node.Tag != null)
                    {
                        oftClass = node.Tag as Model.OftenClass;
                        if (oftClass != null)
                        {
                            if (DeleteGroup(oftClass))
                            {
                                // The node is only taken out of the tree after the store reports
                                // success, so a refused or failed delete leaves the tree
                                // unchanged.
                                node.Remove();
                                InformEvent();
                            }
                        }
                    }
                }
                else//单选中网页时
                {
                    if (node.Tag != null)
                    {
                        // An address leaf is only ever built under a group node, whose Tag is the
                        // owning OftenClass.
                        TreeNode nd = node.Parent;
                        oftClass = nd.Tag as Model.OftenClass;
                        Model.OftenNetWorkStation onw = node.Tag as Model.OftenNetWorkStation;
                        if (onw != null)
                        {
                            if (DeleteNormalWord(oftClass, onw))
                            {
                                node.Remove();
                                // Clearing the fields also drops m_NormalURL, so a later save will
                                // not edit the deleted entry.
                                ShowNormalURL(null);
                                InformEvent();
                            }
                            else System.Windows.Forms.MessageBox.Show(DELETE_ERR_ALARM);
                        }
                    }
                }              
            }
            // With the tree empty there is nothing left to delete.
            if (this.treeGroupList.Nodes.Count <= 0) this.btnDelete.Enabled = false;
        }
        /// <summary>
        /// 考虑键盘上的BACKSPACE和DELETE为删除功能,客户验证过此功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeGroupList_KeyDown(object sender, KeyEventArgs e)
        {
            bool ifDelete = false;
            // Key codes 8 and 46 are Backspace and Delete; either one runs the delete handler,
            // which ignores its arguments and works on the selected node.
            switch (e.KeyValue)
            {
                case 8: ifDelete = true; break;
                case 46: ifDelete = true; break;
            }
            //调用删除
            if (ifDelete) btnDelete_Click(sender, null);
        }
        /// <summary>
        /// 删除单件网页
        /// </summary>
        /// <param name="oNW"></param>
        /// <returns></returns>
        private bool DeleteNormalWord(OftenClass pGroup, OftenNetWorkStation oNW)
        {
            try
            {
                if (m_Dealdb != null)
                {

                    // The entry is removed from the group's in-memory list first and the whole
                    // group is then written back; the result of UpdateGroup becomes the return
                    // value, and a null store or an exception gives false.
                    pGroup.RemoveOftenObject<OftenNetWorkStation>(oNW, OftenType.otNetworkStation);
                    if (m_Dealdb != null)
                    {
                        if (m_Dealdb.UpdateGroup(pGroup)) return true;
                        else return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                //增加了日志文件：用来写本 模块产生的一些异常信息
                Util.WriterLog(System.DateTime.Now.ToString() + "删除一个常用网页，出错：　" + ex.Message.ToString(), "userinfo.log");
                return false;
            }
        }
        /// <summary>
        /// 引发外部的事件
        /// </summary>
        private void InformEvent()
        {
            // Subscribers are called synchronously on the UI thread of this form; without any
            // subscriber nothing happens.
            if (OnURLDataReflesh != null)
                OnURLDataReflesh();
        }
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Only address leaves (image 2) can be opened; the stored address string is handed to
            // Process.Start, which lets the system open it with its default handler.
            TreeNode node = this.treeGroupList.SelectedNode;
            if (node != null)
            {
                //如果当前点中的节点是网页
                if (node.ImageIndex == 2)
                {
                    if (node.Tag != null)
                    {
                        Model.OftenNetWorkStation onw = node.Tag as Model.OftenNetWorkStation;
                        if (onw != null)
                        {
                            string url = onw.NetWorkAddress;
                            Process.Start(url);
                        }
                    }
                }
            }
        }
    }
}
