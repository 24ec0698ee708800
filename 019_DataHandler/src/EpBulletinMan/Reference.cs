namespace DataHandler.EpBulletinMan {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="EpBulletinSoap", Namespace="http://tempuri.org/")]
    public partial class EpBulletin : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetPublicBulletin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Bulletin[] GetPublicBulletin(string CompanyID, int PageIndex, int PageSize, ref int PageCount, string Hash) {
            object[] results = this.Invoke("GetPublicBulletin", new object[] {CompanyID, PageIndex, PageSize, PageCount, Hash});
            PageCount = ((int)(results[1]));
            return ((Bulletin[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetAllPublicBulletin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Bulletin[] GetAllPublicBulletin(string CompanyID, int PageIndex, int PageSize, ref int PageCount, string Hash) {
            object[] results = this.Invoke("GetAllPublicBulletin", new object[] {CompanyID, PageIndex, PageSize, PageCount, Hash});
            PageCount = ((int)(results[1]));
            return ((Bulletin[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetBulletinOperateLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public BulletinOperateLog[] GetBulletinOperateLog(string CompanyID, int PageIndex, int PageSize, ref int PageCount, string Hash) {
            object[] results = this.Invoke("GetBulletinOperateLog", new object[] {CompanyID, PageIndex, PageSize, PageCount, Hash});
            PageCount = ((int)(results[1]));
            return ((BulletinOperateLog[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddBulletin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddBulletin(string CompanyID, string Topic, string Content, int State, DateTime PubliceTime, DateTime ExpireTime, string Author, string Hash) {
            object[] results = this.Invoke("AddBulletin", new object[] {CompanyID, Topic, Content, State, PubliceTime, ExpireTime, Author, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifyBulletin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModifyBulletin(string BulletinID, string CompanyID, string Topic, string Content, int State, DateTime PubliceTime, DateTime ExpireTime, string Operater, string Hash) {
            object[] results = this.Invoke("ModifyBulletin", new object[] {BulletinID, CompanyID, Topic, Content, State, PubliceTime, ExpireTime, Operater, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelBulletin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DelBulletin(string BulletinID, string CompanyID, string Operater, string Hash) {
            object[] results = this.Invoke("DelBulletin", new object[] {BulletinID, CompanyID, Operater, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/PublicBulletin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string PublicBulletin(string BulletinID, string CompanyID, string Operater, string Hash) {
            object[] results = this.Invoke("PublicBulletin", new object[] {BulletinID, CompanyID, Operater, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/StopPublicBulletin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string StopPublicBulletin(string BulletinID, string CompanyID, string Operater, string Hash) {
            object[] results = this.Invoke("StopPublicBulletin", new object[] {BulletinID, CompanyID, Operater, Hash});
            return ((string)(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class Bulletin {
        public int BulletinID { get; set; }
        public int CompanyID { get; set; }
        public string Topic { get; set; }
        public string Content { get; set; }
        public int State { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime PubliceTime { get; set; }
        public DateTime ExpireTime { get; set; }
        public string Author { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class BulletinOperateLog {
        public int BulletinID { get; set; }
        public string Topic { get; set; }
        public string Operation { get; set; }
        public string Operater { get; set; }
        public DateTime OperateTime { get; set; }
    }
}
