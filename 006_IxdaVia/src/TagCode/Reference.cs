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

        [SoapDocumentMethod("http://tempuri.org/GetWebchatDir", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetWebchatDir(string bareJid)
        {
            object[] results = this.Invoke("GetWebchatDir", new object[] { bareJid });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetWebChatServer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetWebChatServer(string server)
        {
            object[] results = this.Invoke("GetWebChatServer", new object[] { server });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetJSURL", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetJSURL()
        {
            object[] results = this.Invoke("GetJSURL", new object[0]);
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetSkillImage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[][] GetSkillImage()
        {
            object[] results = this.Invoke("GetSkillImage", new object[0]);
            return ((string[][])(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetAgentImage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[][] GetAgentImage()
        {
            object[] results = this.Invoke("GetAgentImage", new object[0]);
            return ((string[][])(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetMoveImage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[][] GetMoveImage()
        {
            object[] results = this.Invoke("GetMoveImage", new object[0]);
            return ((string[][])(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/GetStaticImage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[][] GetStaticImage()
        {
            object[] results = this.Invoke("GetStaticImage", new object[0]);
            return ((string[][])(results[0]));
        }
    }
}
