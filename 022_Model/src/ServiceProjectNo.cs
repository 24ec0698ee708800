/*
 * A plain object, not an XML element, pairing a number string with a preserving flag. Its
 * constructors set nothing, the number only, or both, and Preserving stays false unless given.
 */
using agsXMPP.Xml.Dom;

namespace Model
{
    public class ServiceProjectNo
    {
        private string _number;
        private bool _preserving;

        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public bool Preserving
        {
            get { return _preserving; }
            set { _preserving = value; }
        }

        public ServiceProjectNo()
        { }
        public ServiceProjectNo(string num)
        {
            Number = num;
        }


        public ServiceProjectNo(string num,bool preserving)
        {
            Number = num;
            Preserving = preserving;
        }
    }

}
