/*
 * Reads or writes a single named tag in an XML config file. The tag sits either directly under the
 * root element or under one named child of the root. Reads can apply Util.DesDecrypt, and writes
 * can apply Util.DesEncrypt. The shorter overloads forward to the full ones, passing a null parent
 * and/or no encryption. Every call loads the file itself, and a write saves the whole tree back,
 * so no state is held between calls. A missing file gives "" on read and false on write.
 */
using IxdaVia;
using agsXMPP.Xml.Dom;
using System.IO;

namespace JALLEVIO.Login
{
    /// <summary>
    /// 对程序进行配置文件的更新处理
    /// </summary>
    public class XmlUpdate
    {
        /// <summary>
        /// 从配置文件指定节点读取值
        /// </summary>
        /// <param name="FilePath">配置文件路径</param>
        /// <param name="ElementName">要读取的子节点名称</param>
        /// <param name="FatherElementName">子节点父亲的名称(如果为空则读取根节点元素的值)</param>
        /// <param name="IsEncrypt">是否解密元素值</param>
        /// <returns></returns>
        public static string GetXmlString(string FilePath, string ElementName)
        {
            // A value of the root element, kept in plain text (the chat list's settings).
            return GetXmlString(FilePath, ElementName, null, false);
        }

        public static string GetXmlString(string FilePath, string ElementName, string FatherElementName)
        {
            // A value under a parent element, kept in plain text (the hot keys).
            return GetXmlString(FilePath, ElementName, FatherElementName, false);
        }

        /// <summary>
        /// Writes a tag under the named parent as plain text, by forwarding with encryption off.
        /// </summary>
        public static bool SetXmlString(string FilePath, string ElementName, string FatherElementName, string Text)
        {
            return SetXmlString(FilePath, ElementName, FatherElementName, Text, false);
        }

        public static string GetXmlString(string FilePath, string ElementName, string FatherElementName, bool IsEncrypt)
        {
            // A missing file yields "", the same result as a missing tag.
            if (File.Exists(FilePath) == false)// 不存在则就返回空值
            { return ""; }

            Document confDoc = new Document();
            Element confElement = new Element();
            confDoc.LoadFile(FilePath);
            // The root element is the starting point for both the direct lookup and the parent
            // lookup below.
            confElement = confDoc.RootElement;

            // 读取根节点元素的值
            if (FatherElementName == null)
            {
                if (IsEncrypt == true)
                {
                    // HasTag is checked first, so a missing tag falls through to the final return
                    // of "" rather than being decrypted.
                    if (confElement.HasTag(ElementName) == true)
                    {
                        return Util.DesDecrypt(confElement.GetTag(ElementName).ToString());
                    }
                }
                else // 不需要解密
                {
                    if (confElement.HasTag(ElementName) == true)
                    {
                        return confElement.GetTag(ElementName).ToString();
                    }   
                }
            }
            else // 读取根节点元素下某个父节点下的元素的值
            {
                // The parent is looked up by element name among the root's children.
                Element Userinfoelement = confElement.SelectSingleElement(FatherElementName);
                if (IsEncrypt == true)
                {
                    if (Userinfoelement.HasTag(ElementName) == true)
                    {
                        // The stored text is decoded with Util.DesDecrypt, the reverse of the
                        // Util.DesEncrypt write in SetXmlString.
                        return Util.DesDecrypt(Userinfoelement.GetTag(ElementName).ToString());
                    }
                }
                else // 不需要解密
                {
                    if (Userinfoelement.HasTag(ElementName) == true)
                    {
                        return Userinfoelement.GetTag(ElementName).ToString();
                    }
                }
            }

            // Reached when the tag is absent. Callers cannot tell this apart from a missing file
            // or an empty value.
            return "";
        }

        /// <summary>
        /// 设置配置文件指定节点的值
        /// </summary>
        /// <param name="FilePath">配置文件路径</param>
        /// <param name="ElementName">要写入的目的子节点名称</param>
        /// <param name="FatherElementName">子节点父亲的名称(如果为空则写入根节点元素的值)</param>
        /// <param name="Text">写入的元素的值</param>
        /// <param name="IsEncrypt">是否加密元素值</param>
        public static bool SetXmlString(string FilePath, string ElementName, string FatherElementName, string Text, bool IsEncrypt)
        {
            // A missing file yields false, and no file is created.
            if (File.Exists(FilePath) == false) // 不存在则返回false
            { return false; }

            Document confDoc = new Document();
            Element confElement = new Element();
            confDoc.LoadFile(FilePath);
            confElement = confDoc.RootElement;

            // 设置根节点元素的值
            if (FatherElementName == null)
            {
                if (IsEncrypt == true)
                {
                    // The plain text is encoded with Util.DesEncrypt before storing, so it must be
                    // read back with IsEncrypt set to true.
                    confElement.SetTag(ElementName, Util.DesEncrypt(Text));
                }
                else // 不需要加密
                {
                    confElement.SetTag(ElementName, Text);
                }
            }
            else // 设置根节点元素下某个父节点下的元素的值
            {
                // The parent is found by name under the root, as in GetXmlString.
                Element Userinfoelement = confElement.SelectSingleElement(FatherElementName);
                if (IsEncrypt == true)
                {
                    Userinfoelement.SetTag(ElementName, Util.DesEncrypt(Text));
                }
                else // 不需要加密
                {
                    Userinfoelement.SetTag(ElementName, Text);
                }
            }

            // The document's children are replaced with the edited root before saving, so the file
            // is rewritten with exactly this tree.
            confDoc.ChildNodes.Clear();
            confDoc.ChildNodes.Add(confElement);
            confDoc.Save(FilePath);
            // True means the file existed and was saved.
            return true;
        }
    }
}
