namespace DataHandler.OnlineService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="OnlineServiceSoap", Namespace="http://tempuri.org/")]
    public partial class OnlineService : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ReceiveWebRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ReceiveWebRequest(string CompanyID, string AgentId, string RequestId, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ReceiveWebRequest", new object[] {CompanyID, AgentId, RequestId, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AgentResponse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AgentResponse(string CompanyID, string AgentId, string RequestId, int Type, string TimeStamp, string Hash) {
            object[] results = this.Invoke("AgentResponse", new object[] {CompanyID, AgentId, RequestId, Type, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DivertService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DivertService(string RequestId, string FromJID, string ToJID, string Memo, string TimeStamp, string Hash) {
            object[] results = this.Invoke("DivertService", new object[] {RequestId, FromJID, ToJID, Memo, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ReceiveLeaveWord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ReceiveLeaveWord(string LID, string AgentJID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ReceiveLeaveWord", new object[] {LID, AgentJID, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ReadLeaveword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ReadLeaveword(string LID, string Hash) {
            object[] results = this.Invoke("ReadLeaveword", new object[] {LID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ReceiveServiceFeedback", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ReceiveServiceFeedback(string CompanyID, string RequestID, string Evaluate, string Email, string Tel, string Description, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ReceiveServiceFeedback", new object[] {CompanyID, RequestID, Evaluate, Email, Tel, Description, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ReplyLeaveWord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ReplyLeaveWord(string LID, string ResponseText, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ReplyLeaveWord", new object[] {LID, ResponseText, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QuerySessionRecordsByAgent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SessionList[] QuerySessionRecordsByAgent(string AgentID, int HasDate, [XmlElement(IsNullable=true)] System.Nullable<System.DateTime> BDate, [XmlElement(IsNullable=true)] System.Nullable<System.DateTime> EDate, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QuerySessionRecordsByAgent", new object[] {AgentID, HasDate, BDate, EDate, TimeStamp, Hash});
            return ((SessionList[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QuerySessionRecordsByWebClient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SessionList[] QuerySessionRecordsByWebClient(string WebClientID, int CompanyID, int HasDate, [XmlElement(IsNullable=true)] System.Nullable<System.DateTime> BDate, [XmlElement(IsNullable=true)] System.Nullable<System.DateTime> EDate, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QuerySessionRecordsByWebClient", new object[] {WebClientID, CompanyID, HasDate, BDate, EDate, TimeStamp, Hash});
            return ((SessionList[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/CreateInvitePoints", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string CreateInvitePoints(int CompanyID, string ProjectName, string InvitePointsName, string Description, int AutoShow, int ShowWaitTime, string Words, string PicURL, int RefuseToDo, int ACDtype, string Skill, int AgentID, string Hash) {
            object[] results = this.Invoke("CreateInvitePoints", new object[] {CompanyID, ProjectName, InvitePointsName, Description, AutoShow, ShowWaitTime, Words, PicURL, RefuseToDo, ACDtype, Skill, AgentID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifyInvitePoints", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModifyInvitePoints(int InvitePointID, int CompanyID, string ProjectName, string Description, int AutoShow, int ShowWaitTime, string Words, string PicURL, int RefuseToDo, int ACDtype, string Skill, int AgentID, string Hash) {
            object[] results = this.Invoke("ModifyInvitePoints", new object[] {InvitePointID, CompanyID, ProjectName, Description, AutoShow, ShowWaitTime, Words, PicURL, RefuseToDo, ACDtype, Skill, AgentID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SelInvitePoints", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InvitePoints[] SelInvitePoints(int CompanyID, string Hash) {
            object[] results = this.Invoke("SelInvitePoints", new object[] {CompanyID, Hash});
            return ((InvitePoints[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelInvitePoints", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DelInvitePoints(int InvitePointID, int CompanyID, string Hash) {
            object[] results = this.Invoke("DelInvitePoints", new object[] {InvitePointID, CompanyID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryWebUserList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public WebUser[] QueryWebUserList(int CompanyID, int PageIndex, int PageSize, ref int PageCount, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QueryWebUserList", new object[] {CompanyID, PageIndex, PageSize, PageCount, TimeStamp, Hash});
            PageCount = ((int)(results[1]));
            return ((WebUser[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryWebUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public WebUser QueryWebUser(string Uid, int CompanyID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QueryWebUser", new object[] {Uid, CompanyID, TimeStamp, Hash});
            return ((WebUser)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelWebUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int DelWebUser(string Uid, int CompanyID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("DelWebUser", new object[] {Uid, CompanyID, TimeStamp, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifyWebUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int ModifyWebUser(WebUser User, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ModifyWebUser", new object[] {User, TimeStamp, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddServiceAssessment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int AddServiceAssessment(ServiceAssessment Assessment, string TimeStamp, string Hash) {
            object[] results = this.Invoke("AddServiceAssessment", new object[] {Assessment, TimeStamp, Hash});
            return ((int)(results[0]));
        }
    }
}
