/*
 * Shows one page of the current user's company bulletins in a grid and runs the publish, stop,
 * edit and delete actions on the selected row. DataBind fetches a page from EPBulletinHandler,
 * fills a DataTable and refreshes the dicBulletin cache and the page label. The paging buttons
 * move PageIndex and then call DataBind again. Each action reads the hidden State and BulletinID
 * cells of the first selected row, calls the handler, treats a trimmed "0" result as success and
 * then reloads the page. A successful publish also sends an XMPP presence and raises
 * onPubBulletin, and closing the form raises onCloseWindow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataHandler;
using System.Data;
using agsXMPP.protocol.client;
using IxdaVia;

namespace SydeTix {
	public partial class Frm_Bulletin : DevExpress.XtraEditors.XtraForm {

		/// <summary>
		/// Takes no arguments; it is raised after a publish on this form and relayed from
		/// Frm_AddBulletin through addBulletin_onPubBulletin.
		/// </summary>
		public delegate void PubBulletin();

		public event PubBulletin onPubBulletin;

		/// <summary>
		/// Raised from FormClosing with the closing form's own sender and FormClosingEventArgs.
		/// </summary>
		public event EventHandler onCloseWindow;

		/// <summary>
		/// Read once when the form is created and passed as the company key to every handler call.
		/// </summary>
		private string CompanyID = IxdaVia.Util.MyUser.CompanyID.ToString();
		/// <summary>
		/// PageIndex is 1-based, and PageCount is overwritten through the ref argument on each
		/// DataBind call.
		/// </summary>
		private static int PageSize = 20;
		private int PageCount = 1;
		private int PageIndex = 1;
		/// <summary>
		/// Maps each BulletinID string to its Bulletin object for the rows on the current page
		/// only; tsmiEdit_Click looks up the selected row here to prefill the edit dialog.
		/// </summary>
		private Dictionary<string,DataHandler.EpBulletinMan.Bulletin> dicBulletin=new Dictionary<string,DataHandler.EpBulletinMan.Bulletin>();


		private bool firstShow = true;

		/// <summary>
		/// The first page is loaded straight away, before the form is shown.
		/// </summary>
		public Frm_Bulletin() {
			InitializeComponent();
			DataBind();
		}

		/// <summary>
		/// If the handler returns null, the grid, the dictionary and the page label all keep their
		/// previous contents.
		/// </summary>
		private void DataBind() {
			DataHandler.EpBulletinMan.Bulletin[] pBulletin = DataAssembly.EPBulletinHandler.GetAllPublicBulletin(CompanyID, PageIndex, PageSize, ref PageCount);
			
			if (pBulletin != null) {

				dicBulletin.Clear();

				DataTable dt = new DataTable();

				// Column order is relied on by the action handlers, which read cells by index: 0
				// is State, 2 is BulletinID and 3 is Topic.
				DataColumn dcp = dt.Columns.Add();
				dcp.Caption = "状态ID";
				dcp.ColumnName = "State";

				dcp = dt.Columns.Add();
				dcp.Caption = "企业ID";
				dcp.ColumnName = "CompanyID";

				dcp = dt.Columns.Add();
				dcp.Caption = "公告ID";
				dcp.ColumnName = "BulletinID";

				dcp = dt.Columns.Add();
				dcp.Caption = "主题";
				dcp.ColumnName = "Topic";

				dcp = dt.Columns.Add();
				dcp.Caption = "内容";
				dcp.ColumnName = "Content";

				dcp = dt.Columns.Add();
				dcp.Caption = "状态";
				dcp.ColumnName = "StateName";

				dcp = dt.Columns.Add();
				dcp.Caption = "建立时间";
				dcp.ColumnName = "Createtime";

				dcp = dt.Columns.Add();
				dcp.Caption = "发布时间";
				dcp.ColumnName = "Publicetime";

				dcp = dt.Columns.Add();
				dcp.Caption = "过期时间";
				dcp.ColumnName = "Expiretime";

				dcp = dt.Columns.Add();
				dcp.Caption = "发布人";
				dcp.ColumnName = "Author";

				int rindex = 1;
				string statename = "";
				foreach (DataHandler.EpBulletinMan.Bulletin bulletin in pBulletin) {
					DataRow dr = dt.NewRow();
					// DataTable column lookup by name ignores case, so "Bulletinid" resolves to
					// the BulletinID column.
					dr["Bulletinid"] = bulletin.BulletinID.ToString();
					dr["Companyid"] = bulletin.CompanyID.ToString();
					dr["Topic"] = bulletin.Topic.ToString();
					dr["Content"] = bulletin.Content.ToString();
					dr["State"] = bulletin.State.ToString();
					// Codes 0, 1 and 2 become display names, and any other code shows a blank
					// name; the raw code stays in the hidden State column.
					if (bulletin.State == 0) {
						statename = "未发布";
					} else if (bulletin.State == 1) {
						statename = "已发布";
					} else if (bulletin.State == 2) {
						statename = "停止发布";
					} else {
						statename = "";
					}

					dr["StateName"] = statename;
					dr["Createtime"] = bulletin.CreateTime.ToString();
					dr["Publicetime"] = bulletin.PubliceTime.ToString();
					dr["Expiretime"] = bulletin.ExpireTime.ToString();
					// Cuts the account at its first "@", so "u01@host/res" becomes "u01". A value
					// with no "@", or one that starts with "@", is kept whole.
					int pindex = bulletin.Author.IndexOf("@");
					String account = bulletin.Author.ToString();
					if (pindex > 0) {
						account=account.Substring(0, pindex);
					}
					
					dr["Author"] = account;
					dt.Rows.Add(dr);
					dicBulletin.Add(bulletin.BulletinID.ToString(), bulletin);
				}

				gridControlView.DataSource = dt;
				// After a rebind no row is selected, so the actions prompt for a selection or
				// return until the user picks a row.
				gridViewBulletin.ClearSelection();
				gridViewBulletin.FocusedRowHandle = -1;

				// The hidden columns stay in the view, so GetRowCellValue can still read them by
				// index.
				gridViewBulletin.Columns[0].Visible = false;
				gridViewBulletin.Columns[1].Visible = false;
				gridViewBulletin.Columns[2].Visible = false;


				// Shows "current/total", for example "2/5".
				lblPage.Text = PageIndex.ToString() + "/" + PageCount.ToString();
			}
		}

		#region unity
		private void btnFirst_Click(object sender, EventArgs e) {
			PageIndex = 1;
			DataBind();
		}

		private void btnNext_Click(object sender, EventArgs e) {
			// With PageCount 3 and PageIndex 3, the click only shows a message and does not
			// reload.
			if (PageIndex >= PageCount) {
				PageIndex = PageCount;
				MessageBox.Show("已是最后一页");
				return;
			}

			PageIndex += 1;
			DataBind();
		}

		private void btnPrevious_Click(object sender, EventArgs e) {
			if (PageIndex <= 1) {
				PageIndex = 1;
				MessageBox.Show("已是第一页");
				return;
			}
			PageIndex -= 1;
			DataBind();
		}

		private void btnLast_Click(object sender, EventArgs e) {
			// Jumps to the page count from the last successful load.
			PageIndex = PageCount;
			DataBind();
		}

		private void btnClose_Click(object sender, EventArgs e) {

			this.Close();
		}
		#endregion

		private void btnAddBulletin_Click(object sender, EventArgs e) {
			// Opens a modal dialog whose publish event is passed on, then reloads the page however
			// the dialog was closed.
			Frm_AddBulletin f = new Frm_AddBulletin();
			f.onPubBulletin += new Frm_AddBulletin.PubBulletin(addBulletin_onPubBulletin);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog();
			DataBind();
		}

		private void btnBulletin_Click(object sender, EventArgs e) {
			if (gridViewBulletin.SelectedRowsCount == 0) {
				MessageBox.Show("请选择公告", "提示");
				return;
			}
			// Only the first selected row is used, even when several rows are selected.
			string bulletinid = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[2]).ToString();
			string state = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[0]).ToString();
			string topic = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[3]).ToString();
			// Only bulletins in state 0 (not published) can be published.
			if (state != "0") {
				MessageBox.Show("请选择未发布的公告", "提示");
				return;
			}
			// The operator ID is the bare JID of the current XMPP connection.
			string LoginID = AgsConnection.CurrentAgsConnection.MyJid.Bare;
			string result = DataAssembly.EPBulletinHandler.PublicBulletin(bulletinid, CompanyID, LoginID);
			if (result.Trim() == "0") {
				// Other clients are told through a presence stanza with a HasNewBulletin tag that
				// carries the topic. It is sent before this form's own event is raised.
				Presence p = new Presence();
				p.AddTag("HasNewBulletin", topic);
				AgsConnection.CurrentAgsConnection.XmppCon.Send(p);
				if (onPubBulletin != null) {
					onPubBulletin();
				}
				MessageBox.Show("发布成功", "提示");
				DataBind();
			} else {
				MessageBox.Show("发布失败", "提示");
			}

		}

		private void btnStopBulletin_Click(object sender, EventArgs e) {
			if (gridViewBulletin.SelectedRowsCount == 0) {
				MessageBox.Show("请选择公告", "提示");
				return;
			}
			string bulletinid = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[2]).ToString();
			string state = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[0]).ToString();

			// Only bulletins in state 1 (published) can be stopped.
			if (state != "1") {
				MessageBox.Show("请选择已发布的公告", "提示");
				return;
			}

			string LoginID = AgsConnection.CurrentAgsConnection.MyJid.Bare;
			string result = DataAssembly.EPBulletinHandler.StopPublicBulletin(bulletinid, CompanyID, LoginID);

			if (result.Trim() == "0") {
				
				MessageBox.Show("停止发布成功", "提示");
				DataBind();
			} else {
				MessageBox.Show("停止发布失败", "提示");
			}
		}

		private void Bulletin_FormClosing(object sender, FormClosingEventArgs e) {
			if (onCloseWindow != null) {
				onCloseWindow(sender, e);
			}
		}

		private void dataGVBulletin_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
		}

		private void tsmiAdd_Click(object sender, EventArgs e) {
			Frm_AddBulletin f = new Frm_AddBulletin();
			f.onPubBulletin += new Frm_AddBulletin.PubBulletin(addBulletin_onPubBulletin);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog();
			DataBind();
		}

		/// <summary>
		/// Passes the add/edit dialog's publish notification on to this form's subscribers.
		/// </summary>
		private void addBulletin_onPubBulletin() {
			if (onPubBulletin != null)
				onPubBulletin();
		}

		private void tsmiEdit_Click(object sender, EventArgs e) {
			if (gridViewBulletin.SelectedRowsCount <= 0) { return; }           
			string state = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[0]).ToString();
			string bid = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[2]).ToString();
			// Only state 0 bulletins can be edited. The edit dialog receives the cached Bulletin,
			// and any exception from the dialog or the reload is caught and dropped.
			if (state != "0") {
				MessageBox.Show("只能修改未发布的公告！", "提示");
				return;
			}
			
			try {				
				if (dicBulletin.ContainsKey(bid)) {
					
					Frm_AddBulletin f = new Frm_AddBulletin(dicBulletin[bid]);
					f.onPubBulletin += new Frm_AddBulletin.PubBulletin(addBulletin_onPubBulletin);
					f.StartPosition = FormStartPosition.CenterParent;
					f.ShowDialog();
					DataBind();					
				}
			} catch (Exception) {
			}

		}

		private void tsmiDel_Click(object sender, EventArgs e) {

			if (gridViewBulletin.SelectedRowsCount <= 0) { return; }

			string state = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[0]).ToString();
			// State 1 is refused, while states 0 and 2 can be deleted after a Yes confirmation.
			// The ID is read only after the user confirms.
			if (state == "1") {
				MessageBox.Show("不能删除已发布的公告，请停止发布后再删除！", "提示");
				return;
			}
			
			if (MessageBox.Show("确定删除该公告吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				string bid = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[2]).ToString();
				string LoginID = AgsConnection.CurrentAgsConnection.MyJid.Bare;					
				string result = DataAssembly.EPBulletinHandler.DelBulletin(bid, CompanyID, LoginID);
				if (result.Trim() == "0") {
					MessageBox.Show("删除成功", "提示");
					DataBind();
					
				} else {
					MessageBox.Show("删除失败", "提示");
				}
			}
		}		

		/// <summary>
		/// Opens the log as a modal dialog; the grid is not reloaded afterwards.
		/// </summary>
		private void btnOpenLog_Click(object sender, EventArgs e) {
			Frm_BulletinLog f = new Frm_BulletinLog();
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog();
		}

		/// <summary>
		/// Wired to FormClosing by the designer, so subscribers hear about every close, including
		/// one started by the Close button.
		/// </summary>
		private void Frm_Bulletin_FormClosing(object sender, FormClosingEventArgs e) {
			if (onCloseWindow != null)
				onCloseWindow(sender, e);
		}

		private void gridViewBulletin_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
			if (gridViewBulletin.SelectedRowsCount <= 0) { return; }

			string state = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[0]).ToString();
			
		}

		/// <summary>
		/// Enables or disables the action buttons from the state of the first selected row. A state
		/// other than 0, 1 or 2 leaves the buttons unchanged, and an exception is ignored.
		/// </summary>
		private void gridViewBulletin_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			if (gridViewBulletin.SelectedRowsCount <= 0) { return; }

			try {
				string state = gridViewBulletin.GetRowCellValue(gridViewBulletin.GetSelectedRows()[0], gridViewBulletin.Columns[0]).ToString();

				if (state == "0") {
					btnStopPub.Enabled = false;
					btnPub.Enabled = true;
					btnModify.Enabled = true;
					btnDel.Enabled = true;
				}

				if (state == "1") {
					btnPub.Enabled = false;
					btnModify.Enabled = false;
					btnDel.Enabled = false;
					btnStopPub.Enabled = true;
				}

				if (state == "2") {
					btnPub.Enabled = false;
					btnModify.Enabled = false;
					btnDel.Enabled = true;
					btnStopPub.Enabled = false;
				}

			} catch (Exception) {

			}
		}
	}
}
