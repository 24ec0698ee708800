namespace IxdaVia
{
    public enum IMtype
    {
        /// <summary>
        /// -1 means the IM type is not known.
        /// </summary>
        UnKnow = -1,//未知
        MSN = 0, //MSN
        Yahoo = 1, // Yahoo
        gtalk =2,  // GTalk
        ICQ = 3,// ICQ
        QQ =4,  // QQ
        AIM  = 5, // AIM
        IRC  = 6, // IRC
        api = 7,
        fetion = 8,
        NULL = 9,
    }
}
