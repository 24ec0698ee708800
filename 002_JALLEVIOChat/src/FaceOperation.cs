/*
 * Loads emoticon definitions from an XML config file under the application path into the shared
 * Util.Faces list, then uses them to turn emoticon codes in chat text into HTML image tags.
 * InitFace must run first to fill that list. ParseFace picks the faces for a contact's IM type
 * through GetFaceByJid and GetImTypeByJid. It compares codes in the HTML-escaped form made by
 * StringToHTMLString, so the chat text it receives is expected to be escaped the same way.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using IxdaVia;
using agsXMPP;
using System.Xml;
using Model;


namespace JALLEVIO.Chat
{
    /// <summary>
    /// 表情操作类
    /// </summary>
    public class FaceOperation
    {
        /// <summary>
        /// 表情配置路径
        /// </summary>
        private const string FACESETPATH = @"Face\FaceConfigUre.dat";

        /// <summary>
        /// If the config file is absent, the existing Util.Faces list is left untouched; otherwise
        /// it is cleared and rebuilt in document order.
        /// </summary>
        public void InitFace()
        {
            if (File.Exists(Util.AppPath + FACESETPATH))
            {
                Util.Faces.Clear();
                XmlDocument faceDoc = new XmlDocument();
                faceDoc.Load(Util.AppPath + FACESETPATH);
                XmlNode rootNode = faceDoc.DocumentElement;
                for (int NodeIndex = 0; NodeIndex < rootNode.ChildNodes.Count; NodeIndex++)
                {
                    XmlNode faceNode = rootNode.ChildNodes[NodeIndex];
                    Face faceDT = new Face();
                    // Each child of the root is one face and must carry name, fileName and imType
                    // attributes; imType holds several IM type names joined by '|', so
                    // 'BPM|Default' becomes two entries.
                    faceDT.Name = faceNode.Attributes["name"].Value;
                    faceDT.FileName = faceNode.Attributes["fileName"].Value;
                    faceDT.ImType = faceNode.Attributes["imType"].Value.Split('|');
                    List<string> strCompare = new List<string>();
                    // Each child of a face node supplies one code through its codeValue attribute,
                    // so a face can have several codes.
                    for (int codeValeIndex = 0; codeValeIndex < faceNode.ChildNodes.Count; codeValeIndex++)
                    {
                        XmlNode codeValueNode = faceNode.ChildNodes[codeValeIndex];
                        strCompare.Add(codeValueNode.Attributes["codeValue"].Value);
                    }
                    faceDT.Code = strCompare;
                    Util.Faces.Add(faceDT);
                }
            }
        }

        /// <summary>
        /// 根据Jid找出相应的表情数组
        /// </summary>
        /// <param name="jid"></param>
        /// <returns>匹配IM类型的表情数组</returns>
        public List<Model.Face> GetFaceByJid(Jid jid)
        {
            ImType imType = GetImTypeByJid(jid);
            // A face is kept when any of its ImType entries equals the enum name exactly, such as
            // 'BPM'; the result keeps the order of Util.Faces.
            List<Face> facelist = Util.Faces.FindAll(delegate(Face faceTemp)
            {
                foreach (string tempType in faceTemp.ImType)
                {
                    if (tempType.Equals(imType.ToString()))
                    {
                        return true;
                    }
                }
                return false;
            }
            );
            return facelist;
        }
        /// <summary>
        /// 将文字中的表情代码替换成表情图片
        /// </summary>
        /// <param name="chatCen"></param>
        /// <param name="jid"></param>
        public void ParseFace(ref string chatCen,Jid jid)
        {
            List<Face> faceParse = GetFaceByJid(jid);
            foreach (Face faceData in faceParse)
            {
                foreach (string code in faceData.Code)
                {
                    // Codes are looked up in escaped form, so a code such as <3 is searched for as
                    // &lt;3.
                    if (chatCen.Contains(StringToHTMLString(code)))
                    {
                        // Collects faces that have a longer code containing this one. These are
                        // replaced first so that, with codes :) and :)), the shorter code does not
                        // cut into the longer one and leave a stray ')'.
                        List<Face> comparelist = faceParse.FindAll(
                            delegate(Face fa)
                            {
                                foreach (string tempCode in fa.Code)
                                {
                                    if (StringToHTMLString(tempCode).Contains(code) && !StringToHTMLString(tempCode).Equals(code))
                                    {
                                        return true;
                                    }
                                }
                                return false;
                            }
                            );
                        if (comparelist == null || comparelist.Count<=0)
                        {
                            chatCen = chatCen.Replace(StringToHTMLString(code), "<img src='" + Util.AppPath + faceData.FileName + "' />");
                            // Only the first code of each face found in the text is replaced;
                            // break moves on to the next face.
                            break;
                        }
                        foreach (Face temp in comparelist)
                        {
                            foreach (string tempCode in temp.Code)
                            {
                                chatCen = chatCen.Replace(StringToHTMLString(tempCode), "<img src='" + Util.AppPath + temp.FileName + "' />");
                            }
                        }
                        chatCen = chatCen.Replace(StringToHTMLString(code), "<img src='" + Util.AppPath + faceData.FileName + "' />");
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 聊天内容格式化
        /// </summary>
        /// <param name="stringMsg"></param>
        /// <returns></returns>
        private string StringToHTMLString(string stringMsg)
        {
            StringBuilder result = new StringBuilder();
            char[] arrayChar = stringMsg.ToCharArray();
            // Each character is escaped on its own; a space becomes &nbsp;, so 'a b' yields
            // 'a&nbsp;b'.
            for (int i = 0; stringMsg != null && i < arrayChar.Length; i++)
            {
                char charMsg = arrayChar[i];
                if (charMsg == '\'')
                {
                    result.Append("&#039;");
                }
                else if (charMsg == '\"')
                {
                    result.Append("&#034;");
                }
                else if (charMsg == '<')
                {
                    result.Append("&lt;");
                }
                else if (charMsg == '>')
                {
                    result.Append("&gt;");
                }
                else if (charMsg == '&')
                {
                    result.Append("&amp;");
                }
                else if (charMsg == ' ')
                {
                    result.Append("&nbsp;");
                }
                else if (charMsg == '\n')
                {
                    // A newline becomes a line break followed by four non-breaking spaces, which
                    // indents the next line.
                    result.Append("<br/>&nbsp;&nbsp;&nbsp;&nbsp;");
                    continue;
                }
                else
                {
                    result.Append(charMsg);
                }
            }
            return result.ToString();
        }
        /// <summary>
        /// 根据jid区分IM类型
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        public ImType GetImTypeByJid(Jid jid)
        {
            // The server is matched against the lowercase enum names in the order BPM, Letter,
            // Message, so the first hit wins and anything else falls to Default; the match is
            // case-sensitive.
            if (jid.Server.Contains(ImType.BPM.ToString().ToLower()))
            {
                return ImType.BPM;
            }
            if (jid.Server.Contains(ImType.Letter.ToString().ToLower()))
            {
                return ImType.Letter;
            }
            if (jid.Server.Contains(ImType.Message.ToString().ToLower()))
            {
                return ImType.Message;
            }
            return ImType.Default;
        }
    }
}
