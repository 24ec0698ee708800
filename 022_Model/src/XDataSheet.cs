using agsXMPP.Xml.Dom;

namespace Model
{
    /// <summary>
    /// 表单: a data form the agent sends to a visitor and gets back filled in (XDataFeedback).
    /// </summary>
    public class XDataSheet : Element
    {
        public XDataSheet()
        {
            TagName = "XDataSheet";
            Namespace = "Faq:XDataSheet";
        }

        public string Title
        {
            get { return GetTag("Title"); }
            set { SetTag("Title", value); }
        }
    }
}
