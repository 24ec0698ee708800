namespace DataHandler.Properties
{
    /// <summary>
    /// The settings the web references read: the default address of each service, used until a
    /// handler sets the address from EP.Data / EPR.Data.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string DataHandler_OnlineServiceEP_OnlineServiceEP
        {
            get { return "http://127.0.0.1/OnlineServiceEP.asmx"; }
        }
    }
}
