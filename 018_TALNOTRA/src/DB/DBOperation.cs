using System.Collections.Generic;
using Db4objects.Db4o;
using TALNOTRA.DB;
using TALNOTRA.Model;

namespace TALNOTRA
{
    /// <summary>
    /// 数据操作: the server configuration and the call records, kept in the local object store.
    /// </summary>
    public class DBOperation
    {
        /// <summary>
        /// 读取服务器配置 into ToolBox.CruuConfig; with none stored, an empty one (no server), which
        /// the softphone takes as "not configured".
        /// </summary>
        public void InitConfigByDB()
        {
            IList<ServerConfig> configs = LocalDB.Container.Query<ServerConfig>();
            ToolBox.CruuConfig = configs.Count > 0 ? configs[0] : new ServerConfig();
        }

        /// <summary>保存服务器配置: the one configuration replaces any stored before.</summary>
        public void SaveConfig(ServerConfig config)
        {
            IObjectContainer db = LocalDB.Container;
            foreach (ServerConfig old in db.Query<ServerConfig>())
            {
                if (old != config) db.Delete(old);
            }
            db.Store(config);
            db.Commit();
        }

        /// <summary>保存当前呼叫记录 (ToolBox.CreeCallNote)</summary>
        public void SaveCallNote()
        {
            IObjectContainer db = LocalDB.Container;
            db.Store(ToolBox.CreeCallNote);
            db.Commit();
        }

        /// <summary>所有呼叫记录</summary>
        public List<CallNote> FindCallNote()
        {
            return new List<CallNote>(LocalDB.Container.Query<CallNote>());
        }

        /// <summary>删除一条呼叫记录; false when no record has the id.</summary>
        public bool Del(string id)
        {
            IObjectContainer db = LocalDB.Container;
            IList<CallNote> notes = db.Query<CallNote>(delegate(CallNote note) { return note.Id == id; });
            foreach (CallNote note in notes)
            {
                db.Delete(note);
            }
            db.Commit();
            return notes.Count > 0;
        }

        /// <summary>删除全部呼叫记录</summary>
        public bool Del()
        {
            IObjectContainer db = LocalDB.Container;
            foreach (CallNote note in db.Query<CallNote>())
            {
                db.Delete(note);
            }
            db.Commit();
            return true;
        }
    }
}
