/*
 * Describes an agent skill as an XMPP element: id, name, description, service project and extended
 * interface are single child tags, while keywords, service languages and source URLs are repeated
 * child tags, one tag name per list. The list properties rebuild a fresh List from those tags on
 * every read, the Add methods append one tag at a time, and CompareTo orders skills by name.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;

namespace Model
{
    public class Skill:Element,IComparable<Skill>
    {
        #region 备份数据结构类
        /// <summary>
        /// 备份数据结构类
        /// </summary>
        class BackupData
        {
            internal String SkillName;
            internal String SkillDescription;
            internal String ServiceProjectName;
            internal String SkillExtendInterface;
            internal IList<string> SkillKeyword = new List<string>();
            internal IList<string> SkillServiceLanguage = new List<string>();
            internal IList<string> SkillComeFromUrl = new List<string>();
        }
        private BackupData _backupData;
        #endregion

        public Skill()
        {
            this.TagName = "Skill";
            this.Namespace = "Faq:Skill";
        }

        /// <summary>
        /// Chains to the default constructor, then sets the name through its validating setter, so
        /// a null or empty name throws ArgumentException.
        /// </summary>
        public Skill(string name,string serviceProject):this()
        {
            this.TagName = "Skill";
            this.Namespace = "Faq:Skill";
            this.SkillName = name;
            this.ServiceProjectName = serviceProject;
        }

        #region 技能属性

        public String SkillId
        {
            get { return GetTag("SkillId"); }
            // Null and empty values are rejected with ArgumentException; uniqueness is not
            // checked.
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("Not nullable");
                }
                SetTag("SkillId", value);
            }
        }

        public String SkillName
        {
            get { return GetTag("SkillName"); }
            set
            {
                // Same rule as SkillId, though a skill never given a name still reads null here.
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("Not nullable");
                }
                SetTag("SkillName", value);
            }
        }

        public String SkillDescription
        {
            get { return GetTag("SkillDescription"); }
            set { SetTag("SkillDescription", value); }
        }

        public String ServiceProjectName
        {
            get { return GetTag("ServiceProjectName"); }
            set { SetTag("ServiceProjectName", value); }
        }

        public String SkillExtendInterface
        {
            get { return GetTag("SkillExtendInterface"); }
            set { SetTag("SkillExtendInterface", value); }
        }

        /// <summary>
        /// Holds the last list returned or assigned; each read replaces it, so the tags, not this
        /// field, hold the real values.
        /// </summary>
        private List<String> _skillKeyword = new List<string>();

        public List<String> SkillKeyword
        {
            get
            {
                // A new list is built per read, so editing the returned list does not change the
                // element; assign the property or call AddKeword instead.
                _skillKeyword = new List<string>();
                foreach (Element node in SelectElements("SkillKeyword"))
                {
                    _skillKeyword.Add(node.Value);
                }
                return _skillKeyword;
            }
            set
            {
                // A null assignment is ignored and leaves the existing tags as they are.
                if (value != null)
                {
                    ElementList list = SelectElements("SkillKeyword");
                    list.Clear();
                    foreach (String keyword in value)
                    {
                        AddTag("SkillKeyword", keyword);
                    }
                    // The cache holds the caller's list until the next read rebuilds it from the
                    // tags.
                    _skillKeyword = value;
                }
            }
        }

        private List<String> _skillLanguage = new List<string>();

        public List<String> SkillServiceLanguage
        {
            get
            {
                _skillLanguage = new List<string>();
                foreach (Element node in SelectElements("SkillServiceLanguage"))
                {
                    _skillLanguage.Add(node.Value);
                }
                return _skillLanguage;
            }
            set
            {
                if (value != null)
                {
                    ElementList list = SelectElements("SkillServiceLanguage");
                    list.Clear();
                    foreach (String language in value)
                    {
                        AddTag("SkillServiceLanguage", language);
                    }
                    _skillLanguage = value;
                }
            }
        }

        private List<String> _senderUrl = new List<string>();

        public List<String> SkillComeFromUrl
        {
            get
            {
                _senderUrl = new List<string>();
                foreach (Element node in SelectElements("SkillComeFromUrl"))
                {
                    _senderUrl.Add(node.Value);
                }
                return _senderUrl;
            }
            set
            {
                if (value != null)
                {
                    ElementList list = SelectElements("SkillComeFromUrl");
                    list.Clear();
                    foreach (String url in value)
                    {
                        AddTag("SkillComeFromUrl", url);
                    }
                    _senderUrl = value;
                }
            }
        }

        #endregion

        #region 累加方法
        public void AddSenderUrl(String urlValue)
        {
            // Appends another SkillComeFromUrl tag without checking for duplicates; the cache is
            // updated too, but the next read rebuilds it from the tags anyway.
            AddTag("SkillComeFromUrl", urlValue);
            _senderUrl.Add(urlValue);
        }

        public void AddKeword(String keywordValue)
        {
            AddTag("SkillKeyword", keywordValue);
            _skillKeyword.Add(keywordValue);
        }

        public void AddServiceLanguage(String languangeValue)
        {
            AddTag("SkillServiceLanguage", languangeValue);
            _skillLanguage.Add(languangeValue);
        }
        #endregion

        #region IComparable<Skill> 成员

        public int CompareTo(Skill other)
        {
            // Orders by name with current-culture string comparison; other must not be null and
            // this skill must have a name, or the call throws NullReferenceException, while an
            // other with no name sorts before this one.
            return this.SkillName.CompareTo(other.SkillName);
        }
        #endregion
    }
}
