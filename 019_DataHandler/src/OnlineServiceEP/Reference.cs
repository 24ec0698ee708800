namespace DataHandler.OnlineServiceEP {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OnlineServiceEPSoap", Namespace="http://tempuri.org/")]
    public partial class OnlineServiceEP : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetWebchatSrvOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLabelIconListOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public OnlineServiceEP() {
            this.Url = global::DataHandler.Properties.Settings.Default.DataHandler_OnlineServiceEP_OnlineServiceEP;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetWebchatSrvCompletedEventHandler GetWebchatSrvCompleted;

        /// <remarks/>
        public event GetLabelIconListCompletedEventHandler GetLabelIconListCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWebchatSrv", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WebchatAddr GetWebchatSrv(int CompanyID, string hashstr) {
            object[] results = this.Invoke("GetWebchatSrv", new object[] {
                        CompanyID,
                        hashstr});
            return ((WebchatAddr)(results[0]));
        }
        
        /// <remarks/>
        public void GetWebchatSrvAsync(int CompanyID, string hashstr) {
            this.GetWebchatSrvAsync(CompanyID, hashstr, null);
        }
        
        /// <remarks/>
        public void GetWebchatSrvAsync(int CompanyID, string hashstr, object userState) {
            if ((this.GetWebchatSrvOperationCompleted == null)) {
                this.GetWebchatSrvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWebchatSrvOperationCompleted);
            }
            this.InvokeAsync("GetWebchatSrv", new object[] {
                        CompanyID,
                        hashstr}, this.GetWebchatSrvOperationCompleted, userState);
        }
        
        private void OnGetWebchatSrvOperationCompleted(object arg) {
            if ((this.GetWebchatSrvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWebchatSrvCompleted(this, new GetWebchatSrvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLabelIconList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LabelIcon[] GetLabelIconList(string hashstr) {
            object[] results = this.Invoke("GetLabelIconList", new object[] {
                        hashstr});
            return ((LabelIcon[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLabelIconListAsync(string hashstr) {
            this.GetLabelIconListAsync(hashstr, null);
        }
        
        /// <remarks/>
        public void GetLabelIconListAsync(string hashstr, object userState) {
            if ((this.GetLabelIconListOperationCompleted == null)) {
                this.GetLabelIconListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLabelIconListOperationCompleted);
            }
            this.InvokeAsync("GetLabelIconList", new object[] {
                        hashstr}, this.GetLabelIconListOperationCompleted, userState);
        }
        
        private void OnGetLabelIconListOperationCompleted(object arg) {
            if ((this.GetLabelIconListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLabelIconListCompleted(this, new GetLabelIconListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebchatAddr {
        
        private int idField;
        
        private int companyIDField;
        
        private string webchatSrvField;
        
        private int portField;
        
        private string vpathField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        /// <remarks/>
        public string WebchatSrv {
            get {
                return this.webchatSrvField;
            }
            set {
                this.webchatSrvField = value;
            }
        }
        
        /// <remarks/>
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        public string Vpath {
            get {
                return this.vpathField;
            }
            set {
                this.vpathField = value;
            }
        }
    }
}
