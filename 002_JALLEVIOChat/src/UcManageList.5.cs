using System;
using System.Data;
using System.Windows.Forms;
using JALLEVIO.Login;
using IxdaVia;
using DataHandler;

namespace JALLEVIO.Chat
{
    /// <summary>
    /// userControl管理邀请网站访客
    /// </summary>
    public partial class UcManageList : DevExpress.XtraEditors.XtraUserControl
    {
        #region 删除选中的人员
        private void bBtnDelWebUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the first selected row is acted on; this assumes at least one row is selected,
            // since indexing an empty selection throws. Columns are read by position: 0 is the
            // visitor ID, 1 the agent ID, 3 the display name.
            string strWebUserID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], this.gridView1.Columns[0]).ToString();
            string strAgentID = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], this.gridView1.Columns[1]).ToString();
            string strWebUserName = gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], this.gridView1.Columns[3]).ToString();
            if (string.IsNullOrEmpty(strWebUserID))
            {
                return;
            }
            // Removal is allowed only for a visitor already recorded as having refused an
            // invitation; any other state, or no assigned agent, leaves the row in place.
            if (string.IsNullOrEmpty(strAgentID) || !dicInvitedWebUserList.ContainsKey(strWebUserID) || dicInvitedWebUserList[strWebUserID].State != WebChatInviteMan.InvitedState.Refuse)
            {
                return;
            }
            if (MessageBox.Show("确定要删除" + strWebUserName + "吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Re-checked after the dialog, because the dictionary may change while the modal
                // box is open.
                if (dicInvitedWebUserList.ContainsKey(strWebUserID))
                {
                    dicInvitedWebUserList.Remove(strWebUserID);
                }
                // The grid row is deleted by the same selected handle, so the list and the
                // dictionary drop the visitor together.
                gridView1.DeleteRow(gridView1.GetSelectedRows()[0]);
            }
        }
        #endregion

        #region 更改显示的网站访客
        private void cmbbInviteSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Data.DataView dv_Inivte = null;
            switch (cmbbInviteSelect.SelectedIndex)
            {
                case 0:
                    dv_Inivte = new System.Data.DataView(dt_Invite, "", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 1:
                    // Filter index 1 counts both browsing and refused visitors as invitable,
                    // matching the "can invite" wording in ShowInviteNumTip.
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在浏览' OR strState='已拒绝' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 2:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在浏览' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 3:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在邀请' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 4:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='已拒绝' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
                case 5:
                    dv_Inivte = new System.Data.DataView(dt_Invite, " strState='正在会话' ", "", System.Data.DataViewRowState.CurrentRows);
                    break;
            }
            // An index outside 0–5 builds no view, so the grid and title keep their previous
            // content.
            if (dv_Inivte != null)
            {
                gridControl2.DataSource = dv_Inivte;
                string strSelKeyVal = selectWebUser;
                // The previous selection is restored only when something was selected before the
                // view was swapped.
                if (!string.IsNullOrEmpty(strSelKeyVal) && gridView1.SelectedRowsCount > 0)
                {
                    gridView1.ClearSelection();
                    DataRow dr_sel = dt_Invite.Rows.Find(strSelKeyVal);
                    if (dr_sel != null)
                    {
                        // This index is the row's position in dt_Invite, not in the filtered view,
                        // so under a filter it can map to a different or missing grid row.
                        int selRowIdx = dt_Invite.Rows.IndexOf(dr_sel);
                        int selHandle = gridView1.GetRowHandle(selRowIdx);
                        gridView1.SelectRow(selHandle);
                        gridView1.FocusedRowHandle = selHandle;
                    }
                }
                SetInviteBtnEnabled();
                // canInviteCount is shown only for the "all" filter; the other filters show the
                // view's row count alone.
                ShowInviteNumTip(dv_Inivte.Count, canInviteCount, cmbbInviteSelect.SelectedIndex);
            }
        }
        #endregion

        #region 判断该web访客是否已被处理过
        /// <summary>
        /// 判断该web访客是否已被处理过
        /// </summary>
        /// <param name="strWebUserID"></param>
        /// <returns></returns>
        public bool HasInvited(string strWebUserID)
        {
            bool isInvited = false;
            // Despite the name, this returns true only for visitors whose invitation was refused,
            // not for every visitor already invited.
            if (this.dicInvitedWebUserList.ContainsKey(strWebUserID) && this.dicInvitedWebUserList[strWebUserID].State == WebChatInviteMan.InvitedState.Refuse)
            {
                isInvited = true;
            }
            return isInvited;
        }
        #endregion

        #region 自动邀请设置
        private void chkAutoResponse_CheckedChanged(object sender, System.EventArgs e)
        {
            // The setting is stored as lowercase "true" or "false" under the AutoInviteResponse
            // key, rewritten on every toggle.
            XmlUpdate.SetXmlString(Util.AppPath + @"InviteConfig.Data", "AutoInviteResponse", null, chkAutoResponse.Checked.ToString().ToLower(), false);
        }
        #endregion

        #region 显示邀请数量显示
        public void ShowInviteNumTip(int allNum, int canInviteNum, int selIdx)
        {
            switch (selIdx)
            {
                case 0:
                    // Example: 3 invitable out of 10 visitors gives "网站访客列表(3/10)".
                    lblInviteTitle.Text = "网站访客列表(" + canInviteNum.ToString() + "/" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + canInviteNum.ToString() + "个可以邀请的访客，总共有" + allNum.ToString() + "个访客";
                    break;
                case 1:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个可邀请的访客";
                    break;
                case 2:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个正在浏览的访客";
                    break;
                case 3:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个正在邀请的访客";
                    break;
                case 4:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个已拒绝的访客";
                    break;
                case 5:
                    lblInviteTitle.Text = "网站访客列表(" + allNum.ToString() + ")  ";
                    lblInviteTitle.ToolTip = "有" + allNum.ToString() + "个正在会话的访客";
                    break;

                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
