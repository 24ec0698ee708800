// Stand-in for the db4o object database (Db4objects.Db4o), written from the program's calls: a
// container per file that keeps stored objects in memory, answers native (predicate) queries and
// the SODA queries of Query.cs, and writes every stored object to its file on Commit and Close, so
// what is stored survives a restart (the file format is in ObjectFile.cs). As db4o keeps what Store
// was handed, the container keeps a copy of the object as it was then and answers queries with it;
// the object handed and the copies a query gave stand for the same stored object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Db4objects.Db4o.Query;

namespace Db4objects.Db4o
{
    /// <summary>An open database file.</summary>
    public interface IObjectContainer : IDisposable
    {
        /// <summary>Stores a new object, or marks an already stored one as changed.</summary>
        void Store(object obj);
        /// <summary>Removes a stored object (not the objects it refers to).</summary>
        void Delete(object obj);
        /// <summary>A new SODA query over the stored objects.</summary>
        IQuery Query();
        /// <summary>The stored objects of type T (or derived from it) that the predicate accepts.</summary>
        IList<T> Query<T>(Predicate<T> match);
        /// <summary>All stored objects of type T (or derived from it).</summary>
        IList<T> Query<T>();
        /// <summary>Writes the stored objects to the file.</summary>
        void Commit();
        /// <summary>Commits and closes the file.</summary>
        bool Close();
    }

    /// <summary>The result of a query: a list that may be read by index or enumerated.</summary>
    public interface IObjectSet : IList
    {
    }

    public static class Db4oFactory
    {
        /// <summary>Opens the database file, creating it on the first commit if it doesn't exist.</summary>
        public static IObjectContainer OpenFile(string databaseFileName)
        {
            return new FileContainer(databaseFileName);
        }
    }

    /// <summary>
    /// A query result. Enumerating goes over a copy, so the caller may remove items from the set
    /// while walking it.
    /// </summary>
    internal sealed class ObjectSet : ArrayList, IObjectSet
    {
        internal ObjectSet(ICollection items) : base(items) { }

        public override IEnumerator GetEnumerator()
        {
            return ToArray().GetEnumerator();
        }
    }

    internal sealed class FileContainer : IObjectContainer
    {
        private readonly string m_Path;
        private readonly List<object> m_Objects = new List<object>();
        /// <summary>The stored object each object handed to Store, or stored copy, stands for.</summary>
        private readonly ConditionalWeakTable<object, Entry> m_Entries = new ConditionalWeakTable<object, Entry>();
        private bool m_Changed;
        private bool m_Closed;

        internal FileContainer(string path)
        {
            m_Path = Path.GetFullPath(path);
            Load();
        }

        public void Store(object obj)
        {
            if (obj == null)
                return;
            lock (m_Objects)
            {
                CheckOpen();
                Entry entry = m_Entries.GetValue(obj, o => new Entry());
                int i = IndexOf(entry.Stored ?? obj);
                object copy = ObjectFile.Copy(obj);
                if (i < 0)
                    m_Objects.Add(copy);
                else
                    m_Objects[i] = copy;
                entry.Stored = copy;
                m_Entries.Add(copy, entry);
                m_Changed = true;
            }
        }

        public void Delete(object obj)
        {
            lock (m_Objects)
            {
                CheckOpen();
                Entry entry;
                int i = IndexOf(m_Entries.TryGetValue(obj, out entry) ? entry.Stored : obj);
                if (i >= 0)
                {
                    m_Objects.RemoveAt(i);
                    m_Changed = true;
                }
            }
        }

        public IQuery Query()
        {
            return new SodaQuery(Snapshot);
        }

        public IList<T> Query<T>(Predicate<T> match)
        {
            List<T> result = new List<T>();
            foreach (object o in Snapshot())
            {
                if (o is T && match((T)o))
                    result.Add((T)o);
            }
            return result;
        }

        public IList<T> Query<T>()
        {
            return Query<T>(delegate(T o) { return true; });
        }

        public void Commit()
        {
            lock (m_Objects)
            {
                CheckOpen();
                if (!m_Changed)
                    return;
                string dir = Path.GetDirectoryName(m_Path);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                string temp = m_Path + ".tmp";
                ObjectFile.Write(temp, m_Objects);
                if (File.Exists(m_Path))
                    File.Replace(temp, m_Path, null);
                else
                    File.Move(temp, m_Path);
                m_Changed = false;
            }
        }

        public bool Close()
        {
            lock (m_Objects)
            {
                if (m_Closed)
                    return false;
                Commit();
                m_Closed = true;
                m_Objects.Clear();
                return true;
            }
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>The stored objects at this moment, for a query to walk outside the lock.</summary>
        private IList<object> Snapshot()
        {
            lock (m_Objects)
            {
                CheckOpen();
                return m_Objects.ToArray();
            }
        }

        /// <summary>Stored objects are known by reference, as db4o knows them by identity.</summary>
        private int IndexOf(object obj)
        {
            for (int i = 0; i < m_Objects.Count; i++)
            {
                if (ReferenceEquals(m_Objects[i], obj))
                    return i;
            }
            return -1;
        }

        private sealed class Entry
        {
            internal object Stored;
        }

        private void CheckOpen()
        {
            if (m_Closed)
                throw new InvalidOperationException("The database " + m_Path + " is closed.");
        }

        /// <summary>
        /// Reads the file. A file that can't be read (written by an older build whose classes have
        /// gone, or cut short) is put aside as *.unreadable and the database starts empty.
        /// </summary>
        private void Load()
        {
            if (!File.Exists(m_Path) || new FileInfo(m_Path).Length == 0)
                return;
            try
            {
                m_Objects.AddRange(ObjectFile.Read(m_Path));
            }
            catch (Exception e)
            {
                Trace.WriteLine("db4o stand-in: cannot read " + m_Path + ": " + e.Message);
                m_Objects.Clear();
                string aside = m_Path + ".unreadable";
                if (File.Exists(aside))
                    File.Delete(aside);
                File.Move(m_Path, aside);
            }
        }
    }
}

namespace Db4objects.Db4o.Config
{
    /// <summary>
    /// DealLinkman.cs imports this namespace but uses nothing from it; the stand-in keeps the
    /// namespace with this one name.
    /// </summary>
    public interface IConfiguration
    {
    }
}
