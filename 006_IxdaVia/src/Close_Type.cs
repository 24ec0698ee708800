namespace IxdaVia
{
    public enum Close_Type
    {
        /// <summary>
        /// Unknown close reason.
        /// </summary>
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
    }
}
