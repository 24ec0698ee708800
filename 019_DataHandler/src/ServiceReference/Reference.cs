namespace DataHandler.ServiceReference {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="WebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class WebService : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetUploadURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetUploadURL(string JID, string NickName, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetUploadURL", new object[] {JID, NickName, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/StartDownloadFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int StartDownloadFile(int FID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("StartDownloadFile", new object[] {FID, TimeStamp, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DownloadFileComplete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int DownloadFileComplete(int FID, string FileName, string FileSize, string JID, string SavePath, string TimeStamp, string Hash) {
            object[] results = this.Invoke("DownloadFileComplete", new object[] {FID, FileName, FileSize, JID, SavePath, TimeStamp, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetDownloadFileByJid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DownloadFile[] GetDownloadFileByJid(string JID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetDownloadFileByJid", new object[] {JID, TimeStamp, Hash});
            return ((DownloadFile[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetDownloadFileNoteByJid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DownloadFileNote[] GetDownloadFileNoteByJid(string JID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetDownloadFileNoteByJid", new object[] {JID, TimeStamp, Hash});
            return ((DownloadFileNote[])(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class DownloadFile {
        public string FID { get; set; }
        public string FileName { get; set; }
        public string FileSender { get; set; }
        public string FileSize { get; set; }
        public string DownloadPath { get; set; }
        public string Md5Value { get; set; }
        public string InnerDownloadURL { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class DownloadFileNote {
        public string FID { get; set; }
        public string FileName { get; set; }
        public string FileSender { get; set; }
        public string FileSize { get; set; }
        public string DownloadURL { get; set; }
        public string Md5Value { get; set; }
        public string InnerDownloadURL { get; set; }
        public string SavePath { get; set; }
        public string DownloadTime { get; set; }
    }
}
