namespace IxdaVia
{
    /// <summary>
    /// Xmpp的资源枚举
    /// </summary>
   public enum XmppResourseType
    {
        /// <summary>
        /// Returned by ResourseType when the resource is empty or cannot be parsed.
        /// </summary>
        Unknown =-1,
        /// <summary>
        /// Names are parsed case-insensitively from the connection resource, so renaming a member
        /// changes the login resource string.
        /// </summary>
        PlatForm =0,
        /// <summary>
        /// 服务管理工具
        /// </summary>
        ServiceAdmin =1,
        /// <summary>
        /// 坐席
        /// </summary>
        Agent =2,
        /// <summary>
        /// 客户端
        /// </summary>
        Client =3,
        /// <summary>
        /// email服务管理工具
        /// </summary>
        EmailService =4,
        Phone,
        mobile,
        office,
        register,
        Yun,
        email
    }
}
