/*
 * Kinds of reminder content, each with an explicit value from -1 for UnKown up to 11 for 提示信息.
 */
namespace IxdaVia.UI
{
    /// <summary>
    /// 提示内容
    /// </summary>
    public enum RemindType
    {
        UnKown = -1,
        Login = 0,
        Message = 1,
        Email = 2,
        LeaveWord = 3,
        Xdata =4,//表单应答
        Request =5,//请求
       Satisfaction =6//满意度提示用户进行调查
        ,Chat = 7,
        Clinet = 8,
        DEFAULT = 9,
        None = 10,
        提示信息 = 11
 
    }
}
