/*
 * Holds one SkypeIm instance, creating it on first use and dropping it in UnSkypeIm. InitSkype
 * wires the connect, close and not-installed events and then starts the instance. A connection
 * adds one "Skype" tab to the main form's IM tab control, on the form's thread, and copies the
 * agent's current presence to Skype. A close removes that tab, and a missing install disables the
 * Skype button with an explanatory caption.
 */
using System;
using System.Collections.Generic;
using LannoZo.model;
using System.Windows.Forms;
using IxdaVia;
using LannoZo;
using DevExpress.XtraTab;
using DevExpress.XtraBars;

namespace MineTia.com
{
    public class ComSkype
    {
	    #region [变量]
	    Frm_Main m_Frm_Main;
        #endregion

        #region [属性]

        private LannoZo.SkypeIm _skypeIm;

        public LannoZo.SkypeIm SkypeIm
        {
            get
            {
                SubscribeEvent();
                return _skypeIm;
            }
        }

        #endregion

        #region 委托
        private delegate void AddImHandler(SkypeMainControl userControl);
        #endregion

        #region [构造函数]
        public ComSkype(Frm_Main fm)
        {
            m_Frm_Main = fm;
        }
        #endregion

        #region 函数

        #region SubscribeEvent 实例化SKYPE插件
        public void SubscribeEvent()
        {
            if (_skypeIm == null)
            {
                _skypeIm = new SkypeIm();
            }
        }
        #endregion

        #region UnSkype 结束SKYPEI使用
        public void UnSkypeIm()
        {
            if (_skypeIm != null)
            {
                _skypeIm.UnSkype();
                // The instance is cleared after UnSkype, so the next access builds a fresh one,
                // and InitSkype must run again to wire its events.
                _skypeIm = null;
            }
        }
        #endregion

        #region InitSkype 初始化SKYPEIM的功能
        public void InitSkype()
        {
            SubscribeEvent();
            // Each call adds handlers to the current instance, and they are attached before
            // InitSkype starts it.
            _skypeIm.onSkypeCon += new SkypeConHandler(_skypeIm_onSkypeCon);
            _skypeIm.onSkypeClose += new SkypeCloseHandler(_skypeIm_onSkypeClose);
            _skypeIm.onSkypeNotInstall += new SkypeNotInstallHandler(_skypeIm_onSkypeNotInstall);

            _skypeIm.InitSkype();
        }
        void _skypeIm_onSkypeNotInstall()
        {
            m_Frm_Main.barButtonSkype.Enabled = false;
            m_Frm_Main.barButtonSkype.Caption = "Skype绑定(没有安装Skye程序,安装后请重启程序)";
        }
        void _skypeIm_onSkypeClose()
        {
            DeleteImTab();
        }

        void _skypeIm_onSkypeCon(SkypeMainControl skypeCon)
        {
            // A null control from the connect event is ignored, and no tab is added.
            if (skypeCon != null) 
                AddIM(skypeCon);
        }

        #endregion

        #region AddIM 在面板中加入SKYPEIM的操作
        private void AddIM(SkypeMainControl userControl)
        {
            // If either the tab control or the incoming control needs marshalling, AddIM is called
            // again through the form's Invoke. That call blocks until it has run on the UI thread.
            if (m_Frm_Main.xtraTabControlIM.InvokeRequired || userControl.InvokeRequired)
            {
                AddImHandler h = new AddImHandler(AddIM);
                m_Frm_Main.Invoke(h, new object[] { userControl });
                return;
            }

            // At most one page named "Skype" is ever added. A later connect returns early, and its
            // control is left unplaced.
            foreach (XtraTabPage page in m_Frm_Main.xtraTabControlIM.TabPages)
            {
                if (page.Name.Equals("Skype"))
                {
                    return;
                }
            }

            XtraTabPage skypeIMPage = new XtraTabPage();
            skypeIMPage.Name = "Skype";
            skypeIMPage.ImageIndex = 4;
            skypeIMPage.Tooltip = "Skype";

            //将userControl加入Tab中
            userControl.Dock = System.Windows.Forms.DockStyle.Fill;
            skypeIMPage.Controls.Add(userControl);

            m_Frm_Main.xtraTabControlIM.TabPages.Add(skypeIMPage);

            // Away is the default for any presence value the switch does not list.
            SkypeStatusType statusSet = SkypeStatusType.Away;
            // Maps the agent's XMPP presence to Skype as PublicOperation.ChangStatus does: offline
            // becomes Offline, online stays Online, leave becomes Away, busy becomes Busy (DND).
            switch(IxdaVia.Util.CruuStatus)
            {
                case agsXMPP.protocol.client.ShowType.xa:
                    //离线
                    statusSet = SkypeStatusType.Offline;
                    break;
                case agsXMPP.protocol.client.ShowType.NONE:
                    //空闲
                    statusSet = SkypeStatusType.Online;
                    break;

                case agsXMPP.protocol.client.ShowType.dnd:
                    //忙碌
                    statusSet = SkypeStatusType.Busy;
                    break;

                case agsXMPP.protocol.client.ShowType.away:
                    //离开
                    statusSet = SkypeStatusType.Away;
                    break;
            }
            // The status is pushed only after the tab has been added, and only on this path.
            _skypeIm.SetStatus(statusSet);
        }
        #endregion

        #region DeleteImTab 删除SKYPEIM的页面限定(非协议插件时)
        private void DeleteImTab()
        {
            foreach (XtraTabPage page in this.m_Frm_Main.xtraTabControlIM.TabPages)
            {
                if (page == null)
                {
                    continue;
                }

                if (page.Name.Equals("Skype"))
                {
                    // The first page named "Skype" is removed and disposed. The break right after
                    // leaves the loop, so the changed collection is not enumerated any further.
                    m_Frm_Main.xtraTabControlIM.TabPages.Remove(page);
                    page.Dispose();
                    break;
                }
            }
        }
        #endregion

        #endregion
    }
}
