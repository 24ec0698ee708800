/*
 * Internal data holder for one payment record: record id, user name, pricing scheme name, amount,
 * time, payment type, service period, allowed counts of knowledge bases and service managers, and
 * the service manager it belongs to. All values are stored as given with no parsing, and the empty
 * constructor leaves the ints at 0 and the strings null.
 */
namespace Model
{
    internal class PayRecordEntity
    {
        /// <summary>
        /// The two allowed counts are ints, unlike the other amounts.
        /// </summary>
        private int _allowAgentNum;
        private int _allowUserNum;
        private int _payRecordID;
        private string _payRecordUserName;
        private string _payStandardName;
        /// <summary>
        /// The amount is text, so any numeric checks or arithmetic happen in the caller.
        /// </summary>
        private string _paySum;
        /// <summary>
        /// The payment time is text rather than a DateTime, so its format is whatever the caller
        /// writes.
        /// </summary>
        private string _payTime;
        private string _payType;
        /// <summary>
        /// The service period is also text, with no unit fixed here.
        /// </summary>
        private string _serviceLimit;
        private string _serviceManagerName;

        public PayRecordEntity()
        {

        }
        /// <summary>
        /// 支付记录ID
        /// </summary>
        public int PayRecordID
        {
            get { return _payRecordID; }
            set { _payRecordID = value; }
        }
        /// <summary>
        /// 支付记录名是礼名称
        /// </summary>
        public string PayRecordUserName
        {
            get { return _payRecordUserName; }
            set { _payRecordUserName = value; }
        }
        /// <summary>
        /// 支付时间
        /// </summary>
        public string PayTime
        {
            get { return _payTime; }
            set { _payTime = value; }
        }
        /// <summary>
        /// 支付标准（计价方案）名称
        /// </summary>
        public string PayStandardName
        {
            get { return _payStandardName; }
            set { _payStandardName = value; }
        }
        /// <summary>
        /// 支付总额
        /// </summary>
        public string PaySum
        {
            get { return _paySum; }
            set { _paySum = value; }
        }
        /// <summary>
        /// 支付类型
        /// </summary>
        public string PayType
        {
            get { return _payType; }
            set { _payType = value; }
        }
        /// <summary>
        /// 服务期限
        /// </summary>
        public string ServiceLimit
        {
            get { return _serviceLimit; }
            set { _serviceLimit = value; }
        }
        /// <summary>
        /// 允许知识库数量
        /// </summary>
        public int AllowAgentNum
        {
            get { return _allowAgentNum; }
            set { _allowAgentNum = value; }
        }
        /// <summary>
        /// 允许服务管理员数量
        /// </summary>
        public int AllowUserNum
        {
            get { return _allowUserNum; }
            set { _allowUserNum = value; }
        }

        /// <summary>
        /// 计价方案所属服务管理员ID
        /// </summary>
        public string ServiceManagerName
        {
            get { return _serviceManagerName; }
            set { _serviceManagerName = value; }
        }
    }
}
