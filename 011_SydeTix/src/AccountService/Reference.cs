namespace SydeTix.AccountService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Account GetBalance(string UserName, string Hash) {
            object[] results = this.Invoke("GetBalance", new object[] {UserName, Hash});
            return ((Account)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryDoService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public UserServiceCount[] QueryDoService(string UserName, string Hash) {
            object[] results = this.Invoke("QueryDoService", new object[] {UserName, Hash});
            return ((UserServiceCount[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryConsumptionRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ConsumptionRecord[] QueryConsumptionRecord(string UserName, int PageIndex, ref int PageCount, string Hash) {
            object[] results = this.Invoke("QueryConsumptionRecord", new object[] {UserName, PageIndex, PageCount, Hash});
            PageCount = ((int)(results[1]));
            return ((ConsumptionRecord[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddAccount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int AddAccount(string UserName, string Hash) {
            object[] results = this.Invoke("AddAccount", new object[] {UserName, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryComboPurchaseRecordPage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ComBoPurchaseRecord[] QueryComboPurchaseRecordPage(string UserName, int PageIndex, ref int PageCount, string Hash) {
            object[] results = this.Invoke("QueryComboPurchaseRecordPage", new object[] {UserName, PageIndex, PageCount, Hash});
            PageCount = ((int)(results[1]));
            return ((ComBoPurchaseRecord[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/Consumption", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int Consumption(string UserName, int Count, int ServiceId, int ConType, string Description, string Hash) {
            object[] results = this.Invoke("Consumption", new object[] {UserName, Count, ServiceId, ConType, Description, Hash});
            return ((int)(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class Account {
        public string UserName { get; set; }
        public decimal Balance { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class UserServiceCount {
        public string UserName { get; set; }
        public int ServiceId { get; set; }
        public string ServiceName { get; set; }
        public int ServiceCount { get; set; }
        public string ChargeType { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class ConsumptionRecord {
        public string ServiceName { get; set; }
        public int Count { get; set; }
        public string Description { get; set; }
        public DateTime ConsumptionTime { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class ComBoPurchaseRecord {
        public string ComboName { get; set; }
        public decimal Price { get; set; }
        public DateTime PurchaseTime { get; set; }
    }
}
