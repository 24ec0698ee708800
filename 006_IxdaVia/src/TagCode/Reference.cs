namespace IxdaVia.TagCode
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// TagCode 服务的客户端代理 (SOAP, http://tempuri.org/); Url is set from EP.Data.
    /// </summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "TagCodeSoap", Namespace = "http://tempuri.org/")]
    public partial class TagCode : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/GetIP", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetIP()
        {
            object[] results = this.Invoke("GetIP", new object[0]);
            return ((string)(results[0]));
        }
    }
}
