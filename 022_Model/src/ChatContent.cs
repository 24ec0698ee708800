/*
 * An XML element for one chat message, holding the speaker Jid, the target Jid, the message time
 * and the text as child tags. Each value can also sit in a private field: the getters read the
 * child tag when it exists and fall back to the field, while the setters and constructors always
 * write tags. Move shifts all four values between fields and tags in one direction and clears the
 * source, so a value lives in one place at a time. The default constructor sets TagName and
 * Namespace, which mark the element so other code can select it by type.
 */
using System;
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class ChatContent : Element
    {
        private Jid _myJid;
        private Jid _fromJid;
        /// <summary>
        /// Null means no time is held in the field; Move checks HasValue before writing it out.
        /// </summary>
        private DateTime? _chatTime = null;
        private string _content = null;

        /// <summary>
        /// 记录发言者信息
        /// </summary>
        public Jid MyJid
        {
            get
            {
                if (HasTag("myJid"))
                    return GetTagJid("myJid");
                else
                    return _myJid;
            }
            // Stores only the bare form of the Jid, so "user@host/res" is kept as "user@host".
            set { SetTag("myJid", value.Bare); }
        }

        /// <summary>
        /// 记录发言目标信息
        /// </summary>
        public Jid FromJid
        {
            get
            {
                if (HasTag("fromJid"))
                    return GetTagJid("fromJid");
                else
                    return _fromJid;
            }
            set { SetTag("fromJid", value.Bare); }
        }

        /// <summary>
        /// 聊天的发生时间
        /// </summary>
        public DateTime? ChatTime
        {
            get
            {
                // The time is written with DateTime.ToString and read with DateTime.Parse, both in
                // the current culture, so reading must run under the same culture as writing.
                try
                {
                    if (HasTag("chatTime"))
                        return DateTime.Parse(GetTag("chatTime"));
                    else
                        return _chatTime;
                }
                catch
                {
                    // Any parse failure yields DateTime.MinValue rather than null or an exception.
                    return DateTime.MinValue;
                }
            }
            set { SetTag("chatTime", value.ToString()); }
        }

        /// <summary>
        /// 聊天的内容
        /// </summary>
        public string Content
        {
            get
            {
                if (HasTag("content"))
                    return GetTag("content");
                else
                    return _content;
            }
            set { SetTag("content", value); }
        }

        public void Move(MoveType moveType)
        {
            // FieldToElement writes each field that holds a value into its tag and then nulls the
            // field, so the getters afterwards read the tag.
            if (moveType == MoveType.FieldToElement)
            {
                if (_myJid != null)
                {
                    SetTag("myJid", _myJid);
                    _myJid = null;
                }
                if (_fromJid != null)
                {
                    SetTag("fromJid", _fromJid);
                    _fromJid = null;
                }
                if (_chatTime.HasValue)
                {
                    SetTag("chatTime", _chatTime.Value.ToString());
                    _chatTime = null;
                }
                if (_content != null)
                {
                    SetTag("content", _content);
                    _content = null;
                }
            }
            else if (moveType == MoveType.ElementToField)
            {
                // ElementToField copies each present tag into its field and removes the tag, so
                // the getters then fall back to the fields.
                if (HasTag("myJid"))
                {
                    _myJid = GetTagJid("myJid");
                    RemoveTag("myJid");
                }
                if (HasTag("fromJid"))
                {
                    _fromJid = GetTagJid("fromJid");
                    RemoveTag("fromJid");
                }
                if (HasTag("chatTime"))
                {
                    _chatTime = DateTime.Parse(GetTag("chatTime"));
                    RemoveTag("chatTime");
                }
                if (HasTag("content"))
                {
                    _content = GetTag("content");
                    RemoveTag("content");
                }
            }
        }

        public ChatContent()
        {
            TagName = "ChatContent";
            Namespace = "Faq:ChatContent";
        }

        /// <summary>
        /// Chains to the default constructor first so the tag name and namespace are set before the
        /// four tags are written.
        /// </summary>
        public ChatContent(DateTime chatTime, string content, Jid myJid, Jid fromJid)
            : this()
        {
            SetTag("chatTime", chatTime.ToString());
            SetTag("content", content);
            SetTag("myJid", myJid);
            SetTag("fromJid", fromJid);
        }


    }
}
