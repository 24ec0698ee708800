// Stand-in for the agsXMPP library's Jid (user@server/resource) and its comparers.
using System;
using System.Collections;

namespace agsXMPP
{
    /// <summary>
    /// The string form is split at the first '/' for the resource, then at the first '@' for the
    /// user; equality, hashing and ordering go through that text ignoring case, and the two
    /// comparers compare the bare or the full form.
    /// </summary>
    public class Jid : IComparable
    {
        public Jid(string jid)
        {
            string rest = jid ?? "";
            int slash = rest.IndexOf('/');
            if (slash >= 0)
            {
                Resource = rest.Substring(slash + 1);
                rest = rest.Substring(0, slash);
            }
            int at = rest.IndexOf('@');
            if (at >= 0)
            {
                User = rest.Substring(0, at);
                rest = rest.Substring(at + 1);
            }
            Server = rest;
        }

        public Jid(string user, string server, string resource)
        {
            User = user;
            Server = server;
            Resource = resource;
        }

        public string User { get; set; }
        public string Server { get; set; }
        public string Resource { get; set; }

        /// <summary>user@server, without the resource.</summary>
        public string Bare
        {
            get { return string.IsNullOrEmpty(User) ? Server : User + "@" + Server; }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Resource) ? Bare : Bare + "/" + Resource;
        }

        public override bool Equals(object obj)
        {
            return obj != null && string.Equals(ToString(), obj.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public bool Equals(object other, IComparer comparer)
        {
            return comparer.Compare(this, other) == 0;
        }

        public override int GetHashCode() { return ToString().ToLowerInvariant().GetHashCode(); }

        public int CompareTo(object obj)
        {
            return string.Compare(ToString(), obj == null ? null : obj.ToString(), StringComparison.OrdinalIgnoreCase);
        }

    }
}

namespace agsXMPP.Collections
{
    public class BareJidComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(Bare(x), Bare(y), StringComparison.OrdinalIgnoreCase);
        }

        private static string Bare(object o)
        {
            if (o == null) return null;
            return (o as Jid ?? new Jid(o.ToString())).Bare;
        }
    }

    public class FullJidComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(x == null ? null : x.ToString(), y == null ? null : y.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
