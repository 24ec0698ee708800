using System;
using System.Collections.Generic;
using System.IO;
using Db4objects.Db4o;
using Db4objects.Db4o.Query;

namespace IxdaVia
{
    /// <summary>
    /// 本地数据库帮助类: one db4o file per instance, kept in the logged-in user's folder
    /// (Util.AppPath + user name, the folder the login creates), so each agent has his own
    /// contacts, settings, mail and messages. Every store and delete is committed at once.
    /// </summary>
    public class FaqLocalDBHelper
    {
        /// <summary>联系人、分组、设置(字体、声音、其它)、日程、留言回复等</summary>
        public static readonly FaqLocalDBHelper Current = new FaqLocalDBHelper("Local.db");
        /// <summary>邮件账号、邮件、邮件归档</summary>
        public static readonly FaqLocalDBHelper Email = new FaqLocalDBHelper("Email.db");
        /// <summary>邮件附件</summary>
        public static readonly FaqLocalDBHelper EmDbManager = new FaqLocalDBHelper("EmailAttachment.db");
        /// <summary>常用语分组</summary>
        public static readonly FaqLocalDBHelper OMDbManager = new FaqLocalDBHelper("OftenMessage.db");
        /// <summary>坐席和注册用户资料的本地缓存</summary>
        public static readonly FaqLocalDBHelper AccountManager = new FaqLocalDBHelper("Account.db");
        /// <summary>短信: 收发、定时、循环消息, 消息分类, 账号</summary>
        public static readonly FaqLocalDBHelper MessageDB = new FaqLocalDBHelper("Message.db");
        /// <summary>IM(Skype)设置、聊天和通话记录</summary>
        public static readonly FaqLocalDBHelper ImDB = new FaqLocalDBHelper("Im.db");

        private readonly string m_FileName;
        private readonly object m_Lock = new object();
        private IObjectContainer m_Container;
        private string m_FilePath;

        private FaqLocalDBHelper(string fileName)
        {
            m_FileName = fileName;
        }

        /// <summary>
        /// 打开当前用户的数据库文件; a file opened before for another user is closed first.
        /// </summary>
        public void InitDB()
        {
            lock (m_Lock)
            {
                string path = FilePath();
                if (m_Container != null && m_FilePath != path)
                    CloseDB();
                if (m_Container == null)
                    OpenDB(path);
            }
        }

        /// <summary>
        /// 重新打开数据库: closes the file and reads it again, dropping the objects held in memory.
        /// </summary>
        public void Reset()
        {
            lock (m_Lock)
            {
                CloseDB();
                OpenDB(FilePath());
            }
        }

        /// <summary>
        /// 新的SODA查询 (a new query each time it is read).
        /// </summary>
        public IQuery Query
        {
            get { return Container.Query(); }
        }

        /// <summary>
        /// 按条件查询 (native query): the stored T that the predicate accepts.
        /// </summary>
        public List<T> RetrieveObject<T>(Predicate<T> match)
        {
            return new List<T>(Container.Query<T>(match));
        }

        /// <summary>
        /// 执行SODA查询, limited to the objects of class T.
        /// </summary>
        public IObjectSet RetrieveObject<T>(IQuery query)
        {
            query.Constrain(typeof(T));
            return query.Execute();
        }

        /// <summary>
        /// 按条件查询一个对象: the first stored T that the predicate accepts, or the default of T.
        /// </summary>
        public T RetrieveSingleObject<T>(Predicate<T> match)
        {
            IList<T> list = Container.Query<T>(match);
            return list.Count > 0 ? list[0] : default(T);
        }

        /// <summary>
        /// 查询所有 T 对象.
        /// </summary>
        public List<T> RetrieveAllObject<T>()
        {
            return new List<T>(Container.Query<T>());
        }

        /// <summary>
        /// 保存对象: a new object is added, one already stored is written again.
        /// </summary>
        public void StoreObject<T>(T obj)
        {
            IObjectContainer container = Container;
            container.Store(obj);
            container.Commit();
        }

        /// <summary>
        /// 深度更新对象: writes the object again with everything it refers to (the whole object
        /// is always written, so this is the same as StoreObject).
        /// </summary>
        public void DepthUpdateObjects<T>(T obj)
        {
            StoreObject<T>(obj);
        }

        /// <summary>
        /// 删除满足条件的所有 T 对象.
        /// </summary>
        public void DeleteObjects<T>(Predicate<T> match)
        {
            IObjectContainer container = Container;
            foreach (T obj in container.Query<T>(match))
                container.Delete(obj);
            container.Commit();
        }

        /// <summary>
        /// 删除一个已保存的对象 (nothing happens for an object that isn't stored).
        /// </summary>
        public void DeleteObjects<T>(T obj)
        {
            IObjectContainer container = Container;
            container.Delete(obj);
            container.Commit();
        }

        /// <summary>
        /// The open container, opened on first use if InitDB hasn't been called.
        /// </summary>
        private IObjectContainer Container
        {
            get
            {
                lock (m_Lock)
                {
                    if (m_Container == null)
                        OpenDB(FilePath());
                    return m_Container;
                }
            }
        }

        private void OpenDB(string path)
        {
            m_Container = Db4oFactory.OpenFile(path);
            m_FilePath = path;
        }

        private void CloseDB()
        {
            if (m_Container != null)
                m_Container.Close();
            m_Container = null;
        }

        /// <summary>
        /// 数据库文件路径: &lt;程序目录&gt;/&lt;用户名&gt;/&lt;文件名&gt;; before a login (no user yet) the
        /// file is kept in the program folder itself.
        /// </summary>
        private string FilePath()
        {
            string folder = Util.AppPath.TrimEnd('\\', '/');
            AgsConnection connection = AgsConnection.CurrentAgsConnection;
            if (connection.XmppCon != null && !string.IsNullOrEmpty(connection.UserName))
                folder = Path.Combine(folder, connection.UserName);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, m_FileName);
        }
    }
}
