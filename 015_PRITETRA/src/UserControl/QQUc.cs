using System.Collections.Generic;
using System.Windows.Forms;
using LumaQQ.NET;
using PRITETRA.Model;

namespace PRITETRA.UserControl
{
    /// <summary>
    /// QQ面板 of a logged-in account, shown in the main window's IM tabs: CurrQQ is the account,
    /// Client its connection; the friends listed with their state, a double-click starts a chat.
    /// </summary>
    public class QQUc : System.Windows.Forms.UserControl
    {
        private ListBox lstFriend;
        /// <summary>好友的上线状态</summary>
        private SortedDictionary<string, bool> m_friends = new SortedDictionary<string, bool>();

        /// <summary>双击好友: a chat with him is started</summary>
        internal event StartMessageHandler onStartMessage;

        /// <summary>
        /// Made when the account has logged in: its controls are made with its window.
        /// </summary>
        public QQUc(QQClient client)
        {
            Client = client;
            CurrQQ = client.QQUser;
        }

        public QQUser CurrQQ { get; private set; }
        public QQClient Client { get; private set; }

        /// <summary>好友上下线: the list shows it once the panel is on screen.</summary>
        internal void SetFriend(string qq, bool isOnline)
        {
            lock (m_friends) m_friends[qq] = isOnline;
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(ShowFriends));
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            if (lstFriend != null) return;
            Label lblQQ = new Label();
            lblQQ.Dock = DockStyle.Top;
            lblQQ.Text = "QQ " + CurrQQ.QQ;
            lstFriend = new ListBox();
            lstFriend.Dock = DockStyle.Fill;
            lstFriend.DoubleClick += new System.EventHandler(lstFriend_DoubleClick);
            Controls.Add(lstFriend);
            Controls.Add(lblQQ);
            ShowFriends();
        }

        private void ShowFriends()
        {
            lstFriend.Items.Clear();
            lock (m_friends)
                foreach (KeyValuePair<string, bool> friend in m_friends)
                    lstFriend.Items.Add(friend.Key + (friend.Value ? " 在线" : " 离线"));
        }

        void lstFriend_DoubleClick(object sender, System.EventArgs e)
        {
            string item = lstFriend.SelectedItem as string;
            if (item == null || onStartMessage == null) return;
            string qq = item.Split(' ')[0];
            onStartMessage(CurrQQ.QQ.ToString(), qq, CurrQQ.QQ.ToString(), qq, item.EndsWith(" 在线"));
        }
    }
}
