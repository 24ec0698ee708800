/*
 * Gives the main form a browser control and a list of user-defined web links kept in the XML file
 * APPConfig.Data under the application path. The first read of WebBrowser creates the control. It
 * also rebuilds the navBarGroupAPP group on the main form from the file, writing a one-entry
 * default file first if none exists. AddAPPToXML, ModifyAPPToXML and DelAPPToXML each load the
 * file fresh, edit it and save it back. None of the three touches the navigation bar.
 */
using System;
using System.Collections.Generic;
using NorvoVik;
using System.Windows.Forms;
using agsXMPP.Xml.Dom;
using DevExpress.XtraNavBar;

namespace MineTia.com
{
    public class ComAPP
    {
        #region [变量]

        Frm_Main m_Frm_Main;

        #endregion

        #region [属性]
        /// <summary>
        /// 浏览器
        /// </summary>
        private NorvoVik.ucAPP _webBrowser;

        /// <summary>
        /// Each read calls SubscribeEvent, so the control and the link list are built on first
        /// access only.
        /// </summary>
        public NorvoVik.ucAPP WebBrowser
        {
            get
            {
                SubscribeEvent();
                return _webBrowser;
            }
        }

        #endregion

        #region [构造函数]
        internal ComAPP(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
        }
        #endregion

        #region[函数]

        public void SubscribeEvent()
        {
            // Once the control exists, later calls do nothing, so the navigation group is filled
            // at most once.
            if (_webBrowser == null)
            {
                _webBrowser = new NorvoVik.ucAPP();
                _webBrowser.Dock = DockStyle.Fill;

                try
                {
                    if (!System.IO.File.Exists(IxdaVia.Util.AppPath + "APPConfig.Data"))
                    {
                        //生成默认的启动页面
                        CreateAPPConfig();
                    }

                    // Only the group's links are cleared here; items are then added both to the
                    // bar's Items collection and to the group.
                    m_Frm_Main.navBarControlNavigate.Groups["navBarGroupAPP"].ItemLinks.Clear();

                    Document doc = new Document();
                    doc.LoadFile(IxdaVia.Util.AppPath + "APPConfig.Data");
                    Element root = doc.RootElement;
                    ElementList el = root.SelectElements("APP");
                    NavBarItem n;
                    foreach (Element p in el)
                    {

                        n = m_Frm_Main.navBarControlNavigate.Items.Add();
                        n.Caption = p.GetTag("Title");
                        // The URL travels in the item's Tag, so the main form's click handler can
                        // read it from there.
                        n.Tag = p.GetTag("URL");
                        n.SmallImageIndex = 15;
                        n.LinkClicked += new NavBarLinkEventHandler(m_Frm_Main.navBarGroupAPP_ItemLinkClicked);

                        m_Frm_Main.navBarControlNavigate.Groups["navBarGroupAPP"].ItemLinks.Add(n);

                    }
                }
                catch (Exception err)
                {
                    // If loading fails, the error is only logged. _webBrowser stays assigned, so
                    // later reads do not try again.
                    IxdaVia.Util.WriterLog("[" + DateTime.Now.ToString() + "]加载我的应用APP出问题：" + err.Message, "warning.log");
                }
            }
        }

        /// <summary>
        /// 创建起始页面
        /// </summary>
        public void CreateAPPConfig()
        {
            Document doc = new Document();
            Element root = new Element();
            root = new Element("APPConfig");
            Element e = new Element("APP");
            root.AddChild(e);

            #region 节点配置文件部分
            e.AddChild(new Element("Title", "蓝帆网站"));
            e.AddChild(new Element("URL", "http://www.lanfan.example"));
            #endregion

            // The document's children are cleared so that the saved file holds just the single
            // APPConfig root.
            doc.ChildNodes.Clear();
            doc.ChildNodes.Add(root);
            doc.Save(IxdaVia.Util.AppPath + "APPConfig.Data");
        }

        /// <summary>
        /// 增加用户指定应用连接
        /// </summary>
        public bool AddAPPToXML(string title, string url)
        {
            Document doc = new Document();
            doc.LoadFile(IxdaVia.Util.AppPath + "APPConfig.Data");
            Element root = doc.RootElement;
            ElementList el = root.SelectElements("APP");
            foreach (Element p in el)
            {
                // Titles are matched with ordinal, case-sensitive string equality. A duplicate
                // shows a prompt and returns false without saving.
                if (title == p.GetTag("Title"))
                {
                    MessageBox.Show("已存在相同的应用名称！", "提示");
                    return false;
                }
            }
            Element e = new Element("APP");
            root.AddChild(e);

            #region 节点配置文件部分
            e.AddChild(new Element("Title", title));
            e.AddChild(new Element("URL", url));
            #endregion

            doc.Save(IxdaVia.Util.AppPath + "APPConfig.Data");

            return true;
        }

        /// <summary>
        /// 更改指定的应用连接
        /// </summary>
        public bool ModifyAPPToXML(string title, string oldt, string url)
        {
            Document doc = new Document();
            doc.LoadFile(IxdaVia.Util.AppPath + "APPConfig.Data");
            Element root = doc.RootElement;
            ElementList el = root.SelectElements("APP");
            Element e = null;
            // The loop keeps the last entry titled oldt. It rejects the rename if any entry
            // already carries the new title, unless the title is unchanged.
            foreach (Element p in el)
            {
                if (oldt == p.GetTag("Title"))
                {
                    e = p;
                }
                // Example: with entries A and B, calling ModifyAPPToXML("B", "A", url) reaches B,
                // finds oldt != title and title == "B", and returns false with nothing saved.
                if (oldt != title && title == p.GetTag("Title"))
                {
                    MessageBox.Show("已存在相同的应用名称！", "提示");
                    return false;
                }

            }
            if (e != null)
            {
               e.SetTag("Title", title);
               e.SetTag("URL", url);
            }
            // The file is saved and true is returned even when no entry matched oldt, so the file
            // stays as it was.
            doc.Save(IxdaVia.Util.AppPath + "APPConfig.Data");

            return true;
        }
        /// <summary>
        /// 删除指定的应用连接
        /// </summary>
        public void DelAPPToXML(string title)
        {
            Document doc = new Document();
            doc.LoadFile(IxdaVia.Util.AppPath + "APPConfig.Data");
            Element root = doc.RootElement;
            ElementList el = root.SelectElements("APP");
            Element e = null;
            foreach (Element p in el)
            {
                if (title == p.GetTag("Title"))
                {
                    e = p;
                }
                
            }
            // The last entry with a matching title is removed. The file is rewritten only when
            // such an entry exists, and the caller gets no result either way.
            if (e != null)
            {
                e.Remove();
                doc.Save(IxdaVia.Util.AppPath + "APPConfig.Data");
            }
        }
        #endregion

    }
}
