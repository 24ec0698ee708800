/*
 * Defines the cyclic message kinds with Chinese Description labels; UnKnow is -1, and Year through
 * Day run from 0 to 3.
 */
using System.ComponentModel;

namespace CyteVia.Model
{
    /// <summary>
    /// 周期类型
    /// </summary>
    public enum CvcleType
    {
        [Description("未知")]
        UnKnow = -1,

        [Description("年消息")]
        Year = 0,

        [Description("月消息")]
        Month = 1,

        [Description("周消息")]
        Week = 2,

        [Description("日消息")]
        Day = 3,
    }
}
