namespace DataHandler.ServicePointManage {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="ServicePointManSoap", Namespace="http://tempuri.org/")]
    public partial class ServicePointMan : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddServicePointJS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int AddServicePointJS(int CompanyID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, int LabelType, int IconID, int Position, int Top, int LRMargin, string LabelWord, int ListType, string LabelDescription, string Hash) {
            object[] results = this.Invoke("AddServicePointJS", new object[] {CompanyID, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType, LabelType, IconID, Position, Top, LRMargin, LabelWord, ListType, LabelDescription, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddServicePointURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int AddServicePointURL(int CompanyID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, ServicePointParam[] Params, string Hash) {
            object[] results = this.Invoke("AddServicePointURL", new object[] {CompanyID, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType, Params, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifyServicePointJS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int ModifyServicePointJS(int PointID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, int LabelID, int LabelType, int IconID, int Position, int Top, int LRMargin, string LabelWord, int ListType, string LabelDescription, string Hash) {
            object[] results = this.Invoke("ModifyServicePointJS", new object[] {PointID, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType, LabelID, LabelType, IconID, Position, Top, LRMargin, LabelWord, ListType, LabelDescription, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifyServicePointURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int ModifyServicePointURL(int PointID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, ServicePointParam[] Params, string Hash) {
            object[] results = this.Invoke("ModifyServicePointURL", new object[] {PointID, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType, Params, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelServicePoint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int DelServicePoint(int PointID, string Hash) {
            object[] results = this.Invoke("DelServicePoint", new object[] {PointID, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryServicePoint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ServicePoint[] QueryServicePoint(int CompanyID, string Hash) {
            object[] results = this.Invoke("QueryServicePoint", new object[] {CompanyID, Hash});
            return ((ServicePoint[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddPointParam", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int AddPointParam(int PointID, string ParamName, string ParamDescription, string Description, string Hash) {
            object[] results = this.Invoke("AddPointParam", new object[] {PointID, ParamName, ParamDescription, Description, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifyPointParam", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int ModifyPointParam(int ParamID, string ParamName, string ParamDescription, string Description, string Hash) {
            object[] results = this.Invoke("ModifyPointParam", new object[] {ParamID, ParamName, ParamDescription, Description, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/DelPointParam", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int DelPointParam(int ParamID, string Hash) {
            object[] results = this.Invoke("DelPointParam", new object[] {ParamID, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryPointParam", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ServicePointParam[] QueryPointParam(int PointID, string Hash) {
            object[] results = this.Invoke("QueryPointParam", new object[] {PointID, Hash});
            return ((ServicePointParam[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetIconList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LabelIcon[] GetIconList(int CompanyID, string Hash) {
            object[] results = this.Invoke("GetIconList", new object[] {CompanyID, Hash});
            return ((LabelIcon[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AddLabelIcon", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int AddLabelIcon(int CompanyID, int IconType, string OfflineIconURL, string OnlineIconURL, string Description, string Hash) {
            object[] results = this.Invoke("AddLabelIcon", new object[] {CompanyID, IconType, OfflineIconURL, OnlineIconURL, Description, Hash});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetLabelByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public PointLabel GetLabelByID(int PointID, string Hash) {
            object[] results = this.Invoke("GetLabelByID", new object[] {PointID, Hash});
            return ((PointLabel)(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class ServicePoint {
        public int PointID { get; set; }
        public string ProjectName { get; set; }
        public string PointName { get; set; }
        public string Description { get; set; }
        public string ServiceURL { get; set; }
        public string FAQURL { get; set; }
        public int MenuID { get; set; }
        public string Skill { get; set; }
        public int AgentID { get; set; }
        public bool ShowFAQInMenu { get; set; }
        public bool ShowFAQInSession { get; set; }
        public int PointType { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class ServicePointParam {
        public string ParamName { get; set; }
        public string ParamDescription { get; set; }
        public string Description { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class LabelIcon {
        public int IconID { get; set; }
        public int IconType { get; set; }
        public string OfflineIconURL { get; set; }
        public string OnlineIconURL { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class PointLabel {
        public int LabelID { get; set; }
        public int LabelType { get; set; }
        public int IconID { get; set; }
        public int Position { get; set; }
        public int Top { get; set; }
        public int LRMargin { get; set; }
        public string LabelWord { get; set; }
    }
}
