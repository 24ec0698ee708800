using System.IO;
using System.Xml;

namespace PhoneManager.Util
{
    /// <summary>
    /// 读写 XML 配置文件(如 PersonalConfig.Data)的节点: a node is named by its XPath; an empty
    /// attribute name stands for the node's text. Every change is saved at once. The file is opened letting
    /// other threads read and write it: under Mono a write refused for sharing has already emptied it.
    /// </summary>
    public class XmlHelper
    {
        /// <summary>节点是否存在</summary>
        public static bool IsHasNode(string path, string node)
        {
            return Load(path).SelectSingleNode(node) != null;
        }

        /// <summary>读取节点的文本或属性值</summary>
        public static string Read(string path, string node, string attribute)
        {
            XmlNode xn = Load(path).SelectSingleNode(node);
            return attribute == "" ? xn.InnerText : ((XmlElement)xn).GetAttribute(attribute);
        }

        /// <summary>
        /// 插入: under the parent node, a new element (with the value as its text, or as the
        /// attribute's value); with no element name, the attribute is set on the parent itself.
        /// </summary>
        public static void Insert(string path, string node, string element, string attribute, string value)
        {
            XmlDocument doc = Load(path);
            XmlElement parent = (XmlElement)doc.SelectSingleNode(node);
            if (element == "")
            {
                parent.SetAttribute(attribute, value);
            }
            else
            {
                XmlElement xe = doc.CreateElement(element);
                if (attribute == "") xe.InnerText = value;
                else xe.SetAttribute(attribute, value);
                parent.AppendChild(xe);
            }
            Save(doc, path);
        }

        /// <summary>修改节点的文本或属性值</summary>
        public static void Update(string path, string node, string attribute, string value)
        {
            XmlDocument doc = Load(path);
            XmlElement xe = (XmlElement)doc.SelectSingleNode(node);
            if (attribute == "") xe.InnerText = value;
            else xe.SetAttribute(attribute, value);
            Save(doc, path);
        }

        private static void Save(XmlDocument doc, string path)
        {
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) doc.Save(file);
        }

        private static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) doc.Load(file);
            return doc;
        }
    }
}
