// The screens the main window's menus open that no part holds yet (issue 18 writes them): for now
// each is a bare window under its title, with the members its callers use, so that the main
// window compiles and its menus open something.
using System.Collections.Generic;
using System.Windows.Forms;

namespace SydeTix
{
    public class AutoUpdater
    {
        public void ClickCheckUpdate() { MessageBox.Show("检查更新", "检查更新"); }
    }

    public class Frm_ServicePointList : Form
    {
        public event System.EventHandler onCloseWindow;
        public Frm_ServicePointList()
        {
            Text = "服务点";
            FormClosed += (s, e) => { if (onCloseWindow != null) onCloseWindow(this, e); };
        }
    }

    public class Frm_ChatRoomsInf : Form
    {
        public delegate void LoginGroupRoomHandler(DataHandler.SNSSInfoMan.SubjectRoom sr);
        public event LoginGroupRoomHandler onLoginGroupRoom;
        public event System.EventHandler onCloseWindow;
        public Frm_ChatRoomsInf(List<string> admins)
        {
            Text = "内部讨论";
            FormClosed += (s, e) => { if (onCloseWindow != null) onCloseWindow(this, e); };
        }
    }
}

namespace MineTia.AgentReports
{
    public class AgentReports : Form
    {
        public AgentReports(string companyId) { Text = "负责人日报表"; }
        public static AgentReports GetForm(string companyId) { AgentReports f = new AgentReports(companyId); f.Show(); return f; }
    }
}
