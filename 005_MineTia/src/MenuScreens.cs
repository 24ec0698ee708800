// The screens the main window's menus open that no part holds yet (issue 18 writes them): for now
// each is a bare window under its title, with the members its callers use, so that the main
// window compiles and its menus open something.
using System.Collections.Generic;
using System.Windows.Forms;

namespace SydeTix
{
    public class Frm_PrivateSetting : Form
    {
        public delegate void ModifUserInfoHandler(object sender);
        public event ModifUserInfoHandler onModifUserInfo;
        public Frm_PrivateSetting(Model.Agent agent, int page) { Text = page == 0 ? "个人设置" : "修改密码"; }
        public Frm_PrivateSetting(string jid) { Text = "个人设置 " + jid; }
    }

    public class Frm_About : Form { public Frm_About() { Text = "关于"; } }

    public class Frm_Agreement : Form { public Frm_Agreement() { Text = "服务协议"; } }

    public class Frm_AddAgent : Form
    {
        public static void ShowFrmAddAgent(List<string> groups) { new Frm_AddAgent { Text = "添加好友" }.Show(); }
    }

    public class Frm_Opinion : Form { public Frm_Opinion(Model.SatisfactionFeedback feedback) { Text = "满意度调查结果"; } }
}

