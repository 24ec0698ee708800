using System.Collections.Generic;

namespace BRILETOR
{
    /// <summary>
    /// State shared by the add-on: the gateways found, the contact groups and lookups by JID.
    /// </summary>
    public static class ToolBox
    {
        /// <summary>The gateways, in the order they are looked for.</summary>
        internal static readonly IxdaVia.IMtype[] Gateways = { IxdaVia.IMtype.api, IxdaVia.IMtype.QQ, IxdaVia.IMtype.fetion };

        /// <summary>The gateways found, by IM type name.</summary>
        public static Dictionary<string, Model.IMService> IMService = new Dictionary<string, Model.IMService>();

        public static List<Model.Group> GroupList = new List<Model.Group>();

        /// <summary>Whether the contacts have been read from the roster.</summary>
        public static bool RosterInited { get; set; }

        /// <summary>The gateway a JID belongs to (its domain is type.server), else NULL.</summary>
        public static IxdaVia.IMtype FindImType(agsXMPP.Jid jid)
        {
            foreach (IxdaVia.IMtype type in Gateways)
            {
                if (jid != null && string.Equals(jid.Server, type.ToString() + "." + IxdaVia.AgsConnection.CurrentAgsConnection.Server, System.StringComparison.OrdinalIgnoreCase))
                    return type;
            }
            return IxdaVia.IMtype.NULL;
        }

        public static string CheckReplaceJid(string jid)
        {
            return IxdaVia.Util.CheckReplaceJid(jid);
        }

        /// <summary>The gateway's picture in the bind window's list.</summary>
        public static int GetImageIndex(IxdaVia.IMtype imType)
        {
            return System.Array.IndexOf(Gateways, imType);
        }
    }
}
