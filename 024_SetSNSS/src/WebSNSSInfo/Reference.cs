// Client proxy of the older version of the web-IM access point service (WSSNSSInfo): one chat
// room per point, passed flat. The newer version is DataHandler.SNSSInfoMan; both are kept because
// their callers use them.
namespace SetSNSS.WebSNSSInfo {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="WSSNSSInfoSoap", Namespace="http://tempuri.org/")]
    public partial class WSSNSSInfo : SoapHttpClientProtocol {
        /// <summary>The older service answers at its own address (EPR.Data WebSNSSInfo).</summary>
        public WSSNSSInfo() {
            // The address is not fixed in the proxy. Each new instance looks it up by name through
            // CommonPage.QueryUrl when it is constructed.
            this.Url = CommonPage.QueryUrl("WebSNSSInfo");
        }

        [SoapDocumentMethod("http://tempuri.org/SelOneSNSSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SNSSInfo SelOneSNSSInfo(int SNSSID, int CompanyID, string Hash) {
            // Invoke sends the array's values in order under the method's parameter names, and
            // results[0] holds the deserialized return value. The cast throws if the answer holds
            // another type.
            object[] results = this.Invoke("SelOneSNSSInfo", new object[] {SNSSID, CompanyID, Hash});
            return ((SNSSInfo)(results[0]));
        }

        /// <summary>Every access point of the company (003's chat room manager; nothing calls it at run time).</summary>
        [SoapDocumentMethod("http://tempuri.org/SelAllSNSSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SNSSInfo[] SelAllSNSSInfo(int CompanyID, string Hash) {
            // Same wrapping as SelOneSNSSInfo, but the first result is the array of points for the
            // company.
            object[] results = this.Invoke("SelAllSNSSInfo", new object[] {CompanyID, Hash});
            return ((SNSSInfo[])(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/SelAllSiteInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SiteInfo[] SelAllSiteInfo(int CompanyID, string Hash) {
            object[] results = this.Invoke("SelAllSiteInfo", new object[] {CompanyID, Hash});
            return ((SiteInfo[])(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/SelRoomAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SiteRoomRole[] SelRoomAdmin(int SNSSID, int CompanyID, string Hash) {
            object[] results = this.Invoke("SelRoomAdmin", new object[] {SNSSID, CompanyID, Hash});
            return ((SiteRoomRole[])(results[0]));
        }

        /// <summary>
        /// Passes flat every SNSSInfo field except SNSSID, plus Hash, rather than sending an
        /// SNSSInfo object.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/AddSNSSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddSNSSInfo(int CompanyID, int SiteID, string Title, string member, int servicepoint, int servicepointstyle, int subpointstyle, int sendinterval, int sendnum, string chatlogurl, int style, string SiteURL, string RoomName, string RoomTopic, int MaxRoomPeople, int RoomCount, string RoomPassword, string RoomCreateJID, int RoomState, int FriendState, int SNSState, int AnonymityInTo, string Memo, string Hash) {
            object[] results = this.Invoke("AddSNSSInfo", new object[] {CompanyID, SiteID, Title, member, servicepoint, servicepointstyle, subpointstyle, sendinterval, sendnum, chatlogurl, style, SiteURL, RoomName, RoomTopic, MaxRoomPeople, RoomCount, RoomPassword, RoomCreateJID, RoomState, FriendState, SNSState, AnonymityInTo, Memo, Hash});
            // The reply is returned as the string the service sends, and the proxy does not
            // interpret it.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Takes the same fields as AddSNSSInfo, with SNSSID first to pick the point. SiteID comes
        /// before CompanyID here, the reverse of AddSNSSInfo, so arguments must be placed by name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ModifySNSSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModifySNSSInfo(int SNSSID, int SiteID, int CompanyID, string Title, string member, int servicepoint, int servicepointstyle, int subpointstyle, int sendinterval, int sendnum, string chatlogurl, int style, string SiteURL, string RoomName, string RoomTopic, int MaxRoomPeople, int RoomCount, string RoomPassword, string RoomCreateJID, int RoomState, int FriendState, int SNSState, int AnonymityInTo, string Memo, string Hash) {
            object[] results = this.Invoke("ModifySNSSInfo", new object[] {SNSSID, SiteID, CompanyID, Title, member, servicepoint, servicepointstyle, subpointstyle, sendinterval, sendnum, chatlogurl, style, SiteURL, RoomName, RoomTopic, MaxRoomPeople, RoomCount, RoomPassword, RoomCreateJID, RoomState, FriendState, SNSState, AnonymityInTo, Memo, Hash});
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/AddRoomAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddRoomAdmin(int SNSSID, int CompanyID, string AdminJID, string Hash) {
            object[] results = this.Invoke("AddRoomAdmin", new object[] {SNSSID, CompanyID, AdminJID, Hash});
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/ModifyRoomAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModifyRoomAdmin(int SNSSID, int CompanyID, string[] AdminJID, string Hash) {
            // Unlike AddRoomAdmin, which takes one JID, this takes several JIDs in one array,
            // which the serializer sends as a list of strings.
            object[] results = this.Invoke("ModifyRoomAdmin", new object[] {SNSSID, CompanyID, AdminJID, Hash});
            return ((string)(results[0]));
        }
    }

    /// <summary>
    /// XmlSerializer fills this class from the answer's elements in the tempuri namespace. Each
    /// public read-write property maps to the element of the same name, so renaming a property
    /// stops that value from being read.
    /// </summary>
    [XmlType(Namespace="http://tempuri.org/")]
    public class SNSSInfo {
        public int SNSSID { get; set; }
        public int SiteID { get; set; }
        public int CompanyID { get; set; }
        public string Title { get; set; }
        public string member { get; set; }
        /// <summary>The same value as member, under the name 003 reads.</summary>
        [XmlIgnore]
        public string toolbartitle { get { return member; } set { member = value; } }
        public int servicepoint { get; set; }
        public int servicepointstyle { get; set; }
        public int subpointstyle { get; set; }
        public int sendinterval { get; set; }
        public int sendnum { get; set; }
        public string chatlogurl { get; set; }
        public int style { get; set; }
        public string SiteURL { get; set; }
        public string RoomName { get; set; }
        public string RoomTopic { get; set; }
        public int MaxRoomPeople { get; set; }
        public int RoomCount { get; set; }
        public string RoomPassword { get; set; }
        public string RoomCreateJID { get; set; }
        public int RoomState { get; set; }
        public int FriendState { get; set; }
        public int SNSState { get; set; }
        public int AnonymityInTo { get; set; }
        public string Memo { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public class SiteInfo {
        public int SiteID { get; set; }
        public string SiteName { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public class SiteRoomRole {
        public string AdminJID { get; set; }
    }
}
