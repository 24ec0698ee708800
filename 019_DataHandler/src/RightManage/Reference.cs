namespace DataHandler.RightManage {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="RightManageServiceSoap", Namespace="http://tempuri.org/")]
    public partial class RightManageService : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetAllGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Group[] GetAllGroup(string ServiceName, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetAllGroup", new object[] {ServiceName, TimeStamp, Hash});
            return ((Group[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetAllRightItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RightItem[] GetAllRightItem(string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetAllRightItem", new object[] {TimeStamp, Hash});
            return ((RightItem[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryGroupRight", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RightItem[] QueryGroupRight(int GroupId, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QueryGroupRight", new object[] {GroupId, TimeStamp, Hash});
            return ((RightItem[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ChangUserRight", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool ChangUserRight(string Jid, int GroupId, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ChangUserRight", new object[] {Jid, GroupId, TimeStamp, Hash});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SynchronizationUserRight", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool SynchronizationUserRight(string ServiceName, string[] Users, string TimeStamp, string Hash) {
            object[] results = this.Invoke("SynchronizationUserRight", new object[] {ServiceName, Users, TimeStamp, Hash});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetUserRight", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public UserGroup GetUserRight(string ServiceName, string Jid, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetUserRight", new object[] {ServiceName, Jid, TimeStamp, Hash});
            return ((UserGroup)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryGroupType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int QueryGroupType(int GroupId, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QueryGroupType", new object[] {GroupId, TimeStamp, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/UpdateGroupItems", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool UpdateGroupItems(int GroupId, string[] ItemIds, string TimeStamp, string Hash) {
            object[] results = this.Invoke("UpdateGroupItems", new object[] {GroupId, ItemIds, TimeStamp, Hash});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryUsersByGroupId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int QueryUsersByGroupId(int GroupId, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QueryUsersByGroupId", new object[] {GroupId, TimeStamp, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool DelGroup(int GroupId, string TimeStamp, string Hash) {
            object[] results = this.Invoke("DelGroup", new object[] {GroupId, TimeStamp, Hash});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int AddGroup(string ServiceName, string GroupName, string TimeStamp, string Hash) {
            object[] results = this.Invoke("AddGroup", new object[] {ServiceName, GroupName, TimeStamp, Hash});
            return ((int)(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class Group {
        public int GroupId { get; set; }
        public string GroupName { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class RightItem {
        public string RightItemId { get; set; }
        public string ItemDescription { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class UserGroup {
        public Group Groups { get; set; }
        public RightItem[] RightItems { get; set; }
    }
}
