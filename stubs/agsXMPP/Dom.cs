// Stand-in for the agsXMPP library's XML DOM (agsXMPP.Xml.Dom): nodes, elements with the tag and
// attribute helpers the program calls, and documents parsed from a string or a file. Written from
// the program's calls; elements whose tag and namespace are registered with the ElementFactory are
// created as their typed classes when parsed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;

namespace agsXMPP.Xml.Dom
{
    /// <summary>
    /// Nodes keep their children in a NodeList that takes a node out of its old parent before
    /// adding it, so a node is under at most one parent; elements keep attributes in insertion
    /// order, read child tags as typed values that fall back to null, 0, false or -1, search direct
    /// children or, with traverseChildren, the whole subtree depth first, and ToString writes the
    /// tree back out as XML.
    /// </summary>
    public enum NodeType { Document, Element, Text }

    public abstract class Node
    {
        private readonly NodeList m_ChildNodes;

        protected Node()
        {
            m_ChildNodes = new NodeList(this);
        }

        public Node Parent { get; internal set; }
        public NodeList ChildNodes { get { return m_ChildNodes; } }
        public abstract NodeType NodeType { get; }
        public virtual string Value { get; set; }

        public void AddChild(Node child)
        {
            if (child != null)
                m_ChildNodes.Add(child);
        }

        public void RemoveAllChildNodes()
        {
            m_ChildNodes.Clear();
        }

        /// <summary>Takes this node out of its parent.</summary>
        public void Remove()
        {
            if (Parent != null)
                Parent.ChildNodes.Remove(this);
        }

        internal abstract void Write(StringBuilder sb);

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }
    }

    /// <summary>The children of a node; adding sets the child's parent.</summary>
    public class NodeList : IEnumerable
    {
        private readonly List<Node> m_List = new List<Node>();
        private readonly Node m_Owner;

        internal NodeList(Node owner) { m_Owner = owner; }

        public int Count { get { return m_List.Count; } }
        public Node Item(int index) { return m_List[index]; }
        [System.Runtime.CompilerServices.IndexerName("Nodes")]
        public Node this[int index] { get { return m_List[index]; } }

        public void Add(Node node)
        {
            node.Remove();
            node.Parent = m_Owner;
            m_List.Add(node);
        }

        public void Remove(Node node)
        {
            if (m_List.Remove(node))
                node.Parent = null;
        }

        public void Remove(int index) { Remove(m_List[index]); }

        public void Clear()
        {
            foreach (Node n in m_List) n.Parent = null;
            m_List.Clear();
        }

        public IEnumerator GetEnumerator() { return m_List.ToArray().GetEnumerator(); }
    }

    public class ElementList : List<Element>
    {
        public Element Item(int index) { return this[index]; }
    }

    public class Text : Node
    {
        public Text() { }
        public Text(string value) { Value = value; }
        public override NodeType NodeType { get { return NodeType.Text; } }
        internal override void Write(StringBuilder sb) { sb.Append(Element.Escape(Value)); }
    }

    public class Element : Node
    {
        private readonly OrderedDictionary m_Attributes = new OrderedDictionary();
        private string m_Value;

        public Element() { }
        public Element(string tagName) { TagName = tagName; }
        public Element(string tagName, string tagText) : this(tagName) { Value = tagText; }
        public Element(string tagName, bool tagText) : this(tagName, tagText ? "true" : "false") { }
        public Element(string tagName, int tagText) : this(tagName, tagText.ToString()) { }
        public Element(string tagName, string tagText, string ns) : this(tagName, tagText) { Namespace = ns; }

        public override NodeType NodeType { get { return NodeType.Element; } }

        public string TagName { get; set; }
        public string Prefix { get; set; }
        public OrderedDictionary Attributes { get { return m_Attributes; } }

        /// <summary>The text of the element (not that of its children); empty when it has none.</summary>
        public override string Value
        {
            get { return m_Value ?? ""; }
            set { m_Value = value; }
        }

        public string Namespace
        {
            get { return GetAttribute("xmlns"); }
            // An empty namespace writes none: the element is in its parent's.
            set { SetAttribute("xmlns", value == "" ? null : value); }
        }

        public Element FirstChild
        {
            get
            {
                foreach (Node n in ChildNodes)
                    if (n is Element) return (Element)n;
                return null;
            }
        }

        public string InnerXml
        {
            get
            {
                StringBuilder sb = new StringBuilder(Escape(m_Value));
                foreach (Node n in ChildNodes) n.Write(sb);
                return sb.ToString();
            }
        }

        #region attributes
        public bool HasAttribute(string name) { return m_Attributes.Contains(name); }

        public string Attribute(string name) { return GetAttribute(name); }

        public string GetAttribute(string name)
        {
            return m_Attributes.Contains(name) ? (string)m_Attributes[name] : null;
        }

        public int GetAttributeInt(string name)
        {
            int i;
            return int.TryParse(GetAttribute(name), out i) ? i : 0;
        }

        public bool GetAttributeBool(string name) { return ParseBool(GetAttribute(name)); }

        public Jid GetAttributeJid(string name)
        {
            string s = GetAttribute(name);
            return s == null ? null : new Jid(s);
        }

        /// <summary>The attribute as a member of the enum, or -1 where it is missing or no member.</summary>
        public object GetAttributeEnum(string name, Type enumType) { return ParseEnum(GetAttribute(name), enumType); }

        public void SetAttribute(string name, string value)
        {
            if (value == null)
                m_Attributes.Remove(name);
            else
                m_Attributes[name] = value;
        }

        public void SetAttribute(string name, int value) { SetAttribute(name, value.ToString()); }
        public void SetAttribute(string name, long value) { SetAttribute(name, value.ToString()); }
        public void SetAttribute(string name, bool value) { SetAttribute(name, value ? "true" : "false"); }
        public void SetAttribute(string name, Jid value) { SetAttribute(name, value == null ? null : value.ToString()); }
        public void RemoveAttribute(string name) { m_Attributes.Remove(name); }
        #endregion

        #region child tags
        public string GetTag(string tagName)
        {
            Element e = SelectSingleElement(tagName);
            return e == null ? null : e.Value;
        }

        public string GetTag(string tagName, bool traverseChildren)
        {
            Element e = SelectSingleElement(tagName, traverseChildren);
            return e == null ? null : e.Value;
        }

        public int GetTagInt(string tagName)
        {
            int i;
            return int.TryParse(GetTag(tagName), out i) ? i : 0;
        }

        public long GetTagLong(string tagName)
        {
            long l;
            return long.TryParse(GetTag(tagName), out l) ? l : 0;
        }

        public double GetTagDouble(string tagName)
        {
            double d;
            return double.TryParse(GetTag(tagName), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public bool GetTagBool(string tagName) { return ParseBool(GetTag(tagName)); }

        public Jid GetTagJid(string tagName)
        {
            string s = GetTag(tagName);
            return s == null ? null : new Jid(s);
        }

        /// <summary>The tag as a member of the enum, or -1 where it is missing or no member.</summary>
        public object GetTagEnum(string tagName, Type enumType) { return ParseEnum(GetTag(tagName), enumType); }

        public byte[] GetTagBase64(string tagName)
        {
            string s = GetTag(tagName);
            return string.IsNullOrEmpty(s) ? null : Convert.FromBase64String(s);
        }

        /// <summary>Sets the text of the first child with this tag, adding the child if there is none.</summary>
        public void SetTag(string tagName, string value)
        {
            Element e = SelectSingleElement(tagName);
            if (e == null)
                AddChild(new Element(tagName, value));
            else
                e.Value = value;
        }

        public void SetTag(string tagName) { SetTag(tagName, ""); }
        public void SetTag(string tagName, int value) { SetTag(tagName, value.ToString()); }
        public void SetTag(string tagName, long value) { SetTag(tagName, value.ToString()); }
        public void SetTag(string tagName, bool value) { SetTag(tagName, value ? "true" : "false"); }
        public void SetTag(string tagName, double value)
        {
            SetTag(tagName, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        public void SetTag(string tagName, Jid value) { SetTag(tagName, value == null ? null : value.ToString()); }

        public void SetTagBase64(string tagName, byte[] value)
        {
            SetTag(tagName, value == null ? null : Convert.ToBase64String(value));
        }

        public Element AddTag(string tagName) { return AddTag(tagName, null); }

        public Element AddTag(string tagName, string value)
        {
            Element e = new Element(tagName, value);
            AddChild(e);
            return e;
        }

        public bool HasTag(string tagName) { return SelectSingleElement(tagName) != null; }
        public bool HasTag(string tagName, bool traverseChildren) { return SelectSingleElement(tagName, traverseChildren) != null; }
        public bool HasTag(Type type) { return SelectSingleElement(type) != null; }
        public bool HasTag<T>() where T : Element { return SelectSingleElement<T>() != null; }

        public bool RemoveTag(string tagName) { return RemoveFirst(SelectSingleElement(tagName)); }
        public bool RemoveTag(Type type) { return RemoveFirst(SelectSingleElement(type)); }
        public bool RemoveTag<T>() where T : Element { return RemoveFirst(SelectSingleElement<T>()); }

        public bool RemoveTags(string tagName) { return RemoveAll(SelectElements(tagName)); }
        public bool RemoveTags(Type type) { return RemoveAll(SelectElements(type)); }
        public bool RemoveTags<T>() where T : Element { return RemoveAll(SelectElements(typeof(T))); }

        private static bool RemoveFirst(Element e)
        {
            if (e == null) return false;
            e.Remove();
            return true;
        }

        private static bool RemoveAll(ElementList list)
        {
            foreach (Element e in list) e.Remove();
            return list.Count > 0;
        }
        #endregion

        #region select
        public Element SelectSingleElement(string tagName) { return Find(e => e.TagName == tagName, false); }
        public Element SelectSingleElement(string tagName, bool traverseChildren) { return Find(e => e.TagName == tagName, traverseChildren); }
        public Element SelectSingleElement(string tagName, string ns) { return Find(e => e.TagName == tagName && e.Namespace == ns, false); }
        public Element SelectSingleElement(Type type) { return Find(type.IsInstanceOfType, false); }
        public Element SelectSingleElement(Type type, bool traverseChildren) { return Find(type.IsInstanceOfType, traverseChildren); }
        public T SelectSingleElement<T>() where T : Element { return (T)Find(e => e is T, false); }
        public T SelectSingleElement<T>(bool traverseChildren) where T : Element { return (T)Find(e => e is T, traverseChildren); }

        public ElementList SelectElements(string tagName) { return FindAll(e => e.TagName == tagName, false); }
        public ElementList SelectElements(string tagName, bool traverseChildren) { return FindAll(e => e.TagName == tagName, traverseChildren); }
        public ElementList SelectElements(Type type) { return FindAll(type.IsInstanceOfType, false); }
        public ElementList SelectElements(Type type, bool traverseChildren) { return FindAll(type.IsInstanceOfType, traverseChildren); }

        public List<T> SelectElements<T>() where T : Element { return SelectElements<T>(false); }

        public List<T> SelectElements<T>(bool traverseChildren) where T : Element
        {
            List<T> list = new List<T>();
            foreach (Element e in FindAll(x => x is T, traverseChildren)) list.Add((T)e);
            return list;
        }

        private Element Find(Predicate<Element> match, bool deep)
        {
            foreach (Node n in ChildNodes)
            {
                Element e = n as Element;
                if (e == null) continue;
                if (match(e)) return e;
                if (deep)
                {
                    Element found = e.Find(match, true);
                    if (found != null) return found;
                }
            }
            return null;
        }

        private ElementList FindAll(Predicate<Element> match, bool deep)
        {
            ElementList list = new ElementList();
            CollectInto(list, match, deep);
            return list;
        }

        private void CollectInto(ElementList list, Predicate<Element> match, bool deep)
        {
            foreach (Node n in ChildNodes)
            {
                Element e = n as Element;
                if (e == null) continue;
                if (match(e)) list.Add(e);
                if (deep) e.CollectInto(list, match, true);
            }
        }
        #endregion

        #region text
        internal static bool ParseBool(string s)
        {
            return s != null && (s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || s.Trim() == "1");
        }

        internal static object ParseEnum(string s, Type enumType)
        {
            try
            {
                if (!string.IsNullOrEmpty(s))
                    return Enum.Parse(enumType, s, true);
            }
            catch (ArgumentException) { }
            return -1;
        }

        internal static string Escape(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        internal override void Write(StringBuilder sb)
        {
            string name = string.IsNullOrEmpty(Prefix) ? TagName : Prefix + ":" + TagName;
            sb.Append('<').Append(name);
            foreach (DictionaryEntry a in m_Attributes)
                sb.Append(' ').Append(a.Key).Append("=\"").Append(Escape((string)a.Value)).Append('"');
            if (string.IsNullOrEmpty(m_Value) && ChildNodes.Count == 0)
            {
                sb.Append("/>");
                return;
            }
            sb.Append('>').Append(InnerXml).Append("</").Append(name).Append('>');
        }
        #endregion
    }

    /// <summary>An XML document: its root element parsed from a string or a file.</summary>
    public class Document : Node
    {
        public override NodeType NodeType { get { return NodeType.Document; } }

        public Element RootElement
        {
            get
            {
                foreach (Node n in ChildNodes)
                    if (n is Element) return (Element)n;
                return null;
            }
        }

        public void LoadXml(string xml) { Load(new StringReader(xml)); }

        public bool LoadFile(string filename)
        {
            if (!File.Exists(filename)) return false;
            using (StreamReader sr = new StreamReader(Shared(filename, FileMode.Open), true))
                Load(sr);
            return true;
        }

        public void Save(string filename)
        {
            using (StreamWriter sw = new StreamWriter(Shared(filename, FileMode.Create), Encoding.UTF8))
                sw.Write(ToString());
        }

        /// <summary>
        /// A settings file is read and written by the window's and the connection's threads. Under Mono a
        /// write refused for sharing has already emptied the file: each open lets the others read and write.
        /// </summary>
        private static FileStream Shared(string filename, FileMode mode)
        {
            return new FileStream(filename, mode, mode == FileMode.Open ? FileAccess.Read : FileAccess.Write, FileShare.ReadWrite);
        }

        private void Load(TextReader text)
        {
            Clear();
            using (XmlReader reader = XmlReader.Create(text, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, IgnoreComments = true }))
            {
                reader.MoveToContent();
                AddChild(StreamParser.ReadElement(reader));
            }
        }

        public void Clear() { RemoveAllChildNodes(); }

        internal override void Write(StringBuilder sb)
        {
            foreach (Node n in ChildNodes) n.Write(sb);
        }
    }
}
