/*
 * Shows the chat rooms of one site room in a tree and opens each room in its own tab, each tab
 * holding a UcSiteIMRoom. Init sends an XMPP service-discovery request to the "siteroom." service
 * of the current server, and OnGetChatRooms moves the reply onto the UI thread, keeps the rooms
 * matching roomInfo, fills the tree and opens the first room once. dicTab ties each room JID to
 * its tab page. lstReceiveMsgJid lists the tabs with unseen messages: timer1 blinks their icons,
 * and timerFrmActive flashes the taskbar button while the window is minimized or hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxdaVia;
using agsXMPP;
using agsXMPP.protocol.iq.disco;
using JALLEVIO.Login ;
using DevExpress.XtraTab;
using System.Drawing;
using DataHandler;
using Model;
using System.Runtime.InteropServices;
using SetSNSS.WebSNSSInfo;
using SetSNSS;

namespace JALLEVIO.Group
{
    public partial class Frm_SiteIMManager : XtraForm
    {
        #region 事件

        /// <summary>
        /// Raised from FormClosing with that handler's sender and arguments, before the room
        /// controls are closed.
        /// </summary>
        public event EventHandler onCloseWindow;
        /// <summary>
        /// Room JID (lower-cased bare JID) to its tab page; the page Name and the UcSiteIMRoom Name
        /// carry the same key, so either can be used for lookups.
        /// </summary>
        Dictionary<string, XtraTabPage> dicTab = new Dictionary<string, XtraTabPage>();
        /// <summary>
        /// JIDs of background tabs that got a message; a JID is removed when its tab is selected,
        /// and timer1 stops once the list is empty.
        /// </summary>
        public List<string> lstReceiveMsgJid = new List<string>();
        /// <summary>
        /// Room whose RoomAddress filters the discovery reply; while it is null, OnGetChatRooms
        /// ignores every reply.
        /// </summary>
        public DataHandler.SNSSInfoMan.SubjectRoom roomInfo;
        /// <summary>
        /// Becomes true after the first matching room is opened automatically, so later refreshes
        /// don't open tabs on their own.
        /// </summary>
        private bool firstOpen;
        /// <summary>
        /// Single instance handed out by GetFrm; cleared in FormClosing.
        /// </summary>
        private static Frm_SiteIMManager frm;
        #endregion

        #region 构造函数

        public Frm_SiteIMManager()
        {
            InitializeComponent();
           
        }

        public Frm_SiteIMManager(DataHandler.SNSSInfoMan.SubjectRoom sr)
            : this()
        {
            // Read later on the UI thread by OnGetChatRooms, so it must be set before Init sends
            // the request.
            roomInfo = sr;
            this.Text = "聊天室：" + sr.RoomName;
            // The window is made before the room list is asked for, so that the answer is handed to
            // this thread (InvokeRequired) and the rooms' tabs are not made on the network's.
            this.CreateHandle();
            //获得房间列表
            Init();
        } 
        #endregion

        #region 方法

        /// <summary>
        /// Makes a new window when none exists or the last one was disposed, then activates it. The
        /// parameterless constructor leaves roomInfo null, so this instance lists no rooms from
        /// Init.
        /// </summary>
        public static Frm_SiteIMManager GetFrm()
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new Frm_SiteIMManager();
                frm.StartPosition = FormStartPosition.CenterScreen;
            }
            frm.Activate();
            return frm;
        }

        /// <summary>
        /// 获取房间列表
        /// </summary>
        public void Init()
        {
            try
            {
                // With no connection, nothing is sent and the tree keeps its current nodes; any
                // exception below is swallowed.
                if (AgsConnection.CurrentAgsConnection.XmppCon.XmppConnectionState == agsXMPP.XmppConnectionState.Disconnected)
                {
                    return;
                }
                //1.获得某个子节点下面的所有子节点

                DiscoItemsIq iq = new DiscoItemsIq(agsXMPP.protocol.client.IqType.get);

                iq.To = new Jid("siteroom." + AgsConnection.CurrentAgsConnection.Server);

                // The reply comes back through OnGetChatRooms on the connection's thread.
                AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new IqCB(OnGetChatRooms), null);
            }
            catch
            {
            }       
        }

        /// <summary>
        /// 获取所有的网聊接入点
        /// </summary>
        private void GetChatPointList()
        {
            // The web service call runs on a pool thread; the delegate itself is passed as state
            // so that BindChatPointList can call EndInvoke on it.
            GetValueDelegate d = new GetValueDelegate(GetChatPointListByWS);
            d.BeginInvoke(new AsyncCallback(BindChatPointList), d);
        }
        public SetSNSS.WebSNSSInfo.SNSSInfo[] GetChatPointListByWS()
        {
            SetSNSS.WebSNSSInfo.WSSNSSInfo ws = new WSSNSSInfo();
            ws.Url = CommonPage.QueryUrl("SNSSInfo");
            // The account argument is the MD5 of the company ID followed by a constant suffix.
            string account = DataAssembly.GetStrMd5(Util.MyUser.CompanyID.ToString() + "YOUR_SALT_HERE");
            SetSNSS.WebSNSSInfo.SNSSInfo[] infoArr = ws.SelAllSNSSInfo(Util.MyUser.CompanyID, account);
            return infoArr;
        }
        public delegate SetSNSS.WebSNSSInfo.SNSSInfo[] GetValueDelegate();
        public void BindChatPointList(IAsyncResult ar)
        {
            // The callback arrives on a pool thread, so it posts itself back to the UI thread
            // before touching tvRoom.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(BindChatPointList), new object[] { ar });
            }
            else
            {
                GetValueDelegate gvd = ar.AsyncState as GetValueDelegate;
                SetSNSS.WebSNSSInfo.SNSSInfo[] infoArr = gvd.EndInvoke(ar);
                // No access points at all ends the window after the message box.
                if (infoArr == null || infoArr.Length <= 0)
                {
                    MessageBox.Show("您还没有添加网站IM接入点，请先添加！", "提示");
                    this.Close();
                    return;
                }
                tvRoom.Nodes.Clear();
                foreach (SetSNSS.WebSNSSInfo.SNSSInfo ssl in infoArr)
                {
                    // Nodes are keyed by SNSSID, so a repeated ID is added only once.
                    if (!tvRoom.Nodes.ContainsKey(ssl.SNSSID.ToString()))
                    {
                        TreeNode node = new TreeNode();
                        node.Text = ssl.RoomName;
                        node.Name = ssl.SNSSID.ToString();
                        node.ImageIndex = 6;
                        node.SelectedImageIndex = 6;
                        tvRoom.Nodes.Add(node);
                    }
                }
                // Goes on to ask for the rooms; when that reply arrives and roomInfo is set,
                // OnGetChatRooms clears these nodes.
                Init();
            }
        }

        private void OnGetChatRooms(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            if (this.InvokeRequired)
            {
                // Re-posts the same three arguments onto the UI thread.
                this.BeginInvoke(new IqCB(OnGetChatRooms), new object[] { sender, iq, data });
            }
            else
            {
                try
                {
                    if (roomInfo == null) { return; }
                    DiscoItems discos = iq.Query as DiscoItems;
                    if (discos == null) { return; }
                    agsXMPP.protocol.iq.disco.DiscoItem[] arr = discos.GetDiscoItems();
                    tvRoom.Nodes.Clear();
                    foreach (agsXMPP.protocol.iq.disco.DiscoItem item in arr)
                    {
                        // The user part must split into exactly three pieces on '_'; for example
                        // "12_ab_cd" gives ["12","ab","cd"], and the node is titled "房间12".
                        string[] str = item.Jid.User.Split('_');
                        //首先得到这个房间是否对应房间列表中的房间
                        int index = item.Jid.Bare.ToLower().LastIndexOf(roomInfo.RoomAddress.ToLower());
                        if (index != -1 && str.Length ==3)
                        {
                            // The lower-cased bare JID is both the tree key and the dicTab key
                            // used by AddRoomTab.
                            if (!tvRoom.Nodes.ContainsKey(item.Jid.Bare.ToLower()))
                            {
                                TreeNode node = new TreeNode();
                                node.Name = item.Jid.Bare.ToLower();
                                node.Text = "房间" + str[0];
                                node.ImageIndex = 17;
                                node.SelectedImageIndex = 17;
                                tvRoom.Nodes.Add(node);
                                if (!firstOpen)
                                {
                                    firstOpen = true;
                                    AddRoomTab(node.Name, node.Text);
                                }
                            }
                        }
                    }
                    tvRoom.ExpandAll();
                }
                catch (Exception)
                {
                    
                }
              
            }
        }
        /// <summary>
        /// 新增房间Tab
        /// </summary>
        private void AddRoomTab(string jid, string rName)
        {
            // A new page is appended to the end, so index Count-1 is that page while it is being
            // set up. Whether it is new or old, the room's tab is then selected.
            if (!dicTab.ContainsKey(jid))
            {
                xtraTabControl1.TabPages.Add(rName);
                xtraTabControl1.TabPages[xtraTabControl1.TabPages.Count - 1].Name = jid;
                xtraTabControl1.TabPages[xtraTabControl1.TabPages.Count - 1].ImageIndex = 17;
                UcSiteIMRoom ucsimr = new UcSiteIMRoom(jid);
                ucsimr.Name = jid;
                ucsimr.OnReceiveMessage += new UcSiteIMRoom.ReceiveMessageHandler(ucsimr_OnReceiveMessage);
                ucsimr.OnFrmClose += new UcSiteIMRoom.FrmClose(ucsimr_OnFrmClose);
                xtraTabControl1.TabPages[xtraTabControl1.TabPages.Count - 1].Controls.Add(ucsimr);
                ucsimr.Dock = DockStyle.Fill;
                dicTab.Add(jid, xtraTabControl1.TabPages[xtraTabControl1.TabPages.Count - 1]);
            }
            xtraTabControl1.SelectedTabPage = dicTab[jid];
        }

        /// <summary>
        /// 将关闭的窗口从字典中移除
        /// </summary>
        /// <param name="uName"></param>
        private void ucsimr_OnFrmClose(string uName)
        {
            // Called by a room control with its own Name, which is the room JID.
            if (dicTab.ContainsKey(uName))
            {
                xtraTabControl1.TabPages.Remove(dicTab[uName]); ;
                dicTab.Remove(uName);
            }
        }
        /// <summary>
        /// 判断是否代表来聊天信息,如果有则闪动
        /// </summary>
        /// <param name="type"></param>
        private void ucsimr_OnReceiveMessage(int type, string name)
        {
            // name is the room JID. Only a tab other than the selected one is marked, and each JID
            // is listed once.
            if (dicTab.ContainsKey(name))
            {
                if (dicTab[name] != xtraTabControl1.SelectedTabPage)
                {
                    if (!lstReceiveMsgJid.Contains(name))
                    {
                        lstReceiveMsgJid.Add(name);
                        timer1.Enabled = true;
                    }
                }
            }
            //根据监听窗口是否是最下化或者被遮挡则开始界面闪动监听
            if (this.WindowState == FormWindowState.Minimized || WindowPall(this.Handle))
            {
                timerFrmActive.Enabled = true;
            }
        }
        #endregion

        #region 控件事件

        #region 树区域实现

        private void tvRoom_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                TreeNode node = tvRoom.GetNodeAt(e.Location);

                if (node != null)
                {
                    // A node with a parent gets a "parent-child" title; the room nodes added here
                    // are top level, so their own text is used.
                    AddRoomTab(node.Name, node.Parent != null ? node.Parent.Text + "-" + node.Text : node.Text);
                }
            }
        }
        #endregion

        #region tab区域
        /// <summary>
        /// 关闭当前面板
        /// </summary>
        private void xtraTabControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The close menu only shows when at least one tab exists.
                if (xtraTabControl1.TabPages.Count > 0)
                {
                    cmsCloseTab.Show(System.Windows.Forms.Cursor.Position);
                }
            }
        }
        #endregion

        //窗口关闭时，通知tab页Form关闭，并且从字典中移除
        private void Frm_SiteIMManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the static lets GetFrm build a new window next time.
            frm = null; ;
            if (onCloseWindow != null)
            {
                onCloseWindow(sender, e);
            }
            if (xtraTabControl1.TabPages.Count > 0)
            {
                for (int i = 0; i < xtraTabControl1.TabPages.Count; i++)
                {
                    // Each page is expected to hold its UcSiteIMRoom as its first control, as
                    // AddRoomTab sets it up.
                    UcSiteIMRoom ucsimr = xtraTabControl1.TabPages[i].Controls[0] as UcSiteIMRoom;
                    ucsimr.Close();
                }
            }
        }
        //关闭当前房间
        private void tsmiClose_Click(object sender, EventArgs e)
        {
            XtraTabPage page = xtraTabControl1.SelectedTabPage;
            if (page != null)
            {
                UcSiteIMRoom ucsimr = page.Controls[0] as UcSiteIMRoom;
                if (ucsimr != null)
                {
                    // The control is closed and its key dropped only when dicTab knows it; the
                    // page itself is removed in either case.
                    if (dicTab.ContainsKey(ucsimr.Name))
                    {
                        ucsimr.Close();
                        dicTab.Remove(ucsimr.Name);
                    }
                }
                xtraTabControl1.TabPages.Remove(page);
            }
        }

        //当有其他房间消息时，tabpage闪动
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (lstReceiveMsgJid.Count > 0)
            {
                // Each tick flips every listed tab between icons 0 and 1. A tab starting at 17
                // goes to 0, then 1, then 0, and so on, every 500 ms.
                foreach (string jid in lstReceiveMsgJid)
                {
                    if (dicTab.ContainsKey(jid))
                    {
                        if (dicTab[jid].ImageIndex == 0)
                        {
                            dicTab[jid].ImageIndex = 1;
                        }
                        else
                        {
                            dicTab[jid].ImageIndex = 0;
                        }
                    }
                }
            }
            else
            {
                // When the list is empty the timer stops and ReSetTabImage sets every tab back to
                // icon 17.
                timer1.Enabled = false;
                ReSetTabImage();
            }
        }
        private void ReSetTabImage()
        {
            if (xtraTabControl1.TabPages.Count > 0)
            {
                for (int i = 0; i < xtraTabControl1.TabPages.Count; i++)
                {
                    xtraTabControl1.TabPages[i].ImageIndex = 17;
                }
            }
        }
        //切换房间时，将房间图标还原
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            XtraTabPage page = xtraTabControl1.SelectedTabPage;
            if (page != null)
            {
                // Opening a tab counts as reading it, so its blinking stops at once.
                if (lstReceiveMsgJid.Contains(page.Name))
                {
                    lstReceiveMsgJid.Remove(page.Name);
                    page.ImageIndex = 17;
                }
            }
        }
        //刷新树状结构
        private void tsmiRefectTree_Click(object sender, EventArgs e)
        {
            Init();
        }
        //判断窗口是否或者被其他窗体遮挡
        public bool WindowPall(System.IntPtr AHandle)
        {
            // A window that isn't visible counts as not covered.
            if (!IsWindowVisible(AHandle))
                return false;
            IntPtr dc = GetWindowDC(AHandle);
            try
            {
                System.Drawing.Rectangle r = new Rectangle();
                // GetClipBox writes a RECT of left, top, right, bottom into the Rectangle's X, Y,
                // Width, Height fields, so r.Width - r.Left is the clip width. A box of (0,0,0,0)
                // gives 0 and 0, so the method returns true; a box 100 pixels wide gives 100, so
                // it returns false.
                GetClipBox(dc, ref r);
                if (r.Width - r.Left <= 0 && r.Height - r.Top <= 0)
                    return true;
                else
                    return false;
            }
            finally
            {
                // The window DC is released on every path, including an early return.
                ReleaseDC(AHandle, dc);
            }

        }
        //如果窗口被其他窗体遮挡,则窗体图标不断在闪动
        private void timerFrmActive_Tick(object sender, EventArgs e)
        {
            // Toggles the taskbar flash every 500 ms until Activated stops the timer.
            FlashWindow(this.Handle, true);
        }
        //如果窗体被激活,则停止闪动
        private void Frm_SiteIMManager_Activated(object sender, EventArgs e)
        {
            timerFrmActive.Enabled = false;
        }

        /// <summary>
        /// 右键刷新treeview
        /// </summary>
        private void tvRoom_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                cmsRefectTree.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// 刷新，房间列表
        /// </summary>
        private void llabRefect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same refresh as the tree's context menu: asks the server for the room list again.
            Init();
        }
        #endregion 
    }
}
