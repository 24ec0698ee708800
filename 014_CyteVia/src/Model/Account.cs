/*
 * Holds an account's login info, password and unit id as strings, each starting as an empty string
 * rather than null, with no checks in the setters.
 */
namespace CyteVia.Model
{
    public class Account
    {
        private string _accountInfo = string.Empty;

        public string AccountInfo
        {
            get { return _accountInfo; }
            set { _accountInfo = value; }
        }

        private string _passWord = string.Empty;

        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        private string _unitId = string.Empty;

        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }        
    }
}
