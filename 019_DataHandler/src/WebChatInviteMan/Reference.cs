namespace DataHandler.WebChatInviteMan {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="WebChatInviteSoap", Namespace="http://tempuri.org/")]
    public partial class WebChatInvite : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ShowUserList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public WebUserInfo[] ShowUserList(string CompanyID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ShowUserList", new object[] {CompanyID, TimeStamp, Hash});
            return ((WebUserInfo[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/InviteWebUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string InviteWebUser(string WebUserID, string CompanyID, string AgentJID, string AgentName, string Words, string TimeStamp, string Hash) {
            object[] results = this.Invoke("InviteWebUser", new object[] {WebUserID, CompanyID, AgentJID, AgentName, Words, TimeStamp, Hash});
            return ((string)(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class WebUserInfo {
        public string WebUserID { get; set; }
        public string VisitorsID { get; set; }
        public string InviterJid { get; set; }
        public int State { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string IP { get; set; }
        public string City { get; set; }
        public int Count { get; set; }
        public DateTime AddDatetime { get; set; }
        public DateTime LastRequestTime { get; set; }
    }

    /// <summary>
    /// Values of WebUserInfo.State the client compares with (0 browsing, 1 refused, 2 being
    /// invited, 3 in a session).
    /// </summary>
    public static class InvitedState {
        public const int Refuse = 1;
    }
}
