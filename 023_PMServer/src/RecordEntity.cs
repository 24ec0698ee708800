/*
 * Holds one call-record row parsed from the PM_GetRecordListByUserName reply. Each '#'-separated
 * field fills one property in declaration order, from PhoneTime at position 0 to IsAnswer at
 * position 8.
 */
using System;

using System.Windows.Forms;

namespace PMServer
{
    /// <summary>
    /// 通话记录实体类
    /// </summary>
    public class RecordEntity
    {
        /// <summary>
        /// Every field is a raw string: Seconds and IsAnswer are not converted to numbers or
        /// booleans, so code that sorts, sums or tests them must parse them itself.
        /// </summary>
        string _phoneTime;
        string _type;
        string _snumber;
        string _dnumber;
        string _seconds;
        string _sPath;
        string _descript;
        string _index;
        string _isAnswer;

        public string PhoneTime
        {
            get { return _phoneTime; }
            set { _phoneTime = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Snumber
        {
            get { return _snumber; }
            set { _snumber = value; }
        }
        public string Dnumber
        {
            get { return _dnumber; }
            set { _dnumber = value; }
        }
        public string Seconds
        {
            get { return _seconds; }
            set { _seconds = value; }
        }
        public string SPath
        {
            get { return _sPath; }
            set { _sPath = value; }
        }
        public string Descript
        {
            get { return _descript; }
            set { _descript = value; }
        }
        public string Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public string IsAnswer
        {
            get { return _isAnswer; }
            set { _isAnswer = value; }
        }
    }
}
