namespace DataHandler.AgentReportsMan {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="AgentReportsSoap", Namespace="http://tempuri.org/")]
    public partial class AgentReports : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryLeavewordByJID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet QueryLeavewordByJID(string CompanyID, DateTime BeginTime, DateTime EndTime, string AgentJID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QueryLeavewordByJID", new object[] {CompanyID, BeginTime, EndTime, AgentJID, TimeStamp, Hash});
            return ((DataSet)(results[0]));
        }
    }
}
