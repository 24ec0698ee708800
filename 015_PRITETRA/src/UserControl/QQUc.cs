using System.Windows.Forms;
using LumaQQ.NET;

namespace PRITETRA.UserControl
{
    /// <summary>
    /// QQ面板 of a logged-in account, shown in the main window's IM tabs: CurrQQ is the account,
    /// Client its connection.
    /// </summary>
    public class QQUc : System.Windows.Forms.UserControl
    {
        public QQUc(QQClient client)
        {
            Client = client;
            CurrQQ = client.QQUser;
            Label lblQQ = new Label();
            lblQQ.Dock = DockStyle.Top;
            lblQQ.Text = "QQ " + CurrQQ.QQ;
            Controls.Add(lblQQ);
        }

        public QQUser CurrQQ { get; private set; }
        public QQClient Client { get; private set; }
    }
}
