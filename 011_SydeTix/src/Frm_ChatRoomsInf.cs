/*
 * Lists the company's group rooms in a details list view, each item carrying its SubjectRoom in
 * Tag. Entering a room is left to the onLoginGroupRoom handler. Creating or editing opens a modal
 * Frm_SetChatRoom and then reloads the list, and closing the form raises onCloseWindow.
 */
namespace SydeTix
{
    using DataHandler;
    using DataHandler.SNSSInfoMan;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// The company's chat rooms for internal discussion: the list, a new room and a room to edit
    /// (Frm_SetChatRoom, with the admins' list); onLoginGroupRoom hands on a room to enter (a double
    /// click or 进入).
    /// </summary>
    public class Frm_ChatRoomsInf : Form
    {
        public delegate void LoginGroupRoomHandler(SubjectRoom sr);
        public event LoginGroupRoomHandler onLoginGroupRoom;
        public event EventHandler onCloseWindow;

        private readonly List<string> lstAdmin;
        private readonly ListView lvRoom = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly int companyID = IxdaVia.Util.MyUser.CompanyID;

        public Frm_ChatRoomsInf(List<string> _lstAdmin)
        {
            lstAdmin = _lstAdmin;
            Text = "内部讨论";
            Width = 420; Height = 360;
            lvRoom.Columns.Add("聊天室", 240);
            lvRoom.Columns.Add("最大人数", 100);
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("进入", null, (s, e) => Enter());
            bar.Items.Add("新建", null, (s, e) => Open(new Frm_SetChatRoom(lstAdmin)));
            // 修改 does nothing without a selection; the selected item's Tag is the room to edit.
            bar.Items.Add("修改", null, (s, e) => { if (lvRoom.SelectedItems.Count > 0) Open(new Frm_SetChatRoom((SubjectRoom)lvRoom.SelectedItems[0].Tag)); });
            lvRoom.DoubleClick += (s, e) => Enter();
            Controls.Add(lvRoom);
            Controls.Add(bar);
            // Binding waits for Load, so the rooms are fetched when the form is first shown rather
            // than when it is built.
            Load += (s, e) => Bind();
            FormClosed += (s, e) => { if (onCloseWindow != null) onCloseWindow(this, e); };
        }

        private void Enter()
        {
            // Nothing happens without a selection or a subscriber.
            if (lvRoom.SelectedItems.Count > 0 && onLoginGroupRoom != null)
                onLoginGroupRoom((SubjectRoom)lvRoom.SelectedItems[0].Tag);
        }

        private void Open(Frm_SetChatRoom frm)
        {
            frm.ShowDialog(this);
            // Rebinds after the dialog closes, whatever its result, so changes saved there appear.
            Bind();
        }

        private void Bind()
        {
            lvRoom.Items.Clear();
            List<SubjectRoom> rooms = DataAssembly.SNSSInfoHandler.GetEPAllGroupRooms(companyID);
            // Items are cleared before the fetch, so a null result leaves the list empty.
            if (rooms == null) return;
            foreach (SubjectRoom room in rooms)
                lvRoom.Items.Add(new ListViewItem(new[] { room.RoomName, room.MaxRoomPeople.ToString() }) { Tag = room });
        }
    }
}
