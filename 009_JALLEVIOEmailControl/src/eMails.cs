/*
 * A DevExpress user control that lists the mail of one box (Incepted, Dealling, Dealed, Deleted,
 * DealedDeleted, Sended, Draft or Garbage) in a grouped grid. From the grid the user can sort,
 * search, delete, restore, archive, revert, transmit and open mail, and the control also runs mail
 * retrieval behind a progress strip. Every query and update goes through the DealEmail object in
 * m_Demail, and the current box in m_BoxType decides which query runs, which menu entries appear
 * and whether a delete is permanent. Selecting a row sends its id to an attached eMailInfo pane
 * and can mark it read. Changes are reported to the host through OnEmailOperation. Work that
 * starts on other threads (retrieval callbacks, the background delete) is moved to the UI thread
 * with BeginInvoke before it touches the grid.
 */
namespace JALLEVIO.EmailControl
{
    using IxdaVia;
    using IxdaVia.UI;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public class eMails : XtraUserControl
    {
        /// <summary>
        /// Backing delegate of OnEmailOperation. InformEvent and
        /// frmSendEmail_OnEmailOperation_Inner invoke it only when a handler is attached.
        /// </summary>
        private Operation m_OnEmailOperation;
        private BarButtonItem barBtnDelComplete;
        private BarButtonItem barbmtTransmit;
        private BarButtonItem barbntDelete;
        private BarButtonItem barbntOpen;
        private BarButtonItem barbntReversion;
        private BarButtonItem barbntRevert;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem btnSignDealed;
        private BarButtonItem btnSignDealing;
        private BarCheckItem barCheckItem1;
        private BarCheckItem barCheckItem2;
        private BarCheckItem barCheckItem3;
        private BarCheckItem barCheckItem4;
        private BarCheckItem barCheckItem5;
        private BarCheckItem barCheckItem6;
        private BarCheckItem barCheckItem7;
        private BarCheckItem barCheckItem8;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlTop;
        private BarLinkContainerItem barLinkContainerItem1;
        private BarListItem barListItem1;
        private BarManager barManager1;
        private BarStaticItem barstaticReturn;
        private BarStaticItem barStaticdelete;
        private BarStaticItem barstaticTransmit;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;
        private BarStaticItem barStaticrevert;
        private BarSubItem barSubItem1;
        private BarToolbarsListItem barToolbarsListItem1;
        private BarEditItem barEditItem1;
        /// <summary>
        /// One-arrow button that flips the sort direction. GroupByDatetime reads the arrow kind as
        /// the stored direction state.
        /// </summary>
        private ButtonEdit btnOrder;
        /// <summary>
        /// Search box. While it has no focus its text is a grey placeholder built from m_GroupText
        /// plus a suffix. Typed text is what the keyword ShowDatas overload sends as the search
        /// key.
        /// </summary>
        private ButtonEdit btneResearch;
        /// <summary>
        /// The *_BOX constants are search-box placeholder prefixes and the *_CAPTION constants are
        /// box-label texts. ChangeBoxText picks one pair for each box type.
        /// </summary>
        private const string DEALLED_BOX = "搜索　已处理邮件";
        private const string DEALLED_BOX_CAPTION = "已处理邮件";
        private const string DEALLING_BOX = "搜索　待处理邮件";
        private const string DEALLING_BOX_CAPTION = "待处理邮件";
        private const string DELETE_BOX = "搜索　删除箱";
        private const string DELETE_BOX_CAPTION = "删除箱";
        private const string GARBAGE_BOX = "搜索　垃圾箱";
        private const string GARBAGE_BOX_CAPTION = "垃圾箱";
        private GridControl gdControleMails;
        private GridView gdVeMails;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn TimeOut;
        private GridColumn EmailAccount;
        private GridColumn From;
        private GridColumn DoAgent;
        private GridColumn EmailType;
        private GridColumn EmailNote;
        private GridColumn ExpireTime;
        private GridColumn Contents;
        private IContainer components;
        private ImageList imageList1;
        private ImageList imageList2;
        private LabelControl lblBox;
        private LabelControl lblGroupCulom;
        private LabelControl lblGroupKey;
        private LabelControl lblProgress;
        private PanelControl panelControl2;
        private PanelControl pnlEmailOrder;
        private PanelControl progressBarEmail;
        private PictureEdit pictureEdit1;
        private PopupMenu popEmails;
        private PopupMenu popmGroup;
        private PopupMenu popupMHistory;
        private const string RECEIVE_BOX = "搜索　收件箱";
        private const string RECEIVE_BOX_CAPTION = "收件箱";
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private const string SEND_BOX = "搜索　发件箱";
        private const string SEND_BOX_CAPTION = "发件箱";
        /// <summary>
        /// Data-access object used by every query and update. The constructor creates it, so it is
        /// never null once construction finishes.
        /// </summary>
        private DealEmail m_Demail = null;
        /// <summary>
        /// Id of the email last pushed to the detail pane. ClearEmailInfo clears it and EmailId
        /// exposes it.
        /// </summary>
        private string m_Emailid;
        /// <summary>
        /// Optional detail pane set by the host through EmailInfo. When it is null, ShowRecord
        /// selects no row and ids are pushed nowhere.
        /// </summary>
        private eMailInfo m_Mailinfo = null;
        /// <summary>
        /// True while a retrieval runs. InceptEmails refuses to start a second one, and each path
        /// that ends a retrieval sets it back to false.
        /// </summary>
        private bool m_IIfInIncept = false;
        /// <summary>
        /// True while the background delete thread runs. While it is set, grid clicks, key presses
        /// and selection changes are ignored and a second delete is refused.
        /// </summary>
        private bool m_isDeleting = false;
        /// <summary>
        /// Box currently shown. It decides the query, the visible menu links, the expire column and
        /// whether deleting is permanent.
        /// </summary>
        private Model.EmailBoxType m_BoxType = Model.EmailBoxType.Incepted;
        private JALLEVIO.EmailControl.frm_RetrieveEmails m_RetrieveForm = null;
        /// <summary>
        /// Bytes retrieved so far in the current retrieval, summed by SetProgress. It is reset to
        /// zero when a retrieval starts.
        /// </summary>
        private double m_RetrieveEmailSize = 0.0;
        /// <summary>
        /// Account to retrieve from; an empty string means all accounts. Each end of a retrieval
        /// resets it to empty, so the next plain InceptEmails call covers every account.
        /// </summary>
        private string m_EmailAccountID = "";
        /// <summary>
        /// Message count reported at Connect. Progress callbacks are ignored while it is zero.
        /// </summary>
        private int m_EmailCount = 0;
        /// <summary>
        /// Total size reported by the Size state, used as the limit for the progress percentage.
        /// </summary>
        private int m_EmailSize = 0;
        /// <summary>
        /// Grid column index used for grouping and sorting. IniText and getText set it, and
        /// btnOrder_Click reads it.
        /// </summary>
        private int m_GroupIndex;
        /// <summary>
        /// Shared text with two readers. IniText and getText write the sort-field caption into it,
        /// and ChangeBoxText writes the placeholder prefix that btneResearch_Leave shows. Whichever
        /// wrote last is what the other reader sees.
        /// </summary>
        private string m_GroupText = "";
        /// <summary>
        /// Ids queued for the background delete. The UI thread fills it before the worker starts,
        /// and the worker clears it when it finishes or fails.
        /// </summary>
        private List<string> m_emidList = new List<string>();

        public event Operation OnEmailOperation
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler while the delegate is being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnEmailOperation += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnEmailOperation -= value;
            }
        }

        /// <summary>
        /// Shows a wait dialog while the designer layout is built, then creates the data-access
        /// object. The dialog is disposed only after both steps are done.
        /// </summary>
        public eMails()
        {
            WaitDialogForm form = new WaitDialogForm();
            form.Caption = "请稍候,正在加载组件";
            this.InitializeComponent();
            if (this.m_Demail == null)
            {
                this.m_Demail = new DealEmail();
            }
            form.Dispose();
        }

        /// <summary>
        /// GetCurrentEmailid yields an empty string on a group row, and TransmitEmail ignores blank
        /// ids, so nothing opens in that case.
        /// </summary>
        private void barbmtTransmit_ItemClick(object sender, ItemClickEventArgs e)
        {
            string currentEmailid = this.GetCurrentEmailid();
            this.TransmitEmail(currentEmailid);
        }

        /// <summary>
        /// Soft delete. In Incepted and Dealed the mail moves to its deleted box; in the boxes that
        /// have no such step, DeleteEmail asks first and then deletes permanently.
        /// </summary>
        private void barbntDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeleteEmail(false);
        }

        /// <summary>
        /// Permanent delete of the selection in any box, after a confirmation.
        /// </summary>
        private void barBtnDelComplete_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeleteEmail(true);
        }

        /// <summary>
        /// Restores the focused email; the mark-as-pending menu item is also wired here.
        /// DealedDeleted goes back to Dealed and Deleted goes back to Incepted, then the row leaves
        /// the list and the host is told. In any other box the click does nothing, and errors are
        /// logged, not shown.
        /// </summary>
        private void barbntReversion_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string currentEmailid = this.GetCurrentEmailid();
                if (!currentEmailid.Equals(""))
                {
                    switch (this.m_BoxType)
                    {
                        case Model.EmailBoxType.DealedDeleted:
                            this.m_Demail.UpdateEmail(currentEmailid, Model.EmailBoxType.Dealed);
                            this.DeleteRecord(currentEmailid);
                            this.InformEvent(OperationType.reversion, currentEmailid, "", "", "");
                            break;

                        case Model.EmailBoxType.Deleted:
                            this.m_Demail.UpdateEmail(currentEmailid, Model.EmailBoxType.Incepted);
                            this.DeleteRecord(currentEmailid);
                            this.InformEvent(OperationType.reversion, currentEmailid, "", "", "");
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "还原邮件，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Opens the send form with the revert flag for the focused email. A group row gives an
        /// empty id, which is skipped.
        /// </summary>
        private void barbntRevert_ItemClick(object sender, ItemClickEventArgs e)
        {
            string currentEmailid = this.GetCurrentEmailid();
            if (!currentEmailid.Equals(""))
            {
                this.RevertEmail(currentEmailid);
            }
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.WriteEmails();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            string currentEmailid = this.GetCurrentEmailid();
            this.OpenEmail(currentEmailid);
        }

        /// <summary>
        /// Each sort menu item stores its caption as the sort-field text and passes a grid column
        /// index to getText: 1 Read, 2 HasAttachment, 3 FromName, 4 Subject, 5 Received, 6
        /// EmailSize. These indexes follow the order of Columns.AddRange in InitializeComponent.
        /// </summary>
        private void barCheckItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.m_GroupText = this.barCheckItem2.Caption.ToString();
            this.getText(1);
        }

        private void barCheckItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.m_GroupText = this.barCheckItem3.Caption.ToString();
            this.getText(2);
        }

        private void barCheckItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.m_GroupText = this.barCheckItem4.Caption.ToString();
            this.getText(3);
        }

        private void barCheckItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.m_GroupText = this.barCheckItem5.Caption.ToString();
            this.getText(4);
        }

        private void barCheckItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.m_GroupText = this.barCheckItem6.Caption.ToString();
            this.getText(5);
        }

        private void barCheckItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.m_GroupText = this.barCheckItem7.Caption.ToString();
            this.getText(6);
        }

        /// <summary>
        /// Focus clears the placeholder and turns the text black, so typed text looks different
        /// from the grey placeholder.
        /// </summary>
        private void btneResearch_Enter(object sender, EventArgs e)
        {
            this.btneResearch.Text = "";
            this.btneResearch.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Leaving the box always puts the placeholder back and drops any typed text. For this
        /// reason both search paths read the text before focus moves away.
        /// </summary>
        private void btneResearch_Leave(object sender, EventArgs e)
        {
            this.btneResearch.Text = this.m_GroupText + "(按关键字)";
            this.btneResearch.ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// Groups the grid by column m_GroupIndex. The current grouped column is released, the
        /// chosen column becomes group level 0, GroupByDatetime flips the direction, and all groups
        /// are expanded. Nothing happens while the list is empty or the index is negative.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            if ((this.m_GroupIndex >= 0) && (this.gdVeMails.DataRowCount > 0))
            {
                for (int i = 0; i < this.gdVeMails.GroupedColumns.Count; i++)
                {
                    this.gdVeMails.GroupedColumns[0].GroupIndex = -1;
                }
                this.gdVeMails.Columns[this.m_GroupIndex].GroupIndex = 0;
                this.GroupByDatetime(this.m_GroupIndex);
                this.gdVeMails.ExpandAllGroups();
            }
        }

        /// <summary>
        /// Archives the focused email. It asks for a note, reads the id and the Received value
        /// (column 5) as start time, and stores the mail as Dealed with the current time as handled
        /// time. On success it removes the row, passes the values to the host and focuses the row
        /// that moved into the old position.
        /// </summary>
        private void btnSignDealed_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string str = this.InputBox("邮件归档", "归档说明：", "无说明");
                // InputBox returns its cancel-button caption on Cancel, so a note typed as exactly
                // that text is also handled as a cancel.
                if (!str.Equals("取消"))
                {
                    string startTime = "";
                    int hdle = 0;
                    string eMailId = this.GetCurrentEmailid(ref startTime, ref hdle);
                    if (!eMailId.Equals(""))
                    {
                        string str4 = System.DateTime.Now.ToString();
                        if (this.m_Demail.UpdateEmail(eMailId, Model.EmailBoxType.Dealed, startTime, str4, str))
                        {
                            this.DeleteRecord(eMailId);
                            this.InformEvent(OperationType.dealed, eMailId, startTime, str4, str);
                            this.SelectAnotherRow(hdle);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "标识邮件为已处理，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// The tags "search" and "history" are set on the two editor buttons in
        /// InitializeComponent. Search needs non-blank text. After the query the box is cleared
        /// through btneResearch_Enter and focus is sent to the box label.
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag.Equals("search") && !this.btneResearch.Text.Trim().Equals(""))
            {
                try
                {
                    this.ShowDatas(this.m_BoxType, this.btneResearch.Text.Trim());
                    this.btneResearch_Enter(null, null);
                }
                catch (Exception exception)
                {
                    Util.WriterLog(System.DateTime.Now.ToString() + "根据关键字取当前组的邮件出错：　" + exception.Message.ToString(), "userinfo.log");
                }
                this.lblBox.Focus();
            }
            else if (e.Button.Tag.Equals("history"))
            {
                Point point = new Point(Cursor.Position.X, Cursor.Position.Y);
                this.popupMHistory.ShowPopup(point);
            }
        }

        /// <summary>
        /// KeyValue 13 is Enter. This path restores the placeholder text and colour itself instead
        /// of relying on the Leave handler.
        /// </summary>
        private void buttonEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 13) && !this.btneResearch.Text.Trim().Equals(""))
            {
                this.ShowDatas(this.m_BoxType, this.btneResearch.Text.Trim());
                this.btneResearch.Text = this.m_GroupText + "(按关键字)";
                this.btneResearch.ForeColor = Color.DarkGray;
                this.lblBox.Focus();
            }
        }

        /// <summary>
        /// Marks the email read in storage. A failure is only logged, and ShowEmailInfo still sets
        /// the grid cell to read after this call returns.
        /// </summary>
        private void ChangeOperation(string id)
        {
            try
            {
                this.m_Demail.UpdateEmail(id, EmailOperationType.Read);
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "把邮件改成已读出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Empties the detail pane and the stored id. This is how the pane is cleared after deletes
        /// and empty loads.
        /// </summary>
        private void ClearEmailInfo()
        {
            // The delete thread reaches this too; the read pane is changed on the UI thread only.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new MethodInvoker(this.ClearEmailInfo));
                return;
            }
            this.m_Emailid = "";
            if (this.m_Mailinfo != null)
            {
                this.m_Mailinfo.SetDataInfo("");
            }
        }

        /// <summary>
        /// Sets the box label, the placeholder and m_GroupText for a box, with Deleted and
        /// DealedDeleted sharing the deleted-box texts. Box types without a case, such as Draft,
        /// leave all three unchanged.
        /// </summary>
        private void ChangeBoxText(Model.EmailBoxType btype)
        {
            switch (btype)
            {
                case Model.EmailBoxType.Garbage:
                    this.lblBox.Text = GARBAGE_BOX_CAPTION;
                    this.btneResearch.Text = "搜索　垃圾箱(按关键字)";
                    this.m_GroupText = GARBAGE_BOX;
                    return;

                case Model.EmailBoxType.Incepted:
                    this.lblBox.Text = RECEIVE_BOX_CAPTION;
                    this.btneResearch.Text = "搜索　收件箱(按关键字)";
                    this.m_GroupText = RECEIVE_BOX;
                    return;

                case Model.EmailBoxType.Deleted:
                    this.lblBox.Text = DELETE_BOX_CAPTION;
                    this.btneResearch.Text = "搜索　删除箱(按关键字)";
                    this.m_GroupText = DELETE_BOX;
                    return;

                case Model.EmailBoxType.DealedDeleted:
                    this.lblBox.Text = DELETE_BOX_CAPTION;
                    this.btneResearch.Text = "搜索　删除箱(按关键字)";
                    this.m_GroupText = DELETE_BOX;
                    return;

                case Model.EmailBoxType.Dealling:
                    this.lblBox.Text = DEALLING_BOX_CAPTION;
                    this.btneResearch.Text = "搜索　待处理邮件(按关键字)";
                    this.m_GroupText = DEALLING_BOX;
                    return;

                case Model.EmailBoxType.Dealed:
                    this.lblBox.Text = DEALLED_BOX_CAPTION;
                    this.btneResearch.Text = "搜索　已处理邮件(按关键字)";
                    this.m_GroupText = DEALLED_BOX;
                    return;

                case Model.EmailBoxType.Sended:
                    this.lblBox.Text = SEND_BOX_CAPTION;
                    this.btneResearch.Text = "搜索　发件箱(按关键字)";
                    this.m_GroupText = SEND_BOX;
                    return;
            }
        }

        /// <summary>
        /// Runs on the delete worker thread once per queued id. The delete is permanent when asked
        /// for or when the box is Deleted, DealedDeleted, Sended, Garbage or Draft, and then the
        /// row is removed only if the store reports success. Otherwise Incepted moves to Deleted
        /// and Dealed to DealedDeleted, and the row is removed after the switch whatever the box.
        /// DeleteRecord and ClearEmailInfo move themselves onto the UI thread.
        /// </summary>
        private void DealDeleteEmail(string eMailId, bool delComplete)
        {
            try
            {
                if (delComplete || (this.m_BoxType == Model.EmailBoxType.Deleted) || (this.m_BoxType == Model.EmailBoxType.DealedDeleted) || (this.m_BoxType == Model.EmailBoxType.Sended) || (this.m_BoxType == Model.EmailBoxType.Garbage) || (this.m_BoxType == Model.EmailBoxType.Draft))
                {
                    if (this.m_Demail.DeleteEmail(eMailId, this.m_BoxType))
                    {
                        this.DeleteRecord(eMailId);
                        this.ClearEmailInfo();
                    }
                }
                else
                {
                    switch (this.m_BoxType)
                    {
                        case Model.EmailBoxType.Incepted:
                            this.m_Demail.UpdateEmail(eMailId, Model.EmailBoxType.Deleted);
                            this.ClearEmailInfo();
                            break;

                        case Model.EmailBoxType.Dealed:
                            this.m_Demail.UpdateEmail(eMailId, Model.EmailBoxType.DealedDeleted);
                            this.ClearEmailInfo();
                            break;
                    }
                    this.DeleteRecord(eMailId);
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "执行邮件的删除操作出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Public entry that soft-deletes the grid's current selection, the same as pressing the
        /// delete button.
        /// </summary>
        public void DeleteEmail(string eMailId)
        {
            this.barbntDelete_ItemClick(null, null);
        }

        private delegate void DDeleteEmail(string eMailId, bool delComplete);

        /// <summary>
        /// Checks the state, confirms permanent deletes, queues the ids and starts a worker thread.
        /// The permanence test here matches DealDeleteEmail's, so the confirmation appears exactly
        /// when rows will be removed from storage.
        /// </summary>
        private void DeleteEmail(bool delComplete)
        {
            try
            {
                if (this.m_isDeleting)
                {
                    MessageBox.Show("系统正在执行删除邮件的操作，请等候！", "系统提示");
                }
                else if (this.gdVeMails.SelectedRowsCount <= 0)
                {
                    MessageBox.Show("请选择要删除的邮件", "系统提示");
                }
                else
                {
                    if (delComplete || (this.m_BoxType == Model.EmailBoxType.Deleted) || (this.m_BoxType == Model.EmailBoxType.DealedDeleted) || (this.m_BoxType == Model.EmailBoxType.Garbage) || (this.m_BoxType == Model.EmailBoxType.Sended) || (this.m_BoxType == Model.EmailBoxType.Draft))
                    {
                        if (MessageBox.Show(this, "确认永久删除被选中的邮件吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    int[] selectedRows = this.gdVeMails.GetSelectedRows();
                    if (selectedRows.Length > 0)
                    {
                        // Rows are read from last to first, so the queue starts with the last
                        // selected row. selectedRows[0] is kept as the handle to refocus when the
                        // worker ends.
                        for (int i = selectedRows.Length - 1; i >= 0; i--)
                        {
                            string str = "";
                            object obj2 = this.gdVeMails.GetRowCellValue(selectedRows[i], this.gdVeMails.Columns[0]);
                            if (obj2 != null)
                            {
                                string str2 = obj2.ToString();
                                str = str2;
                            }
                            if (!str.Equals(""))
                            {
                                this.m_emidList.Add(str);
                            }
                        }
                        // m_isDeleting is set before the thread starts, so grid handlers stop
                        // reacting while rows disappear. If no id was queued, no thread starts and
                        // the flag stays false.
                        if (this.m_emidList.Count > 0)
                        {
                            Util.DisplayInfo("系统提示", "删除操作已转到后台运行，请继续其他操作！", null, 5, null, RemindType.DEFAULT);
                            this.m_isDeleting = true;
                            Thread thread = new Thread(delegate() {
                                this.ThreadDeleteEM(delComplete, selectedRows[0]);
                            });
                            thread.Start();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "取当前选中的邮件，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Removes the grid row whose column 0 equals id. Blank ids are ignored, calls from other
        /// threads are queued onto the UI thread, and only the first match is removed.
        /// </summary>
        private void DeleteRecord(string id)
        {
            try
            {
                if (!id.Trim().Equals(""))
                {
                    if (base.InvokeRequired)
                    {
                        base.BeginInvoke(new DelegeteDeleteRecord(this.DeleteRecord), new object[] { id });
                    }
                    else
                    {
                        for (int i = 0; i < this.gdVeMails.RowCount; i++)
                        {
                            object obj2 = this.gdVeMails.GetRowCellValue(i, this.gdVeMails.Columns[0]);
                            if (obj2 != null)
                            {
                                string str = obj2.ToString();
                                if (!str.Equals("") && str.Equals(id))
                                {
                                    this.gdVeMails.DeleteRow(i);
                                    this.gdVeMails.RefreshData();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "在列表里删除一个邮件，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Detail pane supplied by the host. ShowEmailInfo, ShowRecord and ClearEmailInfo use it
        /// only when it is set.
        /// </summary>
        public eMailInfo EmailInfo
        {
            get
            {
                return this.m_Mailinfo;
            }
            set
            {
                this.m_Mailinfo = value;
            }
        }

        public string EmailId
        {
            get
            {
                return this.m_Emailid;
            }
        }

        /// <summary>
        /// Sets the default sort field and applies the width-based layout once. It then empties a
        /// Temp folder under the current directory by deleting and recreating it; if the folder
        /// does not exist, none is created.
        /// </summary>
        private void eMails_Load(object sender, EventArgs e)
        {
            this.IniText();
            this.eMails_SizeChanged(null, null);
            string path = Environment.CurrentDirectory + @"\Temp";
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Called back by a send form when it finishes. It reports a send for m_Emailid, the id
        /// last shown in the pane, and reloads the current box with the wait dialog.
        /// </summary>
        private void frmSendEmail_OnEmailOperation_Inner(Model.EmailBoxType btype, string eMailid)
        {
            if (this.m_OnEmailOperation != null)
            {
                this.m_OnEmailOperation(this.m_BoxType, OperationType.send, this.m_Emailid, "", "", "");
            }
            this.ShowDatas(this.m_BoxType, true);
        }

        /// <summary>
        /// Returns the id in column 0 of the focused row. Group rows, null cells and errors all
        /// give an empty string, so callers can test with Equals("") without null checks.
        /// </summary>
        private string GetCurrentEmailid()
        {
            try
            {
                int focusedRowHandle = this.gdVeMails.FocusedRowHandle;
                if (this.gdVeMails.IsDataRow(focusedRowHandle))
                {
                    object obj2 = this.gdVeMails.GetRowCellValue(focusedRowHandle, this.gdVeMails.Columns[0]);
                    if (obj2 != null)
                    {
                        string str = obj2.ToString();
                        return str;
                    }
                    return "";
                }
                return "";
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "取当前选中的邮件，出错：　" + exception.Message.ToString(), "userinfo.log");
                return "";
            }
        }

        /// <summary>
        /// Same as the overload above, but it also returns the focused handle and the Received
        /// value (column 5) as text. startTime keeps its incoming value when the cell is null or
        /// the row is a group row.
        /// </summary>
        private string GetCurrentEmailid(ref string startTime, ref int hdle)
        {
            try
            {
                int focusedRowHandle = this.gdVeMails.FocusedRowHandle;
                hdle = focusedRowHandle;
                if (this.gdVeMails.IsDataRow(focusedRowHandle))
                {
                    object obj2 = this.gdVeMails.GetRowCellValue(focusedRowHandle, this.gdVeMails.Columns[5]);
                    if (obj2 != null)
                    {
                        string str = obj2.ToString();
                        startTime = str;
                    }
                    return this.GetCurrentEmailid();
                }
                return "";
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "取当前选中的邮件，出错：　" + exception.Message.ToString(), "userinfo.log");
                return "";
            }
        }

        private Model.EmailAccount GetEmailAccount()
        {
            Model.EmailAccount emailAccount = this.m_Demail.GetEmailAccount();
            return emailAccount;
        }

        /// <summary>
        /// Caption for the box label, with Deleted and DealedDeleted sharing one. Values not listed
        /// give an empty string.
        /// </summary>
        private string GetGroupCaption(Model.EmailBoxType eType)
        {
            string str = "";
            switch (eType)
            {
                case Model.EmailBoxType.Garbage:
                    return "垃圾邮件";

                case Model.EmailBoxType.Incepted:
                    return "收件箱";

                case Model.EmailBoxType.Deleted:
                    return "已删除邮件";

                case Model.EmailBoxType.DealedDeleted:
                    return "已删除邮件";

                case Model.EmailBoxType.Dealling:
                    return "待处理邮件";

                case Model.EmailBoxType.Dealed:
                    return "已处理邮件";

                case Model.EmailBoxType.Sended:
                    return "已发送邮件";

                case Model.EmailBoxType.Draft:
                    return "草稿箱";
            }
            return str;
        }

        /// <summary>
        /// A click passes the view as sender, so ShowEmailInfo marks unread mail read.
        /// </summary>
        private void gdVeMails_Click(object sender, EventArgs e)
        {
            if (!this.m_isDeleting)
            {
                this.ShowEmailInfo(sender);
            }
        }

        /// <summary>
        /// Rows whose Read column (index 1) is "0" are drawn bold, and rows whose TimeOut column
        /// (index 14) is "1" are drawn red. Both values are compared as text.
        /// </summary>
        private void gdVeMails_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (this.gdVeMails.GetRowCellValue(e.RowHandle, this.gdVeMails.Columns[1]).ToString().Equals("0"))
            {
                e.Appearance.Font = new System.Drawing.Font(this.gdVeMails.Appearance.Row.Font, System.Drawing.FontStyle.Bold);
            }
            string str = this.gdVeMails.GetRowCellValue(e.RowHandle, this.gdVeMails.Columns[14]).ToString();
            if (str == "1")
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// The grid raises this with the view as sender. ShowRecord, SelectAnotherRow and the
        /// selection handler call it directly with null, and the null sender keeps these
        /// programmatic selections from marking mail read.
        /// </summary>
        private void gdVeMails_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (!this.m_isDeleting)
            {
                this.ShowEmailInfo(sender);
            }
        }

        /// <summary>
        /// Double-click opens mail only in the Draft box, through the open handler.
        /// </summary>
        private void gdVeMails_DoubleClick(object sender, EventArgs e)
        {
            if (!this.m_isDeleting && (this.m_BoxType == Model.EmailBoxType.Draft))
            {
                this.barButtonItem3_ItemClick(null, null);
            }
        }

        /// <summary>
        /// Ctrl+A selects all rows. KeyValue 8 (Backspace) and 0x2e (Delete) soft-delete the
        /// selection. Ctrl+A does not return early, but A is neither key, so no delete follows.
        /// </summary>
        private void gdVeMails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!this.m_isDeleting)
                {
                    if (e.Control && (e.KeyCode == Keys.A))
                    {
                        this.gdVeMails.SelectAll();
                    }
                    bool flag = false;
                    switch (e.KeyValue)
                    {
                        case 8:
                            flag = true;
                            break;

                        case 0x2e:
                            flag = true;
                            break;
                    }
                    if (flag)
                    {
                        this.barbntDelete_ItemClick(null, null);
                    }
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "键盘操作删除联系人，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Builds the context menu for the current box. Link indexes follow popEmails' list: 0
        /// open, 1 revert, 2 transmit, 3 reversion, 4 delete, 5 delete completely, 6 new email, 7
        /// archive. Links 0 and 7 are hidden first and each listed case sets links 1 to 5, so only
        /// link 6 keeps whatever it had.
        /// </summary>
        private void gdVeMails_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && ((this.gdVeMails.SelectedRowsCount > 0) && this.gdVeMails.IsDataRow(this.gdVeMails.FocusedRowHandle)))
            {
                this.popEmails.ItemLinks[0].Visible = false;
                this.popEmails.ItemLinks[7].Visible = false;
                switch (this.m_BoxType)
                {
                    case Model.EmailBoxType.Garbage:
                        this.PublicMenu();
                        break;

                    case Model.EmailBoxType.Incepted:
                        this.popEmails.ItemLinks[1].Visible = true;
                        this.popEmails.ItemLinks[2].Visible = true;
                        this.popEmails.ItemLinks[3].Visible = false;
                        this.popEmails.ItemLinks[4].Visible = true;
                        this.popEmails.ItemLinks[5].Visible = true;
                        break;

                    case Model.EmailBoxType.Deleted:
                        this.popEmails.ItemLinks[1].Visible = false;
                        this.popEmails.ItemLinks[2].Visible = false;
                        this.popEmails.ItemLinks[3].Visible = true;
                        this.popEmails.ItemLinks[4].Visible = true;
                        this.popEmails.ItemLinks[5].Visible = false;
                        break;

                    case Model.EmailBoxType.DealedDeleted:
                        this.PublicMenu();
                        break;

                    // Dealling shows revert, transmit and archive, with no delete entries.
                    case Model.EmailBoxType.Dealling:
                        this.popEmails.ItemLinks[1].Visible = true;
                        this.popEmails.ItemLinks[2].Visible = true;
                        this.popEmails.ItemLinks[3].Visible = false;
                        this.popEmails.ItemLinks[4].Visible = false;
                        this.popEmails.ItemLinks[5].Visible = false;
                        this.popEmails.ItemLinks[7].Visible = true;
                        break;

                    case Model.EmailBoxType.Dealed:
                        this.PublicMenu();
                        break;

                    case Model.EmailBoxType.Sended:
                        this.PublicMenu();
                        break;

                    // Draft turns on open first, then applies the shared set.
                    case Model.EmailBoxType.Draft:
                        this.popEmails.ItemLinks[0].Visible = true;
                        this.PublicMenu();
                        break;
                }
                Point point = new Point(Cursor.Position.X, Cursor.Position.Y);
                this.popEmails.ShowPopup(point);
            }
        }

        /// <summary>
        /// Flips the sort direction of column index. An Up arrow means sort ascending and set the
        /// arrow to Down; any other kind sorts descending and sets Up. The designer starts the
        /// arrow at Up while Received is sorted descending, so the first toggle gives ascending.
        /// The order label uses its two special texts only when m_GroupIndex is 6.
        /// </summary>
        private void GroupByDatetime(int index)
        {
            try
            {
                if (this.btnOrder.Properties.Buttons[0].Kind == ButtonPredefines.Up)
                {
                    this.gdVeMails.Columns[index].SortOrder = ColumnSortOrder.Ascending;
                    this.btnOrder.Properties.Buttons[0].Kind = ButtonPredefines.Down;
                    if (this.m_GroupIndex == 6)
                    {
                        this.lblGroupKey.Text = "从旧到新";
                    }
                    else
                    {
                        this.lblGroupKey.Text = "重新排列";
                    }
                }
                else
                {
                    this.gdVeMails.Columns[index].SortOrder = ColumnSortOrder.Descending;
                    this.btnOrder.Properties.Buttons[0].Kind = ButtonPredefines.Up;
                    if (this.m_GroupIndex == 6)
                    {
                        this.lblGroupKey.Text = "从新到旧";
                    }
                    else
                    {
                        this.lblGroupKey.Text = "重新排列";
                    }
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "显示排序的列信息出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Clears the marks on barCheckItem1 to barCheckItem6, records the column, updates the sort
        /// label and checks the matching item. It then applies the choice through btnOrder_Click,
        /// which also flips the direction, so picking the same field twice alternates ascending and
        /// descending. Indexes outside 1 to 6 only clear the marks.
        /// </summary>
        private void getText(int culomnindex)
        {
            try
            {
                this.barCheckItem1.Checked = false;
                this.barCheckItem2.Checked = false;
                this.barCheckItem3.Checked = false;
                this.barCheckItem4.Checked = false;
                this.barCheckItem5.Checked = false;
                this.barCheckItem6.Checked = false;
                this.m_GroupIndex = culomnindex;
                this.lblGroupCulom.Text = "排序字段：" + this.m_GroupText;
                switch (culomnindex)
                {
                    case 1:
                        this.barCheckItem2.Checked = true;
                        this.btnOrder_Click(null, null);
                        return;

                    case 2:
                        this.barCheckItem3.Checked = true;
                        this.btnOrder_Click(null, null);
                        return;

                    case 3:
                        this.barCheckItem4.Checked = true;
                        this.btnOrder_Click(null, null);
                        return;

                    case 4:
                        this.barCheckItem5.Checked = true;
                        this.btnOrder_Click(null, null);
                        return;

                    case 5:
                        this.barCheckItem6.Checked = true;
                        this.btnOrder_Click(null, null);
                        return;

                    case 6:
                        this.barCheckItem7.Checked = true;
                        this.btnOrder_Click(null, null);
                        return;
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "取邮件的排序菜单的 text，重新设置菜单的被选选项出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Copies the chosen history entry into the search box in black, so it reads as typed text
        /// rather than placeholder.
        /// </summary>
        private void HistorySearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btneResearch.ForeColor = System.Drawing.Color.Black;
            this.btneResearch.Text = e.Item.Caption.ToString();
        }

        /// <summary>
        /// The default sort field is column 5 (Received), matching the designer's descending sort.
        /// Headers start hidden until eMails_SizeChanged decides.
        /// </summary>
        private void IniText()
        {
            this.gdVeMails.OptionsView.ShowColumnHeaders = false;
            this.m_GroupIndex = 5;
            this.m_GroupText = this.barCheckItem6.Caption.ToString();
            this.barCheckItem6.Checked = true;
            this.lblGroupCulom.Text = "排序字段：" + this.m_GroupText;
        }

        /// <summary>
        /// Adds two fixed entries to the history popup, each of which fills the search box through
        /// HistorySearch_ItemClick.
        /// </summary>
        private void InitialHistoryMenu()
        {
            try
            {
                BarButtonItem itm = new BarButtonItem();
                itm.Caption = "sam.taylor";
                itm.ItemClick += new ItemClickEventHandler(this.HistorySearch_ItemClick);
                this.popupMHistory.AddItem(itm);
                BarButtonItem item2 = new BarButtonItem();
                item2.Caption = "alex.morgan";
                item2.ItemClick += new ItemClickEventHandler(this.HistorySearch_ItemClick);
                this.popupMHistory.AddItem(item2);
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "取邮件曾经查询过的信息，生成弹出菜单出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Opens the control on the Dealling box without a wait dialog. It then overwrites the
        /// label and search text with GetGroupCaption's caption, replacing what ChangeBoxText set.
        /// </summary>
        public void InitialEmails()
        {
            this.m_BoxType = Model.EmailBoxType.Dealling;
            this.ShowEmails(false);
            this.lblBox.Text = this.GetGroupCaption(this.m_BoxType);
            this.btneResearch.Text = "搜索　" + this.lblBox.Text;
        }

        /// <summary>
        /// Builds and shows a modal note dialog. It returns the edited text on OK and the cancel
        /// caption otherwise, including when the window is closed. The finally block disposes the
        /// form even if ShowDialog throws.
        /// </summary>
        private string InputBox(string Caption, string Hint, string Default)
        {
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Width = 250;
            form.Height = 180;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.Text = Caption;
            LabelControl control = new LabelControl();
            control.Text = Hint;
            control.Left = 10;
            control.Top = 10;
            control.Parent = form;
            control.AutoSize = true;
            MemoEdit edit = new MemoEdit();
            edit.Left = 10;
            edit.Top = 30;
            edit.Width = 220;
            edit.Height = 80;
            edit.Parent = form;
            edit.Text = Default;
            edit.SelectAll();
            SimpleButton button = new SimpleButton();
            button.Left = 55;
            button.Top = 0x73;
            button.Parent = form;
            button.Text = "确定";
            form.AcceptButton = button;
            button.DialogResult = DialogResult.OK;
            SimpleButton button2 = new SimpleButton();
            button2.Left = 0x9b;
            button2.Top = 0x73;
            button2.Parent = form;
            button2.Text = "取消";
            button2.DialogResult = DialogResult.Cancel;
            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return edit.Text;
                }
                return "取消";
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Raises the host event stamped with the current box. Only archiving fills the start-time,
        /// handled-time and note strings.
        /// </summary>
        private void InformEvent(OperationType ot, string eMailid, string eMailServiceStartTime, string eMailDealedTime, string eMailPigeonholeMemo)
        {
            if (this.m_OnEmailOperation != null)
            {
                this.m_OnEmailOperation(this.m_BoxType, ot, eMailid, eMailServiceStartTime, eMailDealedTime, eMailPigeonholeMemo);
            }
        }

        /// <summary>
        /// Retrieves from one account only. The id stays in m_EmailAccountID until the retrieval
        /// ends.
        /// </summary>
        public void InceptEmails(string accountid)
        {
            this.m_EmailAccountID = accountid;
            this.InceptEmails();
        }

        /// <summary>
        /// Refuses to start while a retrieval is running; otherwise it shows a notice and starts
        /// one.
        /// </summary>
        public void InceptEmails()
        {
            if (!this.m_IIfInIncept)
            {
                Util.DisplayInfo("系统提示", "收取邮件已转至后台运行，您可以在显示邮件的列表下方打开收取邮件的信息窗口，查看收取信息。", null, 10, null, RemindType.DEFAULT);
                this.InceptEmailsThread();
            }
            else
            {
                MessageBox.Show("正在收取邮件，请稍候...");
            }
        }

        /// <summary>
        /// Collects every account, or only the one in m_EmailAccountID. With at least one account
        /// it starts a hidden retrieval form whose events drive progress and completion; with none
        /// it offers account setup. The running flag and counters are reset before
        /// StartReceiveEmails, so the first callbacks see a clean state. On error the flag and
        /// account are cleared so a retrieval can be tried again.
        /// </summary>
        private void InceptEmailsThread()
        {
            try
            {
                List<Model.EmailAccount> requestsInWindow = null;
                if (this.m_EmailAccountID.Equals(""))
                {
                    requestsInWindow = this.m_Demail.GetEmailAccountList();
                }
                else
                {
                    requestsInWindow = new List<Model.EmailAccount>();
                    Model.EmailAccount emailAccount = this.m_Demail.GetEmailAccount(this.m_EmailAccountID);
                    requestsInWindow.Add(emailAccount);
                }
                if ((requestsInWindow != null) && (requestsInWindow.Count > 0))
                {
                    this.m_IIfInIncept = true;
                    this.m_RetrieveEmailSize = 0.0;
                    this.m_EmailSize = 0;
                    this.lblProgress.Text = "准备收取中...";
                    this.progressBarEmail.Visible = true;
                    this.m_RetrieveForm = new JALLEVIO.EmailControl.frm_RetrieveEmails(requestsInWindow);
                    this.m_RetrieveForm.Hide();
                    if (this.m_RetrieveForm == null)
                    {
                        this.m_IIfInIncept = false;
                        this.m_EmailAccountID = "";
                        MessageBox.Show("连接邮件服务器失败！", "系统提示");
                    }
                    else
                    {
                        this.m_RetrieveForm.OnReceiveEmail += new frm_RetrieveEmails.ReceiveEmailEvent(this.re_OnReceiveEmail);
                        this.m_RetrieveForm.OnEmailProcess += new JALLEVIO.EmailControl.frm_RetrieveEmails.EmailProcess(this.re_OnEmailProcess);
                        this.m_RetrieveForm.StartReceiveEmails();
                    }
                }
                else
                {
                    this.SetAccount();
                }
            }
            catch (Exception exception)
            {
                this.m_IIfInIncept = false;
                this.m_EmailAccountID = "";
                Util.WriterLog(System.DateTime.Now.ToString() + "启动邮件接收，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Keeps the progress label right-aligned with a 10-pixel margin.
        /// </summary>
        private void progressBarEmail_SizeChanged(object sender, EventArgs e)
        {
            this.lblProgress.Left = (this.progressBarEmail.Width - this.lblProgress.Width) - 10;
        }

        /// <summary>
        /// Double-clicking the progress text shows the hidden retrieval form with its details.
        /// </summary>
        private void lblProgress_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_RetrieveForm != null)
            {
                this.m_RetrieveForm.Show();
            }
        }

        /// <summary>
        /// Menu set shared by most boxes: among links 1 to 5, only delete is visible.
        /// </summary>
        private void PublicMenu()
        {
            this.popEmails.ItemLinks[1].Visible = false;
            this.popEmails.ItemLinks[2].Visible = false;
            this.popEmails.ItemLinks[3].Visible = false;
            this.popEmails.ItemLinks[4].Visible = true;
            this.popEmails.ItemLinks[5].Visible = false;
        }

        /// <summary>
        /// A right-click on the sort panel opens the sort-field menu at the cursor.
        /// </summary>
        private void pnlEmailOrder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                System.Drawing.Point location = new System.Drawing.Point();
                location.X = Cursor.Position.X;
                location.Y = Cursor.Position.Y;
                this.popmGroup.ShowPopup(location);
            }
        }

        /// <summary>
        /// The item's Tag picks the account. "AllAccount" retrieves from all accounts, and any
        /// other tag is used as an account id.
        /// </summary>
        private void ReceiveEmail_ItemClick(object sender, ItemClickEventArgs e)
        {
            string str = e.Item.Tag.ToString();
            if (str.Equals("AllAccount"))
            {
                this.InceptEmails();
            }
            else
            {
                this.InceptEmails(str);
            }
        }

        /// <summary>
        /// Per-chunk callback where value is the size just received. It is moved to the UI thread,
        /// and it is ignored when value is zero or before a non-zero message count was reported.
        /// </summary>
        private void re_OnEmailProcess(int value)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new DOnEmailProcess(this.re_OnEmailProcess), new object[] { value });
            }
            else if ((value > 0) && (this.m_EmailCount > 0))
            {
                this.SetProgress(this.m_EmailSize, value);
            }
        }

        /// <summary>
        /// Retrieval state handler, run on the UI thread. Connect stores the message count and, for
        /// zero, shuts the retrieval down. Size stores the total and shows 0%. Any other state ends
        /// the retrieval: the form is closed, the Incepted box is loaded and the host gets an
        /// incept event.
        /// </summary>
        private void re_OnReceiveEmail(frm_RetrieveEmails.ReceiveState State, int count)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new DOnReceiveEmail(this.re_OnReceiveEmail), new object[] { State, count });
            }
            else if (State == frm_RetrieveEmails.ReceiveState.Connect)
            {
                this.m_EmailCount = count;
                if (count == 0)
                {
                    MessageBox.Show("没有可收取的邮件", "系统提示");
                    this.m_IIfInIncept = false;
                    this.m_EmailAccountID = "";
                    this.m_RetrieveForm.Close();
                    this.m_RetrieveForm.Dispose();
                    this.m_RetrieveForm = null;
                    this.progressBarEmail.Visible = false;
                }
            }
            else if (State == frm_RetrieveEmails.ReceiveState.Size)
            {
                this.m_EmailSize = count;
                this.SetProgress(this.m_EmailSize, 0);
            }
            else
            {
                this.progressBarEmail.Visible = false;
                this.m_IIfInIncept = false;
                this.m_EmailAccountID = "";
                this.m_RetrieveForm.Close();
                this.m_RetrieveForm.Dispose();
                this.m_BoxType = Model.EmailBoxType.Incepted;
                this.ShowDatas(this.m_BoxType, true);
                this.InformEvent(OperationType.incept, "", "", "", "");
            }
        }

        /// <summary>
        /// Opens the send form with the revert flag. Blank ids do nothing.
        /// </summary>
        public void RevertEmail(string eMailId)
        {
            if (!eMailId.Trim().Equals(""))
            {
                this.EmailOperation(true, eMailId);
            }
        }

        /// <summary>
        /// Revert with an empty id, passed straight to EmailOperation.
        /// </summary>
        public void RevertEmail()
        {
            this.EmailOperation(true, "");
        }

        /// <summary>
        /// Refocuses after a row left the list, based on the old handle. With one row left it
        /// focuses row 0. Otherwise it keeps the same handle if it still exists, which now holds
        /// the next row, or else takes the one before. Example: five rows, handle 4 removed, four
        /// remain; 4 is not below 4, so handle 3 is focused.
        /// </summary>
        private void SelectAnotherRow(int currentHandle)
        {
            // The delete thread reaches this too; the grid is changed on the UI thread only.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action<int>(this.SelectAnotherRow), new object[] { currentHandle });
                return;
            }
            if (this.gdVeMails.DataRowCount == 1)
            {
                this.gdVeMails.FocusedRowHandle = 0;
                this.gdVeMails.SelectRow(0);
                this.gdVeMails_CustomRowCellEditForEditing(null, null);
            }
            else if (this.gdVeMails.DataRowCount > currentHandle)
            {
                this.gdVeMails.FocusedRowHandle = currentHandle;
                this.gdVeMails.SelectRow(currentHandle);
                this.gdVeMails_CustomRowCellEditForEditing(null, null);
            }
            else
            {
                this.gdVeMails.FocusedRowHandle = currentHandle - 1;
                this.gdVeMails.SelectRow(currentHandle - 1);
                this.gdVeMails_CustomRowCellEditForEditing(null, null);
            }
        }

        /// <summary>
        /// Clears the retrieval flags and offers to open account settings. Any answer except No
        /// opens them.
        /// </summary>
        private void SetAccount()
        {
            this.m_IIfInIncept = false;
            this.m_EmailAccountID = "";
            if (MessageBox.Show(this, "没有设置邮件服务信息，是否现在开始设置？", "系统提示", MessageBoxButtons.YesNo) != DialogResult.No)
            {
                this.SetEmailAccount();
            }
        }

        public void SetEmailAccount()
        {
            JALLEVIO.EmailControl.frm_emailManagerment management = new JALLEVIO.EmailControl.frm_emailManagerment();
            management.ShowDialog();
        }

        /// <summary>
        /// Adds size to the running total. While the total does not exceed m_EmailSize, it shows
        /// the ratio to totalSize rounded to two decimals and then truncated to a percent. Example:
        /// total 4000 with 1000 received gives 0.25, shown as 25%.
        /// </summary>
        private void SetProgress(int totalSize, int size)
        {
            this.m_RetrieveEmailSize += size;
            if (this.m_RetrieveEmailSize <= m_EmailSize)
            {
                double num = this.m_RetrieveEmailSize / ((double)totalSize);
                num = Math.Round(num, 2);
                int num2 = (int)Math.Truncate((double)(num * 100.0));
                this.lblProgress.Text = "已完成 " + num2.ToString() + "%";
            }
        }

        /// <summary>
        /// Keyword search in box btype, moved onto the UI thread when needed. The query text is
        /// read from the search box itself when the method runs. A wait dialog always shows, and a
        /// null result clears the grid and the pane.
        /// </summary>
        private void ShowDatas(Model.EmailBoxType btype, string key)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new DShowEmailData(this.ShowDatas), new object[] { btype, key });
            }
            else
            {
                WaitDialogForm form = new WaitDialogForm();
                form.Caption = "正在读取邮件数据，请稍候...";
                DataSet dataSource = new DataSet();
                dataSource = this.m_Demail.SearchEmails(btype, this.btneResearch.Text.Trim());
                if (dataSource != null)
                {
                    this.gdControleMails.DataSource = dataSource.Tables[0].DefaultView;
                    this.gdControleMails.RefreshDataSource();
                    if (this.gdVeMails.DataRowCount > 0)
                    {
                        this.gdVeMails.ExpandAllGroups();
                        this.ShowRecord();
                    }
                    else
                    {
                        this.ClearEmailInfo();
                    }
                    this.ChangeBoxText(this.m_BoxType);
                }
                else
                {
                    this.gdControleMails.DataSource = null;
                    this.gdControleMails.RefreshDataSource();
                    this.ClearEmailInfo();
                }
                form.Close();
            }
        }

        /// <summary>
        /// Switches to box eType. m_BoxType is updated first because ShowDatas uses it for the
        /// expire column and box texts; then the box reloads with the wait dialog.
        /// </summary>
        public void ShowEmails(Model.EmailBoxType eType)
        {
            try
            {
                this.m_BoxType = eType;
                this.lblBox.Text = this.GetGroupCaption(eType);
                this.btneResearch.Text = "搜索　" + this.lblBox.Text;
                this.ShowDatas(eType, true);
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "根据组从数据库里取邮件出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Reloads the current box; isShowInfo controls the wait dialog.
        /// </summary>
        public void ShowEmails(bool isShowInfo)
        {
            try
            {
                this.ShowDatas(this.m_BoxType, isShowInfo);
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "根据组从数据库里取邮件出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Loads every mail of the box into the grid, on the caller's thread. The wait dialog
        /// appears only when the control is visible and isShowInfo is set. With rows, groups are
        /// expanded and the first row is shown; with no rows or a null result, the pane is cleared.
        /// </summary>
        private void ShowDatas(Model.EmailBoxType btype, bool isShowInfo)
        {
            // Uses m_BoxType rather than btype; every shown caller sets m_BoxType to btype before
            // calling.
            this.VisibleExpire(this.m_BoxType);
            WaitDialogForm form = null;
            if (this.Visible)
            {
                if (isShowInfo)
                {
                    form = new WaitDialogForm();
                    form.Caption = "正在读取邮件数据，请稍候...";
                }
            }
            DataSet dataSource = new DataSet();
            dataSource = this.m_Demail.SearchEmails(btype);
            if (dataSource != null)
            {
                this.gdControleMails.DataSource = dataSource.Tables[0].DefaultView;
                this.gdControleMails.RefreshDataSource();
                if (this.gdVeMails.DataRowCount > 0)
                {
                    this.gdVeMails.ExpandAllGroups();
                    this.ShowRecord();
                }
                else
                {
                    this.ClearEmailInfo();
                }
                this.ChangeBoxText(this.m_BoxType);
            }
            else
            {
                this.gdControleMails.DataSource = null;
                this.gdControleMails.RefreshDataSource();
                this.ClearEmailInfo();
            }
            if (form != null)
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Pushes the focused row's id to the detail pane and records it. Unread rows, where Read
        /// is "0", are marked read in storage and in the grid only when sender is non-null, which
        /// means the grid raised the event. A negative handle, such as a group row, clears the
        /// pane.
        /// </summary>
        private void ShowEmailInfo(object sender)
        {
            try
            {
                int focusedRowHandle = this.gdVeMails.FocusedRowHandle;
                if (focusedRowHandle >= 0)
                {
                    if (this.gdVeMails.IsDataRow(focusedRowHandle))
                    {
                        DataRow row = this.gdVeMails.GetDataRow(focusedRowHandle);
                        if (!row[0].ToString().Equals(""))
                        {
                            if (this.m_Mailinfo != null)
                            {
                                this.m_Mailinfo.SetDataInfo(row[0].ToString());
                            }
                            this.m_Emailid = row[0].ToString();
                            if (row[1].ToString() == "0")
                            {
                                if (sender != null)
                                {
                                    this.ChangeOperation(row[0].ToString());
                                    this.gdVeMails.SetRowCellValue(focusedRowHandle, this.gdVeMails.Columns[1], 1);
                                    this.gdVeMails.RefreshRow(focusedRowHandle);
                                }
                            }
                        }
                    }
                }
                else if (this.m_Mailinfo != null)
                {
                    this.m_Mailinfo.SetDataInfo("");
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "选中邮件，显示其详细信息出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Focuses and shows the first row, but only when a detail pane is attached.
        /// </summary>
        private void ShowRecord()
        {
            if ((this.gdVeMails.RowCount > 0) && (this.m_Mailinfo != null))
            {
                this.gdVeMails.FocusedRowHandle = 0;
                this.gdVeMails.SelectRow(0);
                this.gdVeMails_CustomRowCellEditForEditing(null, null);
            }
        }

        /// <summary>
        /// Opens the send form with the revert flag false. Blank ids do nothing.
        /// </summary>
        public void TransmitEmail(string eMailId)
        {
            if (!eMailId.Trim().Equals(""))
            {
                this.EmailOperation(false, eMailId);
            }
        }

        /// <summary>
        /// Opens a stored email in the send form with the account from GetEmailAccount; without an
        /// account the user is offered setup. When the form finishes,
        /// frmSendEmail_OnEmailOperation_Inner reloads the list.
        /// </summary>
        public void OpenEmail(string eMailId)
        {
            if (!eMailId.Trim().Equals(""))
            {
                Model.EmailAccount accFirst = this.GetEmailAccount();
                if (accFirst != null)
                {
                    JALLEVIO.EmailControl.frm_SendEmail email = new JALLEVIO.EmailControl.frm_SendEmail(accFirst, eMailId);
                    email.OnEmailOperation_Inner += new JALLEVIO.EmailControl.frm_SendEmail.Operation_Inner(this.frmSendEmail_OnEmailOperation_Inner);
                    email.Show();
                }
                else
                {
                    this.SetAccount();
                }
            }
        }

        /// <summary>
        /// Shared by revert and transmit. The host is told about a send as soon as the form is
        /// shown, before anything is sent, and again later by the form's own callback.
        /// </summary>
        private void EmailOperation(bool isRevert, string emailid)
        {
            try
            {
                Model.EmailAccount accFirst = this.GetEmailAccount();
                if (accFirst != null)
                {
                    JALLEVIO.EmailControl.frm_SendEmail email = new JALLEVIO.EmailControl.frm_SendEmail(accFirst, emailid, isRevert);
                    email.OnEmailOperation_Inner += new JALLEVIO.EmailControl.frm_SendEmail.Operation_Inner(this.frmSendEmail_OnEmailOperation_Inner);
                    email.Show();
                    this.InformEvent(OperationType.send, emailid, "", "", "");
                }
                else
                {
                    this.SetAccount();
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "实例化邮件发送窗口，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Column 7 (ExpireTime) is shown for Dealling, Dealed and DealedDeleted and hidden
        /// otherwise. The caption of column 5 is set only on the hidden path, so those three boxes
        /// keep the caption left by the previous box.
        /// </summary>
        private void VisibleExpire(Model.EmailBoxType bType)
        {
            try
            {
                Model.EmailBoxType type = bType;
                switch (type)
                {
                    case Model.EmailBoxType.Dealling:
                        this.gdVeMails.Columns[7].Visible = true;
                        return;

                    case Model.EmailBoxType.Dealed:
                        this.gdVeMails.Columns[7].Visible = true;
                        return;

                    case Model.EmailBoxType.DealedDeleted:
                        this.gdVeMails.Columns[7].Visible = true;
                        return;
                }
                this.gdVeMails.Columns[7].Visible = false;
                if (bType == Model.EmailBoxType.Draft)
                {
                    this.gdVeMails.Columns[5].Caption = "保存时间";
                }
                else if (bType == Model.EmailBoxType.Sended)
                {
                    this.gdVeMails.Columns[5].Caption = "发送时间";
                }
                else
                {
                    this.gdVeMails.Columns[5].Caption = "接收时间";
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "控制时限列的可见性出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// New blank email. The host is told about a send with an empty id as soon as the form
        /// opens.
        /// </summary>
        public void WriteEmails()
        {
            try
            {
                Model.EmailAccount accFirst = this.GetEmailAccount();
                if (accFirst != null)
                {
                    JALLEVIO.EmailControl.frm_SendEmail email = new JALLEVIO.EmailControl.frm_SendEmail(accFirst);
                    email.OnEmailOperation_Inner += new JALLEVIO.EmailControl.frm_SendEmail.Operation_Inner(this.frmSendEmail_OnEmailOperation_Inner);
                    email.Show();
                    this.InformEvent(OperationType.send, "", "", "", "");
                }
                else
                {
                    this.SetAccount();
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + " 写新邮件，实例化邮件发送窗口，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Same as WriteEmails() but passes the given list to the form.
        /// </summary>
        public void WriteEmails(List<string> eMails)
        {
            try
            {
                Model.EmailAccount accFirst = this.GetEmailAccount();
                if (accFirst != null)
                {
                    JALLEVIO.EmailControl.frm_SendEmail email = new JALLEVIO.EmailControl.frm_SendEmail(accFirst, eMails);
                    email.OnEmailOperation_Inner += new JALLEVIO.EmailControl.frm_SendEmail.Operation_Inner(this.frmSendEmail_OnEmailOperation_Inner);
                    email.Show();
                    this.InformEvent(OperationType.send, "", "", "", "");
                }
                else
                {
                    this.SetAccount();
                }
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + " 写新邮件，实例化邮件发送窗口，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Pass-through the host uses to store a received email. The second argument is passed as
        /// null, and errors are only logged.
        /// </summary>
        public void SaveEmail(Email em)
        {
            try
            {
                this.m_Demail.SaveEmail(em, null);
            }
            catch (Exception exception)
            {
                Util.WriterLog(System.DateTime.Now.ToString() + "主程序调用，保存收到的邮件 ，出错：　" + exception.Message.ToString(), "userinfo.log");
            }
        }

        /// <summary>
        /// Above 340 pixels wide, the grid shows column headers and the sort panel is hidden; when
        /// narrower, the panel takes the place of the headers. The search box width leaves 0x5d
        /// (93) pixels, its left offset of 92 plus one.
        /// </summary>
        private void eMails_SizeChanged(object sender, EventArgs e)
        {
            if (base.Width > 340)
            {
                this.gdVeMails.OptionsView.ShowColumnHeaders = true;
                this.pnlEmailOrder.Visible = false;
            }
            else
            {
                this.gdVeMails.OptionsView.ShowColumnHeaders = false;
                this.pnlEmailOrder.Visible = true;
            }
            this.btneResearch.Width = base.Width - 0x5d;
            this.progressBarEmail.Top = base.Height / 2;
            this.progressBarEmail.Left = (base.Width / 2) - (this.progressBarEmail.Width / 2);
        }

        /// <summary>
        /// Worker body. It deletes each queued id, then clears the flag and the queue, tells the
        /// host, and refocuses near lastIndex through the UI thread. On any exception it resets the
        /// queue and flag without telling the host.
        /// </summary>
        private void ThreadDeleteEM(bool isComDel, int lastIndex)
        {
            try
            {
                foreach (string str in this.m_emidList)
                {
                    this.DealDeleteEmail(str, isComDel);
                    Application.DoEvents();
                }
                this.m_isDeleting = false;
                this.m_emidList.Clear();
                this.InformEvent(OperationType.delete, "", "", "", "");
                this.SelectAnotherRow(lastIndex);
            }
            catch
            {
                this.m_emidList.Clear();
                this.m_isDeleting = false;
            }
        }

        /// <summary>
        /// Follows the selection into the detail pane. The direct call uses a null sender, so a
        /// selection change alone never marks mail read.
        /// </summary>
        private void gdVeMails_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (!this.m_isDeleting && (this.gdVeMails.DataRowCount > 0))
            {
                this.GetCurrentEmailid();
                this.gdVeMails_CustomRowCellEditForEditing(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of gdVeMails.Columns.AddRange fixes the column indexes used
        /// throughout: 0 id, 1 Read, 2 HasAttachment, 3 FromName, 4 Subject, 5 Received, 6
        /// EmailSize, 7 ExpireTime, 14 TimeOut. popEmails' link order fixes the menu indexes in
        /// gdVeMails_MouseUp. The view starts grouped and sorted descending on Received, with
        /// multi-select on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eMails));
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            StyleFormatCondition styleFormatCondition1 = new StyleFormatCondition();
            this.gridColumn2 = new GridColumn();
            this.repositoryItemImageComboBox2 = new RepositoryItemImageComboBox();
            this.imageList2 = new ImageList(this.components);
            this.panelControl2 = new PanelControl();
            this.lblBox = new LabelControl();
            this.pictureEdit1 = new PictureEdit();
            this.btneResearch = new ButtonEdit();
            this.imageList1 = new ImageList(this.components);
            this.pnlEmailOrder = new PanelControl();
            this.lblGroupKey = new LabelControl();
            this.btnOrder = new ButtonEdit();
            this.lblGroupCulom = new LabelControl();
            this.gdControleMails = new GridControl();
            this.gdVeMails = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.repositoryItemImageComboBox3 = new RepositoryItemImageComboBox();
            this.gridColumn5 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            this.gridColumn7 = new GridColumn();
            this.ExpireTime = new GridColumn();
            this.EmailAccount = new GridColumn();
            this.From = new GridColumn();
            this.DoAgent = new GridColumn();
            this.EmailType = new GridColumn();
            this.EmailNote = new GridColumn();
            this.Contents = new GridColumn();
            this.TimeOut = new GridColumn();
            this.repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            this.popmGroup = new PopupMenu(this.components);
            this.barCheckItem2 = new BarCheckItem();
            this.barCheckItem3 = new BarCheckItem();
            this.barCheckItem4 = new BarCheckItem();
            this.barCheckItem5 = new BarCheckItem();
            this.barCheckItem6 = new BarCheckItem();
            this.barCheckItem7 = new BarCheckItem();
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barCheckItem1 = new BarCheckItem();
            this.barStaticItem2 = new BarStaticItem();
            this.barstaticReturn = new BarStaticItem();
            this.barstaticTransmit = new BarStaticItem();
            this.barStaticdelete = new BarStaticItem();
            this.barStaticrevert = new BarStaticItem();
            this.barbntRevert = new BarButtonItem();
            this.barbmtTransmit = new BarButtonItem();
            this.barbntReversion = new BarButtonItem();
            this.barbntDelete = new BarButtonItem();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barStaticItem3 = new BarStaticItem();
            this.btnSignDealed = new BarButtonItem();
            this.btnSignDealing = new BarButtonItem();
            this.barbntOpen = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barCheckItem8 = new BarCheckItem();
            this.barLinkContainerItem1 = new BarLinkContainerItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem();
            this.barBtnDelComplete = new BarButtonItem();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.barStaticItem1 = new BarStaticItem();
            this.barSubItem1 = new BarSubItem();
            this.barEditItem1 = new BarEditItem();
            this.barListItem1 = new BarListItem();
            this.barToolbarsListItem1 = new BarToolbarsListItem();
            this.popupMHistory = new PopupMenu(this.components);
            this.popEmails = new PopupMenu(this.components);
            this.progressBarEmail = new PanelControl();
            this.lblProgress = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btneResearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmailOrder)).BeginInit();
            this.pnlEmailOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdControleMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdVeMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popmGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarEmail)).BeginInit();
            this.progressBarEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Read";
            this.gridColumn2.ColumnEdit = this.repositoryItemImageComboBox2;
            this.gridColumn2.FieldName = "Read";
            this.gridColumn2.ImageIndex = 1;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.OptionsColumn.ShowCaption = false;
            this.gridColumn2.ToolTip = "Icon";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 25;
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.GlyphAlignment = HorzAlignment.Center;
            this.repositoryItemImageComboBox2.Items.AddRange(new ImageComboBoxItem[] {
                new ImageComboBoxItem("Unread", 0, 3),
                new ImageComboBoxItem("Read", 1, 2)});
            this.repositoryItemImageComboBox2.LargeImages = this.imageList2;
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "DevExpress.XtraGrid.Demos.Images.high.gif");
            this.imageList2.Images.SetKeyName(6, "6.gif");
            this.imageList2.Images.SetKeyName(7, "11.bmp");
            this.imageList2.Images.SetKeyName(8, "contact-info.png");
            this.imageList2.Images.SetKeyName(9, "28.png");
            this.imageList2.Images.SetKeyName(10, "BO_Scheduler.png");
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblBox);
            this.panelControl2.Controls.Add(this.pictureEdit1);
            this.panelControl2.Controls.Add(this.btneResearch);
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Location = new Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(339, 25);
            this.panelControl2.TabIndex = 3;
            // 
            // lblBox
            // 
            this.lblBox.Location = new Point(31, 5);
            this.lblBox.Name = "lblBox";
            this.lblBox.Size = new Size(36, 14);
            this.lblBox.TabIndex = 2;
            this.lblBox.Text = RECEIVE_BOX_CAPTION;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
            this.pictureEdit1.Location = new Point(3, 3);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new Size(20, 18);
            this.pictureEdit1.TabIndex = 1;
            // 
            // btneResearch
            // 
            this.btneResearch.EditValue = RECEIVE_BOX;
            this.btneResearch.ImeMode = ImeMode.On;
            this.btneResearch.Location = new Point(92, 2);
            this.btneResearch.Name = "btneResearch";
            this.btneResearch.Properties.Appearance.ForeColor = Color.DarkGray;
            this.btneResearch.Properties.Appearance.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseImage = true;
            this.btneResearch.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, ((Image)(resources.GetObject("btneResearch.Properties.Buttons"))), new KeyShortcut(Keys.None), serializableAppearanceObject1, "", "search"),
                new EditorButton(ButtonPredefines.Down, "", -1, true, false, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), "", "history")});
            this.btneResearch.Size = new Size(246, 21);
            this.btneResearch.TabIndex = 0;
            this.btneResearch.ButtonClick += new ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            this.btneResearch.Leave += new EventHandler(this.btneResearch_Leave);
            this.btneResearch.Enter += new EventHandler(this.btneResearch_Enter);
            this.btneResearch.KeyDown += new KeyEventHandler(this.buttonEdit1_KeyDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "还原.png");
            this.imageList1.Images.SetKeyName(4, "回复.png");
            this.imageList1.Images.SetKeyName(5, "全部回复.png");
            this.imageList1.Images.SetKeyName(6, "删除.png");
            this.imageList1.Images.SetKeyName(7, "转发.png");
            this.imageList1.Images.SetKeyName(8, "netshell_102.ico");
            // 
            // pnlEmailOrder
            // 
            this.pnlEmailOrder.BorderStyle = BorderStyles.NoBorder;
            this.pnlEmailOrder.Controls.Add(this.lblGroupKey);
            this.pnlEmailOrder.Controls.Add(this.btnOrder);
            this.pnlEmailOrder.Controls.Add(this.lblGroupCulom);
            this.pnlEmailOrder.Dock = DockStyle.Top;
            this.pnlEmailOrder.Location = new Point(0, 25);
            this.pnlEmailOrder.Name = "pnlEmailOrder";
            this.pnlEmailOrder.Size = new Size(339, 24);
            this.pnlEmailOrder.TabIndex = 4;
            this.pnlEmailOrder.MouseClick += new MouseEventHandler(this.pnlEmailOrder_MouseClick);
            // 
            // lblGroupKey
            // 
            this.lblGroupKey.Dock = DockStyle.Right;
            this.lblGroupKey.Location = new Point(272, 0);
            this.lblGroupKey.Name = "lblGroupKey";
            this.lblGroupKey.Size = new Size(48, 14);
            this.lblGroupKey.TabIndex = 4;
            this.lblGroupKey.Text = "从新到旧";
            // 
            // btnOrder
            // 
            this.btnOrder.Dock = DockStyle.Right;
            this.btnOrder.Location = new Point(320, 0);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Properties.BorderStyle = BorderStyles.NoBorder;
            this.btnOrder.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Up)});
            this.btnOrder.Size = new Size(19, 19);
            this.btnOrder.TabIndex = 3;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // lblGroupCulom
            // 
            this.lblGroupCulom.Location = new Point(3, 2);
            this.lblGroupCulom.Name = "lblGroupCulom";
            this.lblGroupCulom.Size = new Size(108, 14);
            this.lblGroupCulom.TabIndex = 0;
            this.lblGroupCulom.Text = "排序字段：接收时间";
            // 
            // gdControleMails
            // 
            this.gdControleMails.Dock = DockStyle.Fill;
            this.gdControleMails.EmbeddedNavigator.Name = "";
            gridLevelNode1.RelationName = "Level1";
            this.gdControleMails.LevelTree.Nodes.AddRange(new GridLevelNode[] {
                gridLevelNode1});
            this.gdControleMails.Location = new Point(0, 49);
            this.gdControleMails.MainView = this.gdVeMails;
            this.gdControleMails.Name = "gdControleMails";
            this.gdControleMails.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemDateEdit1,
                this.repositoryItemImageComboBox1,
                this.repositoryItemImageComboBox2,
                this.repositoryItemImageComboBox3});
            this.gdControleMails.Size = new Size(339, 397);
            this.gdControleMails.TabIndex = 5;
            this.gdControleMails.ViewCollection.AddRange(new BaseView[] {
                this.gdVeMails});
            // 
            // gdVeMails
            // 
            this.gdVeMails.Appearance.GroupRow.ForeColor = Color.FromArgb(55, 104, 185);
            this.gdVeMails.Appearance.GroupRow.Options.UseForeColor = true;
            this.gdVeMails.BorderStyle = BorderStyles.NoBorder;
            this.gdVeMails.Columns.AddRange(new GridColumn[] {
                this.gridColumn1,
                this.gridColumn2,
                this.gridColumn3,
                this.gridColumn5,
                this.gridColumn4,
                this.gridColumn8,
                this.gridColumn7,
                this.ExpireTime,
                this.EmailAccount,
                this.From,
                this.DoAgent,
                this.EmailType,
                this.EmailNote,
                this.Contents,
                this.TimeOut});
            styleFormatCondition1.Appearance.Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.gridColumn2;
            styleFormatCondition1.Condition = FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = 0;
            this.gdVeMails.FormatConditions.AddRange(new StyleFormatCondition[] {
                styleFormatCondition1});
            this.gdVeMails.GridControl = this.gdControleMails;
            this.gdVeMails.GroupCount = 1;
            this.gdVeMails.GroupFormat = "[#image]{1} {2}";
            this.gdVeMails.GroupSummary.AddRange(new GridSummaryItem[] {
                new GridGroupSummaryItem(SummaryItemType.Count, "Received", null, "({0} items)")});
            this.gdVeMails.Images = this.imageList1;
            this.gdVeMails.Name = "gdVeMails";
            this.gdVeMails.OptionsBehavior.AutoExpandAllGroups = true;
            this.gdVeMails.OptionsCustomization.AllowFilter = false;
            this.gdVeMails.OptionsCustomization.AllowSort = false;
            this.gdVeMails.OptionsFilter.ColumnFilterPopupRowCount = 7;
            this.gdVeMails.OptionsFilter.MaxCheckedListItemCount = 1;
            this.gdVeMails.OptionsFilter.MRUColumnFilterListCount = 0;
            this.gdVeMails.OptionsFilter.MRUFilterListCount = 0;
            this.gdVeMails.OptionsFilter.MRUFilterListPopupCount = 0;
            this.gdVeMails.OptionsMenu.EnableColumnMenu = false;
            this.gdVeMails.OptionsMenu.EnableFooterMenu = false;
            this.gdVeMails.OptionsMenu.EnableGroupPanelMenu = false;
            this.gdVeMails.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gdVeMails.OptionsSelection.MultiSelect = true;
            this.gdVeMails.OptionsView.GroupDrawMode = GroupDrawMode.Office2003;
            this.gdVeMails.OptionsView.ShowGroupedColumns = true;
            this.gdVeMails.OptionsView.ShowGroupPanel = false;
            this.gdVeMails.OptionsView.ShowIndicator = false;
            this.gdVeMails.OptionsView.ShowVertLines = false;
            this.gdVeMails.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(this.gridColumn8, ColumnSortOrder.Descending)});
            this.gdVeMails.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gdVeMails_SelectionChanged);
            this.gdVeMails.DoubleClick += new EventHandler(this.gdVeMails_DoubleClick);
            this.gdVeMails.Click += new EventHandler(this.gdVeMails_Click);
            this.gdVeMails.KeyDown += new KeyEventHandler(this.gdVeMails_KeyDown);
            this.gdVeMails.CustomRowCellEditForEditing += new CustomRowCellEditEventHandler(this.gdVeMails_CustomRowCellEditForEditing);
            this.gdVeMails.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gdVeMails_CustomDrawCell);
            this.gdVeMails.MouseUp += new MouseEventHandler(this.gdVeMails_MouseUp);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "id";
            this.gridColumn1.FieldName = "id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            this.gridColumn1.ToolTip = "Importance";
            this.gridColumn1.Width = 25;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Attachment";
            this.gridColumn3.ColumnEdit = this.repositoryItemImageComboBox3;
            this.gridColumn3.FieldName = "HasAttachment";
            this.gridColumn3.ImageIndex = 2;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowSize = false;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.OptionsColumn.ShowCaption = false;
            this.gridColumn3.ToolTip = "Attachment";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 25;
            // 
            // repositoryItemImageComboBox3
            // 
            this.repositoryItemImageComboBox3.AutoHeight = false;
            this.repositoryItemImageComboBox3.GlyphAlignment = HorzAlignment.Center;
            this.repositoryItemImageComboBox3.Items.AddRange(new ImageComboBoxItem[] {
                new ImageComboBoxItem("Attachment", 0, 4),
                new ImageComboBoxItem("Empty", 1, -1)});
            this.repositoryItemImageComboBox3.LargeImages = this.imageList2;
            this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "发件人";
            this.gridColumn5.FieldName = "FromName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 58;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "主题";
            this.gridColumn4.FieldName = "Subject";
            this.gridColumn4.GroupInterval = ColumnGroupInterval.Alphabetical;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 74;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "接收时间";
            this.gridColumn8.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumn8.FieldName = "Received";
            this.gridColumn8.GroupInterval = ColumnGroupInterval.DateRange;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            this.gridColumn8.Width = 104;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "g";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "g";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "大小";
            this.gridColumn7.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumn7.FieldName = "EmailSize";
            this.gridColumn7.GroupInterval = ColumnGroupInterval.DateRange;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 49;
            // 
            // ExpireTime
            // 
            this.ExpireTime.Caption = "处理时限";
            this.ExpireTime.FieldName = "ExpireTime";
            this.ExpireTime.Name = "ExpireTime";
            this.ExpireTime.OptionsColumn.AllowEdit = false;
            this.ExpireTime.Visible = true;
            this.ExpireTime.VisibleIndex = 6;
            // 
            // EmailAccount
            // 
            this.EmailAccount.FieldName = "EmailAccount";
            this.EmailAccount.Name = "EmailAccount";
            // 
            // From
            // 
            this.From.FieldName = "From";
            this.From.Name = "From";
            // 
            // DoAgent
            // 
            this.DoAgent.FieldName = "DoAgent";
            this.DoAgent.Name = "DoAgent";
            // 
            // EmailType
            // 
            this.EmailType.FieldName = "EmailType";
            this.EmailType.Name = "EmailType";
            // 
            // EmailNote
            // 
            this.EmailNote.FieldName = "EmailNote";
            this.EmailNote.Name = "EmailNote";
            // 
            // Contents
            // 
            this.Contents.FieldName = "Contents";
            this.Contents.Name = "Contents";
            // 
            // TimeOut
            // 
            this.TimeOut.FieldName = "TimeOut";
            this.TimeOut.Name = "TimeOut";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.GlyphAlignment = HorzAlignment.Center;
            this.repositoryItemImageComboBox1.Items.AddRange(new ImageComboBoxItem[] {
                new ImageComboBoxItem("Low", 0, 0),
                new ImageComboBoxItem("Medium", 1, -1),
                new ImageComboBoxItem("High", 2, 1)});
            this.repositoryItemImageComboBox1.LargeImages = this.imageList2;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // popmGroup
            // 
            this.popmGroup.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barCheckItem2),
                new LinkPersistInfo(this.barCheckItem3),
                new LinkPersistInfo(this.barCheckItem4),
                new LinkPersistInfo(this.barCheckItem5),
                new LinkPersistInfo(this.barCheckItem6),
                new LinkPersistInfo(this.barCheckItem7)});
            this.popmGroup.Manager = this.barManager1;
            this.popmGroup.Name = "popmGroup";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "已读";
            this.barCheckItem2.Id = 1;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.ItemClick += new ItemClickEventHandler(this.barCheckItem2_ItemClick);
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Caption = "附件";
            this.barCheckItem3.Id = 2;
            this.barCheckItem3.Name = "barCheckItem3";
            this.barCheckItem3.ItemClick += new ItemClickEventHandler(this.barCheckItem3_ItemClick);
            // 
            // barCheckItem4
            // 
            this.barCheckItem4.Caption = "发件人";
            this.barCheckItem4.Id = 3;
            this.barCheckItem4.Name = "barCheckItem4";
            this.barCheckItem4.ItemClick += new ItemClickEventHandler(this.barCheckItem4_ItemClick);
            // 
            // barCheckItem5
            // 
            this.barCheckItem5.Caption = "主题";
            this.barCheckItem5.Id = 4;
            this.barCheckItem5.Name = "barCheckItem5";
            this.barCheckItem5.ItemClick += new ItemClickEventHandler(this.barCheckItem5_ItemClick);
            // 
            // barCheckItem6
            // 
            this.barCheckItem6.Caption = "接收时间";
            this.barCheckItem6.Id = 5;
            this.barCheckItem6.Name = "barCheckItem6";
            this.barCheckItem6.ItemClick += new ItemClickEventHandler(this.barCheckItem6_ItemClick);
            // 
            // barCheckItem7
            // 
            this.barCheckItem7.Id = 24;
            this.barCheckItem7.Name = "barCheckItem7";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new BarItem[] {
                this.barCheckItem1,
                this.barCheckItem2,
                this.barCheckItem3,
                this.barCheckItem4,
                this.barCheckItem5,
                this.barCheckItem6,
                this.barStaticItem2,
                this.barstaticReturn,
                this.barstaticTransmit,
                this.barStaticdelete,
                this.barStaticrevert,
                this.barbntRevert,
                this.barbmtTransmit,
                this.barbntReversion,
                this.barbntDelete,
                this.barButtonItem1,
                this.barCheckItem7,
                this.barButtonItem2,
                this.barStaticItem3,
                this.btnSignDealed,
                this.btnSignDealing,
                this.barbntOpen,
                this.barButtonItem3,
                this.barCheckItem8,
                this.barLinkContainerItem1,
                this.barButtonItem4,
                this.barButtonItem5,
                this.barBtnDelComplete});
            this.barManager1.MaxItemId = 36;
            this.barManager1.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemTextEdit1});
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "邮件大小";
            this.barCheckItem1.Id = 0;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "删除";
            this.barStaticItem2.Id = 12;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = StringAlignment.Near;
            // 
            // barstaticReturn
            // 
            this.barstaticReturn.Caption = "回复";
            this.barstaticReturn.Id = 13;
            this.barstaticReturn.ImageIndex = 4;
            this.barstaticReturn.Name = "barstaticReturn";
            this.barstaticReturn.TextAlignment = StringAlignment.Near;
            // 
            // barstaticTransmit
            // 
            this.barstaticTransmit.Caption = "转发";
            this.barstaticTransmit.Id = 14;
            this.barstaticTransmit.ImageIndex = 7;
            this.barstaticTransmit.Name = "barstaticTransmit";
            this.barstaticTransmit.TextAlignment = StringAlignment.Near;
            // 
            // barStaticdelete
            // 
            this.barStaticdelete.Caption = "删除";
            this.barStaticdelete.Id = 15;
            this.barStaticdelete.ImageIndex = 6;
            this.barStaticdelete.Name = "barStaticdelete";
            this.barStaticdelete.TextAlignment = StringAlignment.Near;
            // 
            // barStaticrevert
            // 
            this.barStaticrevert.Caption = "还原";
            this.barStaticrevert.Id = 16;
            this.barStaticrevert.ImageIndex = 3;
            this.barStaticrevert.Name = "barStaticrevert";
            this.barStaticrevert.TextAlignment = StringAlignment.Near;
            // 
            // barbntRevert
            // 
            this.barbntRevert.Caption = "回复";
            this.barbntRevert.Glyph = ((Image)(resources.GetObject("barbntRevert.Glyph")));
            this.barbntRevert.Id = 17;
            this.barbntRevert.ImageIndex = 4;
            this.barbntRevert.Name = "barbntRevert";
            this.barbntRevert.ItemClick += new ItemClickEventHandler(this.barbntRevert_ItemClick);
            // 
            // barbmtTransmit
            // 
            this.barbmtTransmit.Caption = "转发";
            this.barbmtTransmit.Glyph = ((Image)(resources.GetObject("barbmtTransmit.Glyph")));
            this.barbmtTransmit.Id = 18;
            this.barbmtTransmit.ImageIndex = 7;
            this.barbmtTransmit.Name = "barbmtTransmit";
            this.barbmtTransmit.ItemClick += new ItemClickEventHandler(this.barbmtTransmit_ItemClick);
            // 
            // barbntReversion
            // 
            this.barbntReversion.Caption = "还原";
            this.barbntReversion.Glyph = ((Image)(resources.GetObject("barbntReversion.Glyph")));
            this.barbntReversion.Id = 19;
            this.barbntReversion.ImageIndex = 3;
            this.barbntReversion.Name = "barbntReversion";
            this.barbntReversion.ItemClick += new ItemClickEventHandler(this.barbntReversion_ItemClick);
            // 
            // barbntDelete
            // 
            this.barbntDelete.Caption = "删除";
            this.barbntDelete.Glyph = ((Image)(resources.GetObject("barbntDelete.Glyph")));
            this.barbntDelete.Id = 20;
            this.barbntDelete.ImageIndex = 6;
            this.barbntDelete.Name = "barbntDelete";
            this.barbntDelete.ItemClick += new ItemClickEventHandler(this.barbntDelete_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 23;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "新邮件";
            this.barButtonItem2.Glyph = ((Image)(resources.GetObject("barButtonItem2.Glyph")));
            this.barButtonItem2.Id = 25;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "-";
            this.barStaticItem3.Id = 26;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = StringAlignment.Near;
            // 
            // btnSignDealed
            // 
            this.btnSignDealed.Caption = "归档";
            this.btnSignDealed.Glyph = ((Image)(resources.GetObject("btnSignDealed.Glyph")));
            this.btnSignDealed.Id = 27;
            this.btnSignDealed.Name = "btnSignDealed";
            this.btnSignDealed.ItemClick += new ItemClickEventHandler(this.btnSignDealed_ItemClick);
            // 
            // btnSignDealing
            // 
            this.btnSignDealing.Caption = "标记为“未处理”";
            this.btnSignDealing.Glyph = ((Image)(resources.GetObject("btnSignDealing.Glyph")));
            this.btnSignDealing.Id = 28;
            this.btnSignDealing.Name = "btnSignDealing";
            this.btnSignDealing.ItemClick += new ItemClickEventHandler(this.barbntReversion_ItemClick);
            // 
            // barbntOpen
            // 
            this.barbntOpen.Caption = "打开";
            this.barbntOpen.Id = 29;
            this.barbntOpen.Name = "barbntOpen";
            this.barbntOpen.ItemClick += new ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "-";
            this.barButtonItem3.Id = 30;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barCheckItem8
            // 
            this.barCheckItem8.Caption = "wet";
            this.barCheckItem8.Id = 31;
            this.barCheckItem8.Name = "barCheckItem8";
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "barLinkContainerItem1";
            this.barLinkContainerItem1.Id = 32;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "rdy";
            this.barButtonItem4.Id = 33;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "所有账户组";
            this.barButtonItem5.Id = 34;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.Tag = "AllAccount";
            this.barButtonItem5.ItemClick += new ItemClickEventHandler(this.ReceiveEmail_ItemClick);
            // 
            // barBtnDelComplete
            // 
            this.barBtnDelComplete.Caption = "彻底删除";
            this.barBtnDelComplete.Glyph = ((Image)(resources.GetObject("barBtnDelComplete.Glyph")));
            this.barBtnDelComplete.Id = 35;
            this.barBtnDelComplete.ImageIndex = 8;
            this.barBtnDelComplete.Name = "barBtnDelComplete";
            this.barBtnDelComplete.ItemClick += new ItemClickEventHandler(this.barBtnDelComplete_ItemClick);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 6;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = StringAlignment.Near;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 7;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 8;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // barListItem1
            // 
            this.barListItem1.Caption = "barListItem1";
            this.barListItem1.Id = 9;
            this.barListItem1.Name = "barListItem1";
            // 
            // barToolbarsListItem1
            // 
            this.barToolbarsListItem1.Caption = "barToolbarsListItem1";
            this.barToolbarsListItem1.Id = 10;
            this.barToolbarsListItem1.Name = "barToolbarsListItem1";
            // 
            // popupMHistory
            // 
            this.popupMHistory.Manager = this.barManager1;
            this.popupMHistory.Name = "popupMHistory";
            // 
            // popEmails
            // 
            this.popEmails.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barbntOpen),
                new LinkPersistInfo(this.barbntRevert),
                new LinkPersistInfo(this.barbmtTransmit),
                new LinkPersistInfo(this.barbntReversion),
                new LinkPersistInfo(this.barbntDelete),
                new LinkPersistInfo(this.barBtnDelComplete),
                new LinkPersistInfo(this.barButtonItem2),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btnSignDealed, BarItemPaintStyle.CaptionGlyph)});
            this.popEmails.Manager = this.barManager1;
            this.popEmails.Name = "popEmails";
            // 
            // progressBarEmail
            // 
            this.progressBarEmail.Appearance.BackColor = Color.White;
            this.progressBarEmail.Appearance.Options.UseBackColor = true;
            this.progressBarEmail.BorderStyle = BorderStyles.NoBorder;
            this.progressBarEmail.Controls.Add(this.lblProgress);
            this.progressBarEmail.Dock = DockStyle.Bottom;
            this.progressBarEmail.Location = new Point(0, 446);
            this.progressBarEmail.Name = "progressBarEmail";
            this.progressBarEmail.Size = new Size(339, 25);
            this.progressBarEmail.TabIndex = 7;
            this.progressBarEmail.Visible = false;
            this.progressBarEmail.SizeChanged += new EventHandler(this.progressBarEmail_SizeChanged);
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new Point(262, 5);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(73, 14);
            this.lblProgress.TabIndex = 0;
            this.lblProgress.Text = "已完成 100%";
            this.lblProgress.ToolTip = "双击此处可查看收取邮件的进度信息";
            this.lblProgress.DoubleClick += new EventHandler(this.lblProgress_DoubleClick);
            // 
            // eMails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gdControleMails);
            this.Controls.Add(this.pnlEmailOrder);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.progressBarEmail);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "eMails";
            this.Size = new Size(339, 471);
            this.Load += new EventHandler(this.eMails_Load);
            this.SizeChanged += new EventHandler(this.eMails_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btneResearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmailOrder)).EndInit();
            this.pnlEmailOrder.ResumeLayout(false);
            this.pnlEmailOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdControleMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdVeMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popmGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popEmails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarEmail)).EndInit();
            this.progressBarEmail.ResumeLayout(false);
            this.progressBarEmail.PerformLayout();
            this.ResumeLayout(false);
        }

        private delegate void DInceptEmailsThread();

        /// <summary>
        /// Signature used to move re_OnEmailProcess onto the UI thread.
        /// </summary>
        private delegate void DOnEmailProcess(int value);

        /// <summary>
        /// Signature used to move re_OnReceiveEmail onto the UI thread.
        /// </summary>
        private delegate void DOnReceiveEmail(frm_RetrieveEmails.ReceiveState State, int count);

        /// <summary>
        /// Signature used to move the keyword ShowDatas overload onto the UI thread.
        /// </summary>
        private delegate void DShowEmailData(Model.EmailBoxType btype, string key);

        /// <summary>
        /// Signature used to move DeleteRecord onto the UI thread.
        /// </summary>
        private delegate void DelegeteDeleteRecord(string id);

        private delegate void OnRetrieveAemail(object[] row);

        /// <summary>
        /// Host event signature. It carries the box shown when the action happened, the action, and
        /// the email id (empty for bulk actions or new mail). For dealed it also carries the start
        /// time, handled time and note.
        /// </summary>
        public delegate void Operation(Model.EmailBoxType btype, OperationType otype, string eMailid, string eMailServiceStartTime, string eMailDealedTime, string eMailPigeonholeMemo);

        /// <summary>
        /// Actions reported to the host. UserDealedEmail is an alias with the same value as dealed.
        /// </summary>
        public enum OperationType
        {
            reversion = 0,
            delete = 1,
            incept = 2,
            send = 3,
            dealed = 4,
            UserDealedEmail = dealed
        }

        private delegate void ShowEmailData(Model.EmailBoxType btype);
    }
}
