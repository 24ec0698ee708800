/*
 * Edits one chat room of a web-IM access point. The list constructor starts with empty fields for
 * a new room; the room constructor chains to it and fills the fields from the room. On Save the
 * room's fields are written, AddGroupRoom or ModiGroupRoom is called depending on whether a room
 * was given, and OnSaveOK carries the room ID with 0 for a new room or 2 for an edited one.
 */
namespace SydeTix
{
    using DataHandler;
    using DataHandler.SNSSInfoMan;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// A chat room of a web-IM access point: a new one (with the company's admins) or one to edit.
    /// A save raises OnSaveOK with the room's ID; type 0 is a new room, 2 an edited one.
    /// </summary>
    public class Frm_SetChatRoom : Form
    {
        public delegate void SaveOKHandler(int roomId, int type);
        public event SaveOKHandler OnSaveOK;

        /// <summary>
        /// Null for a new room; when set, Save changes this same object in place.
        /// </summary>
        private readonly SubjectRoom room;
        private readonly TextBox txtRoomName = new TextBox();
        private readonly TextBox txtRoomPassword = new TextBox();
        private readonly NumericUpDown numMaxRoomPeople = new NumericUpDown { Maximum = 10000, Value = 50 };
        private readonly NumericUpDown numRoomCount = new NumericUpDown { Maximum = 1000, Value = 1 };
        private readonly CheckBox ckbShare = new CheckBox { Text = "共享给其它网站", AutoSize = true };
        private readonly Button btnOK = new Button { Text = "保存" };

        public Frm_SetChatRoom(List<string> lstAdmin)
        {
            Text = "添加聊天室";
            Width = 320; Height = 260;
            // Controls stack top to bottom in the order added, each label above its field.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { new Label { Text = "房间名" }, txtRoomName, new Label { Text = "房间密码" }, txtRoomPassword,
                new Label { Text = "房间最大人数" }, numMaxRoomPeople, new Label { Text = "最多房间数" }, numRoomCount, ckbShare, btnOK });
            Controls.Add(panel);
            btnOK.Click += btnOK_Click;
        }

        public Frm_SetChatRoom(SubjectRoom sr) : this((List<string>)null)
        {
            room = sr;
            Text = "修改聊天室";
            txtRoomName.Text = sr.RoomName;
            txtRoomPassword.Text = sr.RoomPassword;
            // A NumericUpDown rejects a Value above its Maximum, so stored counts are clamped
            // first; for example, a room stored with 20000 people shows 10000, and saving then
            // writes 10000.
            numMaxRoomPeople.Value = Math.Min(numMaxRoomPeople.Maximum, sr.MaxRoomPeople);
            numRoomCount.Value = Math.Min(numRoomCount.Maximum, sr.RoomCount);
            ckbShare.Checked = sr.ShareType == 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The room name is required; a blank name saves nothing.
            if (txtRoomName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("房间名不能为空!", "提示");
                return;
            }
            // A new room gets the signed-in user's company as its owner, while an edited room
            // keeps its own.
            SubjectRoom sr = room ?? new SubjectRoom { OwnerCompanyID = IxdaVia.Util.MyUser.CompanyID };
            sr.RoomName = txtRoomName.Text.Trim();
            sr.RoomPassword = txtRoomPassword.Text.Trim();
            sr.MaxRoomPeople = (int)numMaxRoomPeople.Value;
            sr.RoomCount = (int)numRoomCount.Value;
            sr.ShareType = ckbShare.Checked ? 1 : 0;
            string[] result = DataAssembly.GetResultArray(room == null
                ? DataAssembly.SNSSInfoHandler.AddGroupRoom(sr) : DataAssembly.SNSSInfoHandler.ModiGroupRoom(sr));
            // A first field of "0" marks success; a null result or any other code keeps the dialog
            // open.
            if (result == null || result[0].Trim() != "0")
            {
                MessageBox.Show("保存失败", "提示");
                return;
            }
            // An edited room keeps its ID; a new room takes the ID the service returns in the
            // second field, or 0 when none comes back.
            int id = room != null ? room.ID : result.Length > 1 ? int.Parse(result[1]) : 0;
            if (OnSaveOK != null) OnSaveOK(id, room == null ? 0 : 2);
            Close();
        }
    }
}
