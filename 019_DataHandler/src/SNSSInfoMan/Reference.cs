namespace DataHandler.SNSSInfoMan {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="WSSNSSInfoSoap", Namespace="http://tempuri.org/")]
    [XmlInclude(typeof(SNSSInfoBase))]
    [XmlInclude(typeof(SubjectRoomBase))]
    [XmlInclude(typeof(SiteRoomRole))]
    public partial class WSSNSSInfo : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetEPAllSitePoint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutListPara GetEPAllSitePoint(int CompanyID, string Hash) {
            object[] results = this.Invoke("GetEPAllSitePoint", new object[] {CompanyID, Hash});
            return ((InfOutListPara)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryAPointAllInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutPara QueryAPointAllInfo(int SNSSID, string Hash) {
            object[] results = this.Invoke("QueryAPointAllInfo", new object[] {SNSSID, Hash});
            return ((InfOutPara)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddSNSSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddSNSSInfo(SNSSInfoBase Info, string Hash) {
            object[] results = this.Invoke("AddSNSSInfo", new object[] {Info, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifySNSSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModifySNSSInfo(SNSSInfo Info, string Hash) {
            object[] results = this.Invoke("ModifySNSSInfo", new object[] {Info, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelSNSSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DelSNSSInfo(int SNSSID, int CompanyID, string Hash) {
            object[] results = this.Invoke("DelSNSSInfo", new object[] {SNSSID, CompanyID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SelAllSiteInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SiteInfo[] SelAllSiteInfo(int CompanyID, string Hash) {
            object[] results = this.Invoke("SelAllSiteInfo", new object[] {CompanyID, Hash});
            return ((SiteInfo[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SelSiteInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SiteInfo SelSiteInfo(int SiteID, int CompanyID, string Hash) {
            object[] results = this.Invoke("SelSiteInfo", new object[] {SiteID, CompanyID, Hash});
            return ((SiteInfo)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddSiteInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddSiteInfo(int CompanyID, string SiteURL, string SiteName, string Hash) {
            object[] results = this.Invoke("AddSiteInfo", new object[] {CompanyID, SiteURL, SiteName, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifySiteInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModifySiteInfo(int SiteID, int CompanyID, string SiteURL, string SiteName, string Hash) {
            object[] results = this.Invoke("ModifySiteInfo", new object[] {SiteID, CompanyID, SiteURL, SiteName, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelSiteInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DelSiteInfo(int SiteID, int CompanyID, string Hash) {
            object[] results = this.Invoke("DelSiteInfo", new object[] {SiteID, CompanyID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SelRoomAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutListPara SelRoomAdmin(int GroupRoomID, int CompanyID, string Hash) {
            object[] results = this.Invoke("SelRoomAdmin", new object[] {GroupRoomID, CompanyID, Hash});
            return ((InfOutListPara)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddRoomAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddRoomAdmin(int GroupRoomID, int CompanyID, string AdminJID, string Hash) {
            object[] results = this.Invoke("AddRoomAdmin", new object[] {GroupRoomID, CompanyID, AdminJID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelRoomAdmin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DelRoomAdmin(int ID, int CompanyID, string Hash) {
            object[] results = this.Invoke("DelRoomAdmin", new object[] {ID, CompanyID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetPointAllRoomInf", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutListPara GetPointAllRoomInf(int SNSSID, string Hash) {
            object[] results = this.Invoke("GetPointAllRoomInf", new object[] {SNSSID, Hash});
            return ((InfOutListPara)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetEpAllGroupRooms", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutListPara GetEpAllGroupRooms(int CompanyID, string Hash) {
            object[] results = this.Invoke("GetEpAllGroupRooms", new object[] {CompanyID, Hash});
            return ((InfOutListPara)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetAGroupRoomAllInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutPara GetAGroupRoomAllInfo(int GroupRoomID, string Hash) {
            object[] results = this.Invoke("GetAGroupRoomAllInfo", new object[] {GroupRoomID, Hash});
            return ((InfOutPara)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddGroupRoom", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddGroupRoom(InfInPara InPara) {
            object[] results = this.Invoke("AddGroupRoom", new object[] {InPara});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModiGroupRoom", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModiGroupRoom(InfInPara InPara) {
            object[] results = this.Invoke("ModiGroupRoom", new object[] {InPara});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelGroupRoom", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DelGroupRoom(int GroupRoomID, string Hash) {
            object[] results = this.Invoke("DelGroupRoom", new object[] {GroupRoomID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddGroupRoomToAPoint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string AddGroupRoomToAPoint(int GroupRoomID, int PointID, int SortNum, int State, string Hash) {
            object[] results = this.Invoke("AddGroupRoomToAPoint", new object[] {GroupRoomID, PointID, SortNum, State, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModiGroupRoomOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModiGroupRoomOrder(int GroupRoomID, int PointID, int SortNum, int State, string Hash) {
            object[] results = this.Invoke("ModiGroupRoomOrder", new object[] {GroupRoomID, PointID, SortNum, State, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelGroupRoomFromAPoint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DelGroupRoomFromAPoint(int GroupRoomID, int PointID, string Hash) {
            object[] results = this.Invoke("DelGroupRoomFromAPoint", new object[] {GroupRoomID, PointID, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetnorvitoGroupRoomList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutListPara GetnorvitoGroupRoomList(int CompanyID, string Hash) {
            object[] results = this.Invoke("GetnorvitoGroupRoomList", new object[] {CompanyID, Hash});
            return ((InfOutListPara)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetOtherSiteSharedGroupRoomList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public InfOutListPara GetOtherSiteSharedGroupRoomList(int CompanyID, int PageNum, string Hash) {
            object[] results = this.Invoke("GetOtherSiteSharedGroupRoomList", new object[] {CompanyID, PageNum, Hash});
            return ((InfOutListPara)(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    [XmlInclude(typeof(SNSSInfo))]
    public class SNSSInfoBase {
        public string PointName { get; set; }
        public int Companyid { get; set; }
        public string WebImDisplayName { get; set; }
        public string ChatRoomDisplayName { get; set; }
        public string ChatlogURL { get; set; }
        public int SiteID { get; set; }
        public string SiteURL { get; set; }
        public DateTime Createtime { get; set; }
        public int ChatRoomstate { get; set; }
        public int WebIMState { get; set; }
        public int DefaultActiveModule { get; set; }
        public int DefaultShowType { get; set; }
        public string MemberStr { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class SNSSInfo : SNSSInfoBase {
        public int Snssid { get; set; }
        public string JsCode { get; set; }
        public enum ModuleState { Disable, Enable }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class SiteInfo {
        public int SiteID { get; set; }
        public string SiteName { get; set; }
        public string SiteURL { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class SiteRoomRole {
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    [XmlInclude(typeof(SubjectRoom))]
    public class SubjectRoomBase {
        public int OwnerCompanyID { get; set; }
        public string RoomName { get; set; }
        public string RoomPassword { get; set; }
        public string RoomAddress { get; set; }
        public int ShareType { get; set; }
        public int MaxRoomPeople { get; set; }
        public int RoomCount { get; set; }
        public int RefType { get; set; }
        public int RefID { get; set; }
        public int RefCompanyID { get; set; }
        public enum SubjectRoomType { Disable, Enable }
        public enum SubjectRoomConsType { Default, UcChatRoom, OtherSite }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    [XmlInclude(typeof(SubjectRoomInfReturn))]
    public class SubjectRoom : SubjectRoomBase {
        public int ID { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class SubjectRoomInfReturn : SubjectRoom {
        public int SortNum { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class InfInPara {
        public object ClassA { get; set; }
        public string Hash { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class InfOutPara {
        public int Result { get; set; }
        public object ClassA { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class InfOutListPara {
        public int Result { get; set; }
        public object[] List { get; set; }
    }
}
