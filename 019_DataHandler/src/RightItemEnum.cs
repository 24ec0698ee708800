/*
 * Declares numeric right codes as one nested enum, grouped by thousands: the 1000s under the first
 * heading comment, the 2000s under the second, and a 3000s block with no heading, so a value's
 * block can be read from its leading digit.
 */
namespace DataHandler
{
    /// <summary>
    /// The enum is nested, so callers refer to it as RightItemEnum.RightItem.
    /// </summary>
    public class RightItemEnum
    {
        //企信
        public enum RightItem
        {
            UseUCDesk = 1001,
            GroupMsg = 1002,
            SendFile = 1003,
            AudioAndVideo = 1004,
            CutMap = 1005,
            QQ = 1006,
            Skype = 1007,
            YMG = 1008,
            Monitor = 1009,
            CreateMeeting = 1010,
            JoinMeeting = 1011,
            Managementdoc = 1012,
            QueryDownloadFile = 1013,
            QueryIMMsg = 1014,
            RemoteControl = 1015,
            EMail = 1016,
            KnowledgeBase = 1017,
            VOIPPhone = 1018,
            SMS = 1019,
            NetFaxes = 1020,
            PhoneMeeting = 1021,

            /// <summary>
            /// Values 1022 to 1025 continue the 1000 block after the blank line, so they belong to
            /// the same numeric group.
            /// </summary>
            CustomCutis = 1022,
            Rights = 1023,
            Reports = 1024,
            BaseInfo = 1025,

            //生意助手
            CustomerService = 2001,
            MakeScript = 2002,
            LeaveWord = 2003,
            TransferService = 2004,
            BulletinManage = 2005,

            /// <summary>
            /// Numbering restarts at 3001 here, opening a third block.
            /// </summary>
            ProductManage = 3001,
            QuotationManage = 3002,
            OrderFormManage = 3003,
            CustomerManage = 3004
        }
    }
}
