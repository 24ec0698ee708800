// Stand-in for the agsXMPP library's XML reading (agsXMPP.Xml) and element factory
// (agsXMPP.Factory): builds elements from an XmlReader, as the typed class registered for the tag
// and namespace where there is one.
using System;
using System.Collections.Generic;
using System.Xml;
using agsXMPP.Xml.Dom;

namespace agsXMPP.Factory
{
    public static class ElementFactory
    {
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        static ElementFactory()
        {
            // The library's own elements.
            Type[] types =
            {
                typeof(protocol.client.IQ), typeof(protocol.client.Message), typeof(protocol.client.Presence),
                typeof(protocol.client.Error), typeof(protocol.iq.roster.Roster), typeof(protocol.iq.roster.RosterItem),
                typeof(protocol.iq.@private.Private), typeof(protocol.iq.register.Register), typeof(protocol.iq.vcard.Vcard),
                typeof(protocol.x.data.Data), typeof(protocol.x.data.Field), typeof(protocol.x.data.Option),
                typeof(protocol.extensions.featureneg.FeatureNeg), typeof(protocol.extensions.filetransfer.File),
                typeof(protocol.extensions.filetransfer.Range), typeof(protocol.extensions.si.SI),
                typeof(protocol.extensions.bytestreams.ByteStream), typeof(protocol.extensions.bytestreams.StreamHost),
                typeof(protocol.extensions.bytestreams.StreamHostUsed), typeof(protocol.extensions.bytestreams.Activate),
                typeof(protocol.x.muc.User), typeof(protocol.x.muc.Item), typeof(protocol.x.muc.Status),
                typeof(protocol.iq.disco.DiscoItems), typeof(protocol.iq.disco.DiscoItem), typeof(protocol.iq.disco.DiscoInfo),
                typeof(protocol.iq.disco.DiscoFeature),
            };
            foreach (Type t in types)
            {
                Element e = (Element)Activator.CreateInstance(t);
                AddElementType(e.TagName, e.Namespace ?? "jabber:client", t);
            }
        }

        private static string Key(string tag, string ns) { return "<" + tag + " xmlns='" + ns + "'>"; }

        public static void AddElementType(string tag, string ns, Type type)
        {
            lock (s_Types) s_Types[Key(tag, ns)] = type;
        }

        /// <summary>A new element of the type registered for the tag and namespace, else a plain one.</summary>
        public static Element GetElement(string prefix, string tag, string ns)
        {
            Type t;
            lock (s_Types) s_Types.TryGetValue(Key(tag, ns ?? ""), out t);
            Element e = t == null ? new Element() : (Element)Activator.CreateInstance(t);
            // A typed class's constructor may set tags and attributes: what is parsed replaces them.
            e.RemoveAllChildNodes();
            e.Attributes.Clear();
            e.Value = null;
            e.TagName = tag;
            e.Prefix = prefix;
            return e;
        }
    }
}

namespace agsXMPP.Xml
{
    public static class StreamParser
    {
        /// <summary>
        /// Reads the element the reader stands on, with all its children. The reader is left on the
        /// element's last node (its end tag, or the element itself where it is empty), so that
        /// reading a stream never waits for data past the element.
        /// </summary>
        public static Element ReadElement(XmlReader reader)
        {
            Element e = agsXMPP.Factory.ElementFactory.GetElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
            bool empty = reader.IsEmptyElement;
            ReadAttributes(reader, e);
            if (empty) return e;
            while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        e.AddChild(ReadElement(reader));
                        break;
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.SignificantWhitespace:
                        e.Value += reader.Value;
                        break;
                }
            }
            return e;
        }

        /// <summary>Copies the attributes the reader's current element has, namespace declarations too.</summary>
        public static void ReadAttributes(XmlReader reader, Element e)
        {
            if (reader.MoveToFirstAttribute())
            {
                do e.SetAttribute(reader.Name, reader.Value);
                while (reader.MoveToNextAttribute());
                reader.MoveToElement();
            }
        }
    }
}
