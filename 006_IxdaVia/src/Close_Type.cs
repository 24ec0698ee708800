/*
 * Close reasons: UnKonwn through ServiceLogOut are -1 to 3; None is 4 and later members count
 * upward.
 */
namespace IxdaVia
{
    public enum Close_Type
    {
        UnKonwn = -1,
        Logout = 0,
        Close = 1,
        CloseAndAutoLogin = 2,
        ServiceLogOut =3,
        None,
        Logon,
        ReLogon,
        TimeOut,
        CloseAll,
        程序退出,
        强制登录,
        未活动下线,
        关机,
        取消,
        打烊,
        退出,
        重启,
    }
}
