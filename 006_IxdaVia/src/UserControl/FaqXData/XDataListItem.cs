/*
 * An entry for a list box or combo box, which shows the text ToString returns: the label, or the
 * value when the label is null or empty. Value gives back the stored value.
 */
namespace IxdaVia.UserControl.FaqXData
{
    /// <summary>
    /// 下拉列表中的一项: shows its label, holds its value.
    /// </summary>
    public class XDataListItem
    {
        private string m_Label;
        private string m_Value;

        public XDataListItem(string label, string value)
        {
            m_Label = label;
            m_Value = value;
        }

        public string Value
        {
            get { return m_Value; }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(m_Label) ? m_Value : m_Label;
        }
    }
}
