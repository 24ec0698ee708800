/*
 * Runs the contact list control: one DevExpress grid with three views (a layout carousel, address
 * cards and a banded list). All three show table 0 of a DataSet that DealLinkman returns for a
 * group, a keyword search or a supplied object set. ShowLinkmen stores the group id and caption it
 * is given. The keyword search and the reloads after an add, edit, delete, import or group move
 * all reuse that pair, and most of them then raise OnLinkMenCountChange. Mouse release,
 * double-click and the refocus after a delete set m_CurrentLinkmanId from the focused row, and
 * that id drives the popup menu, the edit form and OnLinkManSelected. LoadGroups fills the static
 * Groups table, which all instances share; it serves the built-in group lookups and the move-to
 * submenu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP;
using Db4objects.Db4o;
using DevExpress.Data;
using DevExpress.XtraBars;
using Model;
using IxdaVia;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;

namespace JALLEVIO.Contact
{
    public partial class Linkmen : DevExpress.XtraEditors.XtraUserControl
    {

        #region 成员变量及属性

        //声明联系人个数
        private string _linkmanCount = "0";
        
        //当前选中的联系人ID
        private string m_CurrentLinkmanId = "";

        //当前组ID及组名
        private string m_Groupid;
        /// <summary>
        /// Together with m_Groupid, this is written only by ShowLinkmen(groupId, caption), and only
        /// when DealLinkman exists. The keyword search, every reload after a change and the count
        /// event read them back. Both stay null until that method runs.
        /// </summary>
        private string m_GroupCation;

        //联系人数据处理
        private DealLinkman m_DealLinkman;

        //组列表（走内存的组信息，ID和Caption）
        private static Hashtable _groups = new Hashtable();

        //********************************************************///

        //声明聊天与发视频类型枚举（启动聊天与启动视频）
        public enum ChatType
        {
            /// <summary>
            /// Passed out through OnChatClick: the "chat" menu tag sends StartChat, and the "av"
            /// tag sends StartVA, which takes the value 2.
            /// </summary>
            StartChat = 1,
            StartVA
        }


        //声明手机短信与呼叫（手机短信与电话拨打）类型枚举
        public enum PhoneType
        {
            SendPhoneMsg = 1,
            MakeRing
        }


        //声明窗口显示模式（名片，列表及缩略图）
        public enum LinkmanViewType
        {
            /// <summary>
            /// ChangeViewType maps these through the three check-item handlers: CardView goes to
            /// ViewCollection[1] (the card view), BusinessCardView to [2] (the banded list) and
            /// ListView to [0] (the layout carousel).
            /// </summary>
            CardView = 1,
            BusinessCardView,
            ListView
        }

        //******************************************************//

        //声明联系人聊天及语音救护类型事件及其参数
        public event On_ChatClick OnChatClick;
        
        /// <summary>
        /// Raised by DealByJid, and only when DealLinkman returns a non-null Jid for the current
        /// contact.
        /// </summary>
        public delegate void On_ChatClick(ChatType index, Jid jId);

        //声明邮件发送事件及其参数
        public event On_EmailClick OnEmailClick;
        
        /// <summary>
        /// Receives every value of the contact's email table from DealEmails, empty strings
        /// included.
        /// </summary>
        public delegate void On_EmailClick(List<string> emails);

        //声明状态栏联系人个数改变事件及其参数
        public event On_LinkMenCountChange OnLinkMenCountChange;

        /// <summary>
        /// Carries the group id and caption that were last shown, not a number, so the handler has
        /// to look up the count itself.
        /// </summary>
        public delegate void On_LinkMenCountChange(string groupId, string caption);

        //声明选中联系人事件及其参数
        public event On_LinkManSelected OnLinkManSelected;

        /// <summary>
        /// Raised by PushLinkmanInfo each time SetLinkmanID finds a row. The list holds only
        /// non-empty addresses, and jid may be null.
        /// </summary>
        public delegate void On_LinkManSelected(string id, List<string> eMails, Jid jid);
        //******************************************************//

        //声明属性：联系人个数

        public string LinkmanCount
        {
            // Stays "0" until GetLinkmenCount succeeds. After that it holds the number of entries
            // in the table that method returned.
            get { return _linkmanCount; }
        }
        
        //声明属性：IM组信息

        public static Hashtable Groups
        {
            // Static, so every Linkmen instance shares one table. LoadGroups clears and refills it
            // in place, and the setter can replace it outright. Keys are group IDs and values are
            // captions.
            get { return _groups; }
            set { _groups = value; }
        }

        //声明属性：当前联系人ID

        public string LinkmanId
        {
            get { return m_CurrentLinkmanId; }
        }

        /// <summary>
        /// Null until PushLinkmanInfo runs with a non-empty id. After that it holds the non-empty
        /// addresses of the last contact pushed.
        /// </summary>
        public List<string> LinkManEmails
        {
            get { return _LinkManEmails; }
        }

        /// <summary>
        /// The last Jid that PushLinkmanInfo looked up. It can be null when the contact has none,
        /// and it keeps its old value when an empty id is pushed.
        /// </summary>
        public Jid Jid
        {
            get { return _jid; }
        }

        private List<string> _LinkManEmails;
        private Jid _jid;
        
        #endregion

        #region 构造和初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public Linkmen()
        {
            // The wait dialog stays up only while the designer layout is built and DealLinkman is
            // created. It is disposed before any data loads.
            WaitDialogForm wdFrm = new WaitDialogForm();
            wdFrm.Caption = "请稍候,正在加载组件";
            this.InitializeComponent();
            // A fresh instance always has a null field here, so each control gets its own
            // DealLinkman(true).
            if (m_DealLinkman == null)
            {
                m_DealLinkman = new DealLinkman(true);
            }
            wdFrm.Dispose();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lkList"></param>
        public Linkmen(IObjectSet lkList)
        {
            WaitDialogForm wdFrm = new WaitDialogForm();
            wdFrm.Caption = "请稍候,正在加载组件";
            this.InitializeComponent();
            if (m_DealLinkman == null)
            {
                m_DealLinkman = new DealLinkman(true);
            }
            wdFrm.Dispose();
            // Fills the grid straight from a supplied db4o result set instead of a group. This
            // path does not set m_Groupid or m_GroupCation.
            DataSet ds = m_DealLinkman.ListLinkman(lkList);
            if (ds != null)
            {
                // Only table 0 is bound. Its DefaultView is the grid's data source, so all three
                // views show the same rows.
                this.gdLinkman.DataSource = ds.Tables[0].DefaultView;
                // This runs before Load, while the designer's card view is still the main view, so
                // the card check item gets ticked and every card is expanded. Contacts_Load later
                // switches to ViewCollection[0] without unticking it.
                InitCard();
            }
            else
            {
                this.gdLinkman.DataSource = null;
            }
        }

        /// <summary>
        /// 成窗体载入时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Contacts_Load(object sender, EventArgs e)
        {
            this.txtSearchKey.ForeColor = Color.DarkGray;
            // Reuses the resize handler to right-align the search box against the panel's real
            // width.
            pnlSearch_SizeChanged(sender, e);
            // ViewCollection[0] is the layout carousel. It replaces the card view that the
            // designer set as MainView. This bypasses ChangeView, so the switch happens even with
            // no rows, and the check items are left alone.
            this.gdLinkman.MainView = this.gdLinkman.ViewCollection[0];
        }

        /// <summary>
        /// 初始化联系人组信息
        /// </summary>
        public void InitialContactGroups()
        {
            // Does the same work as ReLoadGroups: both only run LoadGroups.
            LoadGroups();
        }

        public void ImportExport()
        {
            JALLEVIO.Contact.frm_LinkmanExport_Import io = new frm_LinkmanExport_Import();
            // The dialog is modal, so the reload below runs only after it closes. The reload
            // treats the import like an edit: it shows the stored group again and raises the count
            // event.
            io.ShowDialog();
            frm_OnOperationEvents(JALLEVIO.Contact.frmAddLinkman.OperationType.Update);
        }

        /// <summary>
        /// 重新加载联系人组信息（添加，更名，删除）
        /// </summary>
        public void ReLoadGroups()
        {
            LoadGroups();
        }
        #endregion

        /// <summary>
        /// 返回所有组的联系人个数
        /// </summary>
        /// <returns></returns>
        public Hashtable GetLinkmenCount()
        {
            Hashtable ht;
            try
            {
                // With no groups loaded, this returns null without asking DealLinkman, so
                // LoadGroups has to fill Groups first.
                if (m_DealLinkman != null && Groups != null && Groups.Count > 0)
                {
                    ht = m_DealLinkman.GetLinkmanCountById();
                    // Counts the entries of the returned table, not the values inside it: a table
                    // with 3 entries gives "3", whatever numbers it holds.
                    this._linkmanCount = ht.Count.ToString();
                    return ht;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // A failure is logged to userinfo.log and returns null, the same result as having
                // no groups.
                Util.WriterLog(DateTime.Now.ToString() + "返回所有组的联系人个数，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 显示联系人信息列表（默认显示）
        /// </summary>
        public void ShowLinkmen()
        {
            try
            {
                if (Groups.Count > 0)
                {
                    // Hashtable order is unspecified. Each group captioned 所有联系人 is shown in turn,
                    // so if several share that caption, the last one visited stays on screen. With
                    // no such group, nothing changes.
                    foreach (string key in Groups.Keys)
                    {
                        string value = Groups[key].ToString();
                        if (value.Equals("所有联系人"))
                        {
                            ShowLinkmen(key, value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "默认显示联系人信息列表，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 显示联系人信息列表
        /// </summary>
        /// <param name="groupId">联系人组ID</param>
        /// <param name="caption">联系人组名</param>
        public void ShowLinkmen(string groupId, string caption)
        {
            try
            {
                WaitDialogForm wdFrm = null;
                // The wait dialog appears only while the control is visible. A hidden control
                // loads without it.
                if (this.Visible)
                {
                    wdFrm= new WaitDialogForm();
                    wdFrm.Caption = "正在读取联系人信息，请稍候...";
                }

                // This runs before the DealLinkman check, so the label and search placeholder
                // change even when there is nothing to load.
                ShowGroupCaption(caption);

                if (m_DealLinkman != null)
                {
                    // These two fields become the stored current group. The search, the reloads
                    // after edits and the count event all reuse them.
                    this.m_Groupid = groupId;
                    this.m_GroupCation = caption;
                    // Clearing the source first drops the old rows, so a null result leaves an
                    // empty grid rather than the previous group's rows.
                    this.gdLinkman.DataSource = null;
                    DataSet ds = new DataSet();
                    ds = m_DealLinkman.GetLinkmanInfoList(this.m_Groupid, this.m_GroupCation);
                    if (ds != null)
                    {
                        this.gdLinkman.DataSource = ds.Tables[0].DefaultView;
                        // InitCard acts only when the card view is the main view; the other views
                        // are left as they are.
                        InitCard();
                    }
                    else
                    {
                        this.gdLinkman.DataSource = null;
                    }
                }

                if (wdFrm != null)
                    wdFrm.Dispose();
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "显示联系人信息列表，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 删除联系人信息
        /// </summary>
        /// <param name="linkmanId"></param>
        public void DeleteLinkman(string linkmanId)
        {
            try
            {
                // The argument is not what gets deleted. m_CurrentLinkmanId only decides whether
                // anything runs; the rows removed come from the main view's selection, or from the
                // focused card in the layout view.
                if (m_CurrentLinkmanId.Equals(""))
                {
                    MessageBox.Show("请选择要删除的联系人", "系统提示");
                    return;
                }

                // One confirmation covers the whole selection.
                if (MessageBox.Show(this, "联系人被删除后不能还原，确认执行删除操作吗？", "系统提示", MessageBoxButtons.YesNo) ==
                    DialogResult.No)
                {
                    return;
                }
                WaitDialogForm wdFrm = new WaitDialogForm();
                wdFrm.Caption = "正在执行删除操作，请稍候...";
                BaseView o;
                // The branch is chosen by the main view's runtime type name, so the strings below
                // must equal the DevExpress class names CardView, AdvBandedGridView and
                // LayoutView.
                o = this.gdLinkman.MainView;
                if (o != null)
                {
                    if (o.GetType().Name == "CardView")
                    {
                        int[] selRows = this.cardVLinkman.GetSelectedRows();
                        if (selRows.Length > 0)
                        {
                            // Deleting from the last selected handle back to the first means each
                            // DeleteRow only shifts rows after the ones still waiting. For
                            // example, with [1, 3] selected, row 3 goes first and row 1 keeps its
                            // handle.
                            for (int i = selRows.Length - 1; i >= 0; i--)
                            {
                                string strLinkmanID = "";
                                // Columns[0] is the ID column, colid_c, in the designer's column
                                // order.
                                object obj = this.cardVLinkman.GetRowCellValue(selRows[i], this.cardVLinkman.Columns[0]);
                                if (obj != null)
                                {
                                    string strObj = obj.ToString();
                                    strLinkmanID = strObj;
                                }
                                if (!strLinkmanID.Equals(""))
                                {
                                    DeleteFromDB(strLinkmanID, selRows[i], o.GetType().Name);
                                }
                            }
                            // selRows[0] is passed as the place to refocus; ResetDataRow fits it
                            // to the new row count.
                            ResetDataRow(o.GetType().Name, selRows[0]);
                        }
                    }
                    else if (o.GetType().Name == "AdvBandedGridView")
                    {
                        int[] selRows = this.advBGVLinkman.GetSelectedRows();
                        if (selRows.Length > 0)
                        {
                            for (int i = selRows.Length - 1; i >= 0; i--)
                            {
                                string strLinkmanID = "";
                                // Columns[0] of the banded view is colID, bound to the ID field.
                                object obj = this.advBGVLinkman.GetRowCellValue(selRows[i], this.advBGVLinkman.Columns[0]);
                                if (obj != null)
                                {
                                    string strObj = obj.ToString();
                                    strLinkmanID = strObj;
                                }
                                if (!strLinkmanID.Equals(""))
                                {
                                    DeleteFromDB(strLinkmanID, selRows[i],
                                                 o.GetType().Name);
                                }
                            }
                            ResetDataRow(o.GetType().Name, selRows[0]);
                        }
                    }
                    else if (o.GetType().Name == "LayoutView")
                    {
                        DataRow ldr = this.layoutVLinkman.GetDataRow(layoutVLinkman.FocusedRowHandle);
                        if (ldr != null)
                        {
                            // In the layout view only the focused card goes. Column 0 of its
                            // DataRow is taken as the id, as SetLinkmanID does.
                            DeleteFromDB(ldr[0].ToString(), layoutVLinkman.FocusedRowHandle, "LayoutView");
                        }
                        ResetDataRow("LayoutView", layoutVLinkman.FocusedRowHandle);
                    }
                }
                wdFrm.Dispose();
                // Raised after the deletes so that listeners can recount the stored group.
                UpdateCount(m_Groupid, m_GroupCation);
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "删除联系人信息，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        private delegate void DDeleteLinkman(string lkid, int rowindex, string viewType);
        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="lkid"></param>
        private void DeleteFromDB(string lkid, int rowindex, string viewType)
        {
            try
            {
                // A blank id is skipped without a message.
                if (lkid.Trim().Equals(""))
                {
                    return;
                }
                if (m_DealLinkman != null)
                {
                    // The grid row is removed only when the store reports success. A delete that
                    // returns false leaves the row on screen.
                    if (m_DealLinkman.DeleteLinkman(lkid))
                    {
                        switch (viewType)
                        {
                            case "CardView":
                                this.cardVLinkman.DeleteRow(rowindex);
                                break;
                            case "AdvBandedGridView":
                                this.advBGVLinkman.DeleteRow(rowindex);
                                break;
                            case "LayoutView":
                                this.layoutVLinkman.DeleteRow(rowindex);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "在列表及数据库里删除一个联系人，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        private delegate void DShowLinkmen(string groupId, string caption);
        /// <summary>
        /// 重置视图数据行
        /// </summary>
        /// <param name="viewType"></param>
        private void ResetDataRow(string viewType, int lastIndex)
        {
            // After a delete, this focuses and selects one row so that the current id and the
            // menus follow it. lastIndex is kept when rows remain beyond it; otherwise focus steps
            // back one row. For example, of 5 rows, deleting handle 2 leaves 4 rows and focuses 2;
            // deleting handle 4 leaves 4 rows and focuses 3.
            switch (viewType)
            {
                case "CardView":
                    // With no rows left, SetLinkmanID is not called, so m_CurrentLinkmanId keeps
                    // whatever value it had.
                    if (this.cardVLinkman.RowCount > 0)
                    {
                        if (this.cardVLinkman.DataRowCount == 1)
                        {
                            this.cardVLinkman.FocusedRowHandle = 0;//不能设成-1，否则多选时不行
                            this.cardVLinkman.SelectRow(0);
                        }
                        else
                        {
                            if (this.cardVLinkman.DataRowCount > lastIndex)
                            {
                                this.cardVLinkman.FocusedRowHandle = lastIndex;
                                this.cardVLinkman.SelectRow(lastIndex);
                            }
                            else
                            {
                                this.cardVLinkman.FocusedRowHandle = lastIndex - 1;
                                this.cardVLinkman.SelectRow(lastIndex - 1); 
                            }
                        }
                        // Sends the newly focused contact out through OnLinkManSelected and resets
                        // the popup items to match it.
                        SetLinkmanID(cardVLinkman);
                    }
                    // The refresh runs even when the view is empty.
                    this.cardVLinkman.RefreshData();
                    break;
                case "AdvBandedGridView":
                    // Same choice as the card view branch, applied to the banded list.
                    if (this.advBGVLinkman.RowCount > 0)
                    {
                        if (this.advBGVLinkman.DataRowCount == 1)
                        {
                            this.advBGVLinkman.FocusedRowHandle = 0;
                            this.advBGVLinkman.SelectRow(0);
                        }
                        else
                        {
                            if (this.advBGVLinkman.DataRowCount > lastIndex)
                            {
                                this.advBGVLinkman.FocusedRowHandle = lastIndex;
                                this.advBGVLinkman.SelectRow(lastIndex);
                            }
                            else
                            {
                                this.advBGVLinkman.FocusedRowHandle = lastIndex - 1;
                                this.advBGVLinkman.SelectRow(lastIndex - 1);
                            }
                        }
                        SetLinkmanID(advBGVLinkman);
                    }
                    this.advBGVLinkman.RefreshData();
                    break;
                case "LayoutView":
                    // Same choice again for the layout carousel.
                    if (this.layoutVLinkman.RowCount > 0)
                    {
                        if (this.layoutVLinkman.DataRowCount == 1)
                        {
                            this.layoutVLinkman.FocusedRowHandle = 0;
                            this.layoutVLinkman.SelectRow(0);
                        }
                        else
                        {
                            if (this.layoutVLinkman.DataRowCount > lastIndex)
                            {
                                this.layoutVLinkman.FocusedRowHandle = lastIndex;
                                this.layoutVLinkman.SelectRow(lastIndex);
                            }
                            else
                            {
                                this.layoutVLinkman.FocusedRowHandle = lastIndex - 1;
                                this.layoutVLinkman.SelectRow(lastIndex - 1);
                            }
                        }
                        SetLinkmanID(layoutVLinkman);
                    }
                    this.layoutVLinkman.RefreshData();
                    break;        
            }
        }

        #region ************************************************

        #region 工具模块
        
        /// <summary>
        /// 修改联系人信息
        /// </summary>
        /// <param name="linkmanId">联系人Id</param>
        public void UpdateLinkman(string linkmanId)
        {
            try
            {
                // A blank or whitespace id stops here with a prompt. A null id throws in Trim, and
                // the exception is logged.
                if (linkmanId.Trim().Equals(""))
                {
                    MessageBox.Show("请选择要修改的联系人", "系统提示");
                    return;
                }
                // The form is shown modeless, so this returns at once. Its results come back
                // through the two events wired below.
                frmAddLinkman frmLinkman = new frmAddLinkman(linkmanId);
                // After the form saves, frm_OnOperationEvents reloads the stored group and raises
                // the count event.
                frmLinkman.OnOperationEvents += new frmAddLinkman.On_OperationEvents(this.frm_OnOperationEvents);
                // A toolbar click in the form makes that contact current and replays the click
                // through LinkmanMenu under the enum member's name.
                frmLinkman.OnToolBarClick += new frmAddLinkman.On_ToolBarClick(this.frm_OnToolBarClick);
                frmLinkman.Show();
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "修改联系人信息，打开添加联系人窗口，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 查看联系人详细信息
        /// </summary>
        /// <param name="linkmanId">联系人Id</param>
        public void ViewLinkmanInfo(string linkmanId)
        {
            // The argument is not read. A null sender skips SetLinkmanID, so the edit form opens
            // for m_CurrentLinkmanId when one is set.
            ListViewClick(null);
        }

        /// <summary>
        /// 打开添加联系人窗口
        /// </summary>
        public void AddLinkman()
        {
            try
            {
                // Uses the same event wiring as UpdateLinkman, so saving a new contact reloads the
                // stored group.
                frmAddLinkman frmLinkman = new frmAddLinkman();
                frmLinkman.OnOperationEvents += new frmAddLinkman.On_OperationEvents(this.frm_OnOperationEvents);
                frmLinkman.OnToolBarClick += new frmAddLinkman.On_ToolBarClick(this.frm_OnToolBarClick);
                frmLinkman.Show();
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "打开添加联系人窗口，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 打开添加联系人窗口
        /// </summary>
        public void AddLinkman(string phone)
        {
            try
            {
                frmAddLinkman frmLinkman = new frmAddLinkman();
                frmLinkman.OnOperationEvents += new frmAddLinkman.On_OperationEvents(this.frm_OnOperationEvents);
                frmLinkman.OnToolBarClick += new frmAddLinkman.On_ToolBarClick(this.frm_OnToolBarClick);
                // Gives the new-contact form a phone number before it is shown.
                frmLinkman.PhoneNumber = phone;
                frmLinkman.Show();
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "打开添加联系人窗口，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 根据电话号码，返回联系人
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public DataSet GetLinkManByPhone(string phone)
        {
            try
            {
                if (Groups.Count > 0)
                {
                    // Only the group captioned 电话通讯录 is searched, with the phone as its keyword.
                    // Without that group the result is null.
                    foreach (string key in Groups.Keys)
                    {
                        string value = Groups[key].ToString();
                        if (value.Equals("电话通讯录"))
                        {
                            DataSet ds = new DataSet();
                            ds = m_DealLinkman.GetLinkmanInfoList(key, value, phone);
                            return ds;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据电话号码，返回联系人，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
                return null;
            }
        }

        /// <summary>
        /// 系统自动添加联系人（登录成功后或好友添加成功后）
        /// </summary>
        public bool AddLinkman<T>(T Sender)
        {
                try
                {
                    // The reload and the count event run only when the store reports an addition.
                    // False also covers a missing DealLinkman and a logged exception.
                    if (m_DealLinkman != null && m_DealLinkman.AddLinkman<T>(Sender))
                    {
                        ShowLinkmen(this.m_Groupid, this.m_GroupCation);
                        UpdateCount(this.m_Groupid, this.m_GroupCation);
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    Util.WriterLog(DateTime.Now.ToString() + "系统自动添加联系人，出错：\u3000" +
                                   ex.Message.ToString(), "userinfo.log");
                    return false;
                }
        }

        /// <summary>
        /// 改变联系人查看样式
        /// </summary>
        /// <param name="index"></param>
        public void ChangeViewType(LinkmanViewType index)
        {
            try
            {
                // Calls the check-item handlers with null arguments, which they do not read.
                // ChangeView still refuses to switch while the grid has no rows.
                switch (index)
                {
                    case LinkmanViewType.CardView:
                        barCheckItem1_ItemClick(null, null);
                        break;
                    case LinkmanViewType.BusinessCardView:
                        barCheckItem2_ItemClick(null, null);
                        break;
                    case LinkmanViewType.ListView:
                        barCheckItem3_ItemClick(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "改变联系人查看相样式，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 选择导出的联系人，教育行电脑卫士用
        /// </summary>
        /// <returns></returns>
        public IObjectSet GetMobileContacts()
        {
            // Passes straight through to DealLinkman; the overload below does the same with a
            // filter object.
            return m_DealLinkman.GetMobileContactList();
        }

        /// <summary>
        /// 选择导出的联系人，教育行电脑卫士用
        /// </summary>
        /// <param name="cInfo"></param>
        /// <returns></returns>
        public IObjectSet GetMobileContacts(LinkmanInfo cInfo)
        {
            return m_DealLinkman.GetMobileContactList(cInfo);
        }

        #endregion 工具模块

        #region 文本框的相关事件
        /// <summary>
        /// 文本框的回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchKey_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter. An empty or whitespace box does not search.
            if (e.KeyValue == 13 && !this.txtSearchKey.Text.Trim().Equals(""))
            {
                // Reuses the button handler with null arguments, which it does not read.
                txtSearchKey_ButtonClick(null, null);
            }
        }

        /// <summary>
        /// 文本框的进入焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchKey_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder that ShowGroupCaption writes, so typing starts from an empty
            // box.
            this.txtSearchKey.Text = "";
            this.txtSearchKey.ForeColor = Color.Black;
        }

        /// <summary>
        /// 文本框的失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchKey_Leave(object sender, EventArgs e)
        {
            // Restores the group label and the placeholder text, which drops whatever was typed.
            ShowGroupCaption(this.m_GroupCation);
            this.txtSearchKey.ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// 按关键字搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchKey_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The handler does not check which editor button was pressed, so either button
                // runs the same search. The trimmed keyword is applied within the stored group.
                if (m_DealLinkman != null && !this.txtSearchKey.Text.Trim().Equals(""))
                {
                    DataSet ds = new DataSet();
                    ds = m_DealLinkman.GetLinkmanInfoList(this.m_Groupid, this.m_GroupCation,
                                                          this.txtSearchKey.Text.Trim());
                    if (ds != null)
                    {
                        // A result replaces the current rows, so the grid shows only the matches
                        // until the group is shown again.
                        this.gdLinkman.DataSource = ds.Tables[0].DefaultView;
                        InitCard();
                    }
                    else
                    {
                        this.gdLinkman.DataSource = null;
                    }
                }
                // Afterwards the placeholder replaces the keyword and focus moves to the label.
                // That fires Leave, which writes the same text again.
                ShowGroupCaption(this.m_GroupCation);
                this.txtSearchKey.ForeColor = Color.DarkGray;
                this.lblGroupText.Focus();
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "根据关键字，显示联系人信息列表，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 显示当前所选组名和搜索提示信息
        /// </summary>
        /// <param name="caption"></param>
        private void ShowGroupCaption(string caption)
        {
            this.lblGroupText.Text = caption;
            // Overwrites the search box, so a typed keyword is lost whenever a group is shown or a
            // search ends.
            this.txtSearchKey.Text = "输入关键字  搜索  ";
        }

        #endregion 文本框的相关事件

        #region 联系人操作事件
        //更新联系人个数
        private void UpdateCount(string gid, string gcaption)
        {
            if (OnLinkMenCountChange != null)
            {
                // Only the stored group id and caption are passed on; no count is computed here.
                OnLinkMenCountChange(gid, gcaption);
            }
        }

        /// <summary>
        /// 联系人操作后执行的操作（增，删，改）
        /// </summary>
        /// <param name="otype"></param>
        private void frm_OnOperationEvents(JALLEVIO.Contact.frmAddLinkman.OperationType otype)
        {
            // The operation type is not read: an add, an update and a delete all reload the stored
            // group and raise the count event.
            ShowLinkmen(this.m_Groupid, this.m_GroupCation);
            UpdateCount(this.m_Groupid, this.m_GroupCation);
        }

        /// <summary>
        /// 工具条的操作后执行的事件（新建，修改，删除，改组）
        /// </summary>
        /// <param name="ctype"></param>
        private void frm_OnToolBarClick(JALLEVIO.Contact.frmAddLinkman.ClickType ctype, string lkid)
        {
            // The form's contact becomes current before the replay, so update and delete act on
            // it. ctype.ToString() triggers something only when the member's name equals one of
            // LinkmanMenu's case strings.
            m_CurrentLinkmanId = lkid;
            LinkmanMenu(ctype.ToString());
        }
        #endregion

        #endregion ************************************************

        /// <summary>
        /// 初始化名片视图
        /// </summary>
        private void InitCard()
        {
            // Compares the main view's string form with the card view's full type name. On a
            // match, the card check item is ticked and every card is expanded.
            if (this.gdLinkman.MainView.ToString().Equals("DevExpress.XtraGrid.Views.Card.CardView"))
            {
                this.barCheckItem1.Checked = true;
                for (int i = 0; i < this.cardVLinkman.RowCount; i++)
                {
                    this.cardVLinkman.SetCardCollapsed(i, false);
                }
            }
        }

        /// <summary>
        /// 调整文本框与搜索按钮在顶部导航条的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlSearch_SizeChanged(object sender, EventArgs e)
        {
            // Keeps a 5-pixel right margin: a 713-wide panel and a 302-wide box give Left = 406.
            this.txtSearchKey.Left = this.pnlSearch.Width - this.txtSearchKey.Width - 5;
        }
        
        #region 菜单响应事件

        /// <summary>
        /// 执行菜单操作
        /// </summary>
        /// <param name="index"></param>
        private void ChangeView(int index)
        {
            // Switching is refused while the grid has no data source or the displayed view has no
            // rows. An empty grid therefore keeps its view, even though the check items have
            // already moved.
            if (this.gdLinkman != null && this.gdLinkman.DataSource != null
                  && this.gdLinkman.DefaultView != null && this.gdLinkman.DefaultView.RowCount > 0)
            {
                // index follows the designer's ViewCollection order: 0 is the layout carousel, 1
                // the card view and 2 the banded list.
                this.gdLinkman.MainView = this.gdLinkman.ViewCollection[index];
                this.gdLinkman.Refresh();
            }
        }

        /// <summary>
        /// 弹出视图类型菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Opens the view-style menu at the mouse's screen position rather than under the
            // button.
            Point p = new Point();
            p.X = Cursor.Position.X;
            p.Y = Cursor.Position.Y;
            this.popupMenu1.ShowPopup(p);
        }

        /// <summary>
        /// 名片视图菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barCheckItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The three check items act like a radio group: this one is forced on and the other
            // two off. The letter-button panel is hidden on every view change.
            if (!this.barCheckItem1.Checked)
            {
                this.barCheckItem1.Checked = true;
            }
            this.panelControl1.Visible = false;
            this.barCheckItem2.Checked = false;
            this.barCheckItem3.Checked = false;
            // 1 is the card view, cardVLinkman.
            ChangeView(1);
        }

        /// <summary>
        /// 列表视图菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barCheckItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.barCheckItem2.Checked)
            {
                this.barCheckItem2.Checked = true;
            }
            this.panelControl1.Visible = false;
            this.barCheckItem1.Checked = false;
            this.barCheckItem3.Checked = false;
            // 2 is the banded list, advBGVLinkman.
            ChangeView(2);
        }

        /// <summary>
        /// 缩略图显示视图菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barCheckItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.barCheckItem3.Checked)
            {
                this.barCheckItem3.Checked = true;
            }
            this.panelControl1.Visible = false;
            this.barCheckItem1.Checked = false;
            this.barCheckItem2.Checked = false;
            // 0 is the layout carousel, layoutVLinkman.
            ChangeView(0);
        }

        /// <summary>
        /// 根据表格里的数据源，启用菜单项
        /// </summary>
        /// <param name="dr"></param>
        private void IIfEnableMenu(DataRow dr)
        {
            //显示联系方式菜单项，如果谁谁的值为空，则菜单项禁用
            if (dr != null)
            {
                // The value at column index 11 decides whether barButtonItem1 (tag "chat") is
                // shown; an empty string hides it.
                string stremail = dr[11].ToString();
                if (stremail != null && !stremail.Equals(""))
                {
                    this.barButtonItem1.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.barButtonItem1.Visibility = BarItemVisibility.Never;
                }

                // Column index 6 governs barButtonItem3 (tag "email") in the same way.
                string strIM = dr[6].ToString();
                if (strIM != null && !strIM.Equals(""))
                {
                    this.barButtonItem3.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.barButtonItem3.Visibility = BarItemVisibility.Never;
                }
            }
            else
            {
                // With no row, both contact-method items are hidden.
                this.barButtonItem1.Visibility = BarItemVisibility.Never;
                this.barButtonItem3.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// 弹出菜单
        /// </summary>
        /// <param name="e"></param>
        private void popmenu(MouseEventArgs e)
        {
            // Only the right button opens the menu. When the list is empty, only the items tagged
            // "addlinkman" are shown and the move submenu is hidden. When the list has rows, the update
            // and delete items and the move submenu are shown again; the chat and email items stay
            // as IIfEnableMenu set them.
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    if (gdLinkman.DefaultView.DataRowCount <= 0)
                    {
                        foreach (BarItemLink bar in this.popupMenu2.ItemLinks)
                        {
                            // Only plain button links are filtered by tag; the move submenu is a
                            // different link type and is hidden on its own below. Each button in
                            // popupMenu2 has a Tag set in the designer.
                            if (bar != null && bar.GetType().Name.Equals("BarButtonItemLink"))
                            {
                                if (bar.Item.Tag.ToString().Equals("addlinkman"))
                                {
                                    bar.Item.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    bar.Item.Visibility = BarItemVisibility.Never;
                                }
                            }
                        }
                        this.barSubMove.Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        // Any other item keeps the visibility it last had, including those hidden
                        // by the empty-list branch.
                        this.barButtonItem7.Visibility = BarItemVisibility.Always;
                        this.barButtonItem9.Visibility = BarItemVisibility.Always;
                        this.barSubMove.Visibility = BarItemVisibility.Always;
                    }

                    Point p = new Point();
                    p.X = Cursor.Position.X;
                    p.Y = Cursor.Position.Y;
                    // The menu is shown at the cursor's screen position. An exception while it is
                    // built is swallowed, and then no menu appears.
                    this.popupMenu2.ShowPopup(p);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 名片视图右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cardVLinkman_MouseUp(object sender, MouseEventArgs e)
        {
            // This runs on any button's release, so a left click also updates the current contact.
            // The menu itself opens only for the right button.
            if (this.gdLinkman != null && this.gdLinkman.DataSource != null
                && this.gdLinkman.DefaultView != null && this.gdLinkman.DefaultView.DataRowCount > 0)
            {
                SetLinkmanID(sender);
            }
            popmenu(e);
        }

        /// <summary>
        /// Same as the card view handler, for the banded list.
        /// </summary>
        private void advBGVLinkman_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.gdLinkman != null && this.gdLinkman.DataSource != null
                 && this.gdLinkman.DefaultView != null && this.gdLinkman.DefaultView.DataRowCount > 0)
            {
                SetLinkmanID(sender);
            }
            popmenu(e);
        }

        /// <summary>
        /// Same as the card view handler, for the layout carousel.
        /// </summary>
        private void layoutVLinkman_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.gdLinkman != null && this.gdLinkman.DataSource != null
                 && this.gdLinkman.DefaultView != null && this.gdLinkman.DefaultView.DataRowCount > 0)
            {
                SetLinkmanID(sender);
            }
            popmenu(e);
        }

        /// <summary>
        /// sender is matched by type name to one of the three views. The row always comes from that
        /// view's focused handle.
        /// </summary>
        private void SetLinkmanID(object sender)
        {
            int rowHand = -1;
            DataRow dr = null;
            string strLinkmanID = "";
            Type t;
            t = sender.GetType();
            if (t.Name == "CardView")
            {
                rowHand = this.cardVLinkman.FocusedRowHandle;
                dr = this.cardVLinkman.GetDataRow(rowHand);
            }
            else if (t.Name == "AdvBandedGridView")
            {
                rowHand = this.advBGVLinkman.FocusedRowHandle;
                dr = this.advBGVLinkman.GetDataRow(rowHand);
            }
            else if (t.Name == "LayoutView")
            {
                rowHand = this.layoutVLinkman.FocusedRowHandle;
                dr = this.layoutVLinkman.GetDataRow(rowHand);
            }
            // When no data row comes back, the current id, the menus and the pushed info all stay
            // as they were.
            if (dr != null)
            {
                strLinkmanID = dr[0].ToString();
                IIfEnableMenu(dr);
                m_CurrentLinkmanId = strLinkmanID;
                // Pushes on every call, even when the focused contact has not changed.
                PushLinkmanInfo(m_CurrentLinkmanId);
            }
        }

        /// <summary>
        /// 将选中联系人的信息传给主程序（传给Mapi用）
        /// </summary>
        /// <param name="id"></param>
        private void PushLinkmanInfo(string id)
        {

            try
            {
                List<string> emailList = new List<string>();
                Jid jId = null;
                // With an empty id or no DealLinkman, the stored Jid and email list keep their old
                // values, while the event below still fires with an empty list and a null jid.
                if (m_DealLinkman != null && !id.Equals(""))
                {
                    jId = m_DealLinkman.GetJid(id);
                    _jid = jId;
                    Hashtable ht = m_DealLinkman.GetEmails(id);
                    if (ht != null && ht.Count > 0)
                    {
                        foreach (DictionaryEntry de in ht)
                        {
                            // Empty addresses are dropped here; DealEmails forwards every value.
                            if (!de.Value.Equals(""))
                            {
                                emailList.Add(de.Value.ToString());
                            }
                        }
                    }
                    _LinkManEmails = emailList;
                }
                if (OnLinkManSelected != null)
                {
                    OnLinkManSelected(id, emailList, jId);
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "选中联系人把信息传给主程序出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Selection changes do not move the current contact. Only mouse release, double-click, the
        /// refocus after a delete and the form toolbar do.
        /// </summary>
        private void advBGVLinkman_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void cardVLinkman_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void layoutVLinkman_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }


        /// <summary>
        /// 地址卡双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cardVLinkman_DoubleClick(object sender, EventArgs e)
        {
            // A double-click sets the contact from the focused row and opens its edit form.
            ListViewClick(sender);
        }

        /// <summary>
        /// 列表双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advBGVLinkman_DoubleClick(object sender, EventArgs e)
        {
            ListViewClick(sender);
        }

        private void layoutVLinkman_DoubleClick(object sender, EventArgs e)
        {
            ListViewClick(sender);
        }

        /// <summary>
        /// 选中联系人(地址卡或列表)，右击后的View事件
        /// </summary>
        /// <param name="sender"></param>
        private void ListViewClick(object sender)
        {
            try
            {
                if (sender != null)
                {
                    SetLinkmanID(sender);
                }
                // Opens the edit form only when some contact is current, whether SetLinkmanID just
                // set it or an earlier call did.
                if (m_CurrentLinkmanId != "")
                {
                    UpdateLinkman(m_CurrentLinkmanId);
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "选中联系人(地址卡)，显示其详细信息出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 移动分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bitem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Tag holds the target group id, set in LoadGroups. Only m_CurrentLinkmanId moves,
            // whatever else is selected, and then the stored group is reloaded and recounted.
            string gid = e.Item.Tag.ToString();
            if (!m_CurrentLinkmanId.Equals("") && !gid.Equals("") && m_DealLinkman != null)
            {
                m_DealLinkman.ChangeLinkmanGroup(m_CurrentLinkmanId, gid);
                ShowLinkmen(this.m_Groupid, this.m_GroupCation);
                UpdateCount(this.m_Groupid, this.m_GroupCation);
            }
        }

        /// <summary>
        /// 菜单事件（有好多个，局部功能菜单）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each of these handlers forwards its designer Tag to LinkmanMenu; the tag string
            // alone picks the action.
            LinkmanMenu(e.Item.Tag.ToString());
        }
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkmanMenu(e.Item.Tag.ToString());
        }
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkmanMenu(e.Item.Tag.ToString());
        }
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkmanMenu(e.Item.Tag.ToString());
        }
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkmanMenu(e.Item.Tag.ToString());
        }
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkmanMenu(e.Item.Tag.ToString());
        }
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkmanMenu(e.Item.Tag.ToString());
        }
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            LinkmanMenu(e.Item.Tag.ToString());
        }

        /// <summary>
        /// 执行菜单
        /// </summary>
        /// <param name="tag"></param>
        private void LinkmanMenu(string tag)
        {
            try
            {
                // A tag with no matching case has no effect. Update and delete need a current
                // contact here; chat, av and email check for it inside their helpers.
                switch (tag)
                {
                    case "chat":
                        DealByJid(ChatType.StartChat);
                        break;
                    case "av":
                        DealByJid(ChatType.StartVA);
                        break;
                    case "email":
                        DealEmails();
                        break;
                    case "addlinkman":
                        AddLinkman();
                        break;
                    case "updatelinkman":
                        if (!m_CurrentLinkmanId.Equals(""))
                        {
                            UpdateLinkman(m_CurrentLinkmanId);
                        }
                        break;
                    case "deletelinkman":
                        if (!m_CurrentLinkmanId.Equals(""))
                        {
                            // DeleteLinkman asks for confirmation and then deletes the view's
                            // selection, not only this id.
                            DeleteLinkman(m_CurrentLinkmanId);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "处理联系人功能菜单出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 删除键删除联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advBGVLinkman_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Ctrl+A selects every row in the card view or the banded list; the layout view is
                // not covered.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    BaseView o;
                    o = this.gdLinkman.MainView;
                    if (o != null)
                    {
                        if (o.GetType().Name == "CardView")
                        {
                            this.cardVLinkman.SelectAll();
                        }
                        else if (o.GetType().Name == "AdvBandedGridView")
                        {
                            this.advBGVLinkman.SelectAll();
                        }
                    }
                }
                bool deleteKey = false;
                // KeyValue 8 is Backspace and 46 is Delete. Either one starts the confirmed delete
                // of the current selection.
                switch (e.KeyValue)
                {
                    case 8://backspace键
                        deleteKey = true;
                        break;
                    case 46://delete键
                        deleteKey = true;
                        break;
                }

                if (deleteKey)
                {
                    if (!m_CurrentLinkmanId.Equals(""))
                    {
                        DeleteLinkman(m_CurrentLinkmanId);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "键盘操作删除联系人，出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        private void cardVLinkman_KeyDown(object sender, KeyEventArgs e)
        {
            // The card and layout views share the banded view's key handling.
            advBGVLinkman_KeyDown(sender,e);
        }

        private void layoutVLinkman_KeyDown(object sender, KeyEventArgs e)
        {
            advBGVLinkman_KeyDown(sender, e);
        }
        /// <summary>
        /// 根据联系人ID获取jid
        /// </summary>
        private void DealByJid(ChatType ct)
        {
            try
            {
                if (m_DealLinkman != null && !m_CurrentLinkmanId.Equals(""))
                {
                    // A null Jid means the contact has no IM account in this system. The user is
                    // told so, and OnChatClick is not raised.
                    Jid jid = m_DealLinkman.GetJid(m_CurrentLinkmanId);
                    if (jid != null)
                    {
                        if (OnChatClick != null)
                        {
                            OnChatClick(ct, jid);
                        }
                    }
                    else
                    {
                        MessageBox.Show("此联系人没有本系统的IM账号，不能进行实时会话！");
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "联系人功能菜单：启动实时会话或语音视频出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 根据联系人ID获取邮箱地址
        /// </summary>
        private void DealEmails()
        {
            try
            {
                if (m_DealLinkman != null && !m_CurrentLinkmanId.Equals(""))
                {
                    // Every value of the email table is forwarded, empty ones included. Only a
                    // null table shows the message.
                    Hashtable ht = m_DealLinkman.GetEmails(m_CurrentLinkmanId);
                    if (ht != null)
                    {
                        List<string> emailLst = new List<string>();
                        foreach (DictionaryEntry de in ht)
                        {
                            emailLst.Add(de.Value.ToString());
                        }

                        if (OnEmailClick != null)
                        {
                            OnEmailClick(emailLst);
                        }
                    }
                    else
                    {
                        MessageBox.Show("此联系人没有留下此联系方式，不能执行发送短信息操作！");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "联系人功能菜单：启动实时会话或语音视频出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// 根据联系人ID返回其他电话
        /// </summary>
        private void DealOtherPhones()
        {
            try
            {
                if (m_DealLinkman != null && !m_CurrentLinkmanId.Equals(""))
                {
                    // A null list and an empty list both give the same prompt.
                    List<string> strlstph = m_DealLinkman.GetOtherPhone(m_CurrentLinkmanId);
                    if (strlstph != null)
                    {
                        if (strlstph.Count <= 0)
                        {
                            MessageBox.Show("此联系人没有留下此联系方式！");
                        }
                    }
                    else
                    {
                        MessageBox.Show("此联系人没有留下此联系方式！");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "联系人功能菜单：准备发送短信数据出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }


        #endregion

        /// <summary>
        /// 自适应列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdLinkman_SizeChanged(object sender, EventArgs e)
        {
            // Splits the grid width left after the name and sex columns evenly over banded-list
            // columns 3 to 9, which run from unit to home phone. For example, 662 minus 120 and 45
            // leaves 497, and 497 / 7 = 71 for each. Columns 10 and 11 keep their own widths, and
            // integer division drops any remainder. This runs whichever view is on screen.
            int columnCount = 10; //第一列ID——0不计算
            int totalWidth = this.gdLinkman.Width - this.advBGVLinkman.Columns[1].Width - this.advBGVLinkman.Columns[2].Width;
            int avgWidth = totalWidth / (columnCount - 3);
            for (int i = 3; i < columnCount; i++)
            {
                this.advBGVLinkman.Columns[i].Width = avgWidth;
            }
        }

        #region ******************************************************

        /// <summary>
        /// 加载组分类（把内存里的小组ID和Caption存到哈希表里,并绑定到移动到菜单上）
        /// </summary>
        private void LoadGroups()
        {
            try
            {
                DealLinkManGroup dlmg = new DealLinkManGroup();
                List<LinkmanGroup> groups = new List<LinkmanGroup>();
                groups = dlmg.GetGroups();
                // An empty group list leaves Groups and the move submenu as they were.
                if (groups.Count > 0)
                {
                    this.barSubMove.ItemLinks.Clear();
                    if (Groups != null)
                    {
                        // Clears the shared static table, so every instance sees the new groups.
                        Groups.Clear();
                    }
                    foreach (LinkmanGroup g in groups)
                    {
                        if (Groups != null)
                        {
                            // Hashtable.Add throws on a duplicate id. The catch then logs, and the
                            // table and the submenu are left partly rebuilt.
                            Groups.Add(g.ID, g.Caption);
                        }
                        // The four built-in collections are kept out of the move submenu. Every
                        // other group gets an item whose Tag is its id, which bitem_ItemClick
                        // handles.
                        if (!g.Caption.Equals("所有联系人") && !g.Caption.Equals("电话通讯录") && !g.Caption.Equals("邮件通讯录") && !g.Caption.Equals("IM通讯录"))
                        {
                            BarButtonItem bitem = new BarButtonItem();
                            bitem.Visibility = BarItemVisibility.Always;
                            bitem.Tag = g.ID;
                            bitem.Caption = g.Caption;
                            bitem.ItemClick += new ItemClickEventHandler(bitem_ItemClick);
                            this.barSubMove.AddItem(bitem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.WriterLog(DateTime.Now.ToString() + "联系人功能菜单：列出所有组出错：\u3000" +
                               ex.Message.ToString(), "userinfo.log");
            }
        }
        #endregion

        private void txtSearchKey_EditValueChanged(object sender, EventArgs e)
        {

        }
    }
}
