namespace DataHandler.ServerWeb {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ModDepartment {
        
        private int departmentIDField;
        
        private int companyIDField;
        
        private string nameField;
        
        private string descriptionField;
        
        /// <remarks/>
        public int DepartmentID {
            get {
                return this.departmentIDField;
            }
            set {
                this.departmentIDField = value;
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
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }  
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ModJob {
        
        private int jobIDField;
        
        private int companyIDField;
        
        private string jobtitleField;
        
        private string descriptionField;
        
        /// <remarks/>
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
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
        public string Jobtitle {
            get {
                return this.jobtitleField;
            }
            set {
                this.jobtitleField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ModEmployee {
        
        private int idField;
        
        private int companyIDField;
        
        private int agentIDField;
        
        private string nameField;
        
        private string loginNameField;
        
        private string loginPwField;
        
        private string nickNameField;
        
        private ModDepartment departIDField;
        
        private ModJob jobIDField;
        
        private string telField;
        
        private string mobileField;
        
        private string qqField;
        
        private string msnField;
        
        private string skypeField;
        
        private string emailField;
        
        private string provinceField;
        
        private string countryField;
        
        private string cityField;
        
        private string addressField;
        
        private int isAgentField;
        
        private int isAdminField;
        
        private string agentDisplayNameField;
        
        private int maxServiceCountField;
        
        private string descriptionField;
        
        private bool sexField;
        
        private string phoneExtField;
        
        private string ipphoneField;
        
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
        public int AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
            }
        }
        
        /// <remarks/>
        public string LoginPw {
            get {
                return this.loginPwField;
            }
            set {
                this.loginPwField = value;
            }
        }
        
        /// <remarks/>
        public string NickName {
            get {
                return this.nickNameField;
            }
            set {
                this.nickNameField = value;
            }
        }
        
        /// <remarks/>
        public ModDepartment DepartID {
            get {
                return this.departIDField;
            }
            set {
                this.departIDField = value;
            }
        }
        
        /// <remarks/>
        public ModJob JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        /// <remarks/>
        public string Tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }
        
        /// <remarks/>
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        public string QQ {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
            }
        }
        
        /// <remarks/>
        public string Msn {
            get {
                return this.msnField;
            }
            set {
                this.msnField = value;
            }
        }
        
        /// <remarks/>
        public string Skype {
            get {
                return this.skypeField;
            }
            set {
                this.skypeField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public int IsAgent {
            get {
                return this.isAgentField;
            }
            set {
                this.isAgentField = value;
            }
        }
        
        /// <remarks/>
        public int IsAdmin {
            get {
                return this.isAdminField;
            }
            set {
                this.isAdminField = value;
            }
        }
        
        /// <remarks/>
        public string AgentDisplayName {
            get {
                return this.agentDisplayNameField;
            }
            set {
                this.agentDisplayNameField = value;
            }
        }
        
        /// <remarks/>
        public int MaxServiceCount {
            get {
                return this.maxServiceCountField;
            }
            set {
                this.maxServiceCountField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public string PhoneExt {
            get {
                return this.phoneExtField;
            }
            set {
                this.phoneExtField = value;
            }
        }
        
        /// <remarks/>
        public string Ipphone {
            get {
                return this.ipphoneField;
            }
            set {
                this.ipphoneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class EmployeeSkill {
        
        private string loginNameField;
        
        private string skillListField;
        
        /// <remarks/>
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
            }
        }
        
        /// <remarks/>
        public string SkillList {
            get {
                return this.skillListField;
            }
            set {
                this.skillListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ModSkill {
        
        private int skillIDField;
        
        private int companyIDField;
        
        private string skillField;
        
        private string descriptionField;
        
        /// <remarks/>
        public int SkillID {
            get {
                return this.skillIDField;
            }
            set {
                this.skillIDField = value;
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
        public string Skill {
            get {
                return this.skillField;
            }
            set {
                this.skillField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="EprivateSoap", Namespace="http://tempuri.org/")]
    public partial class Eprivate : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetOneEmployeeInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ModEmployee GetOneEmployeeInfo(string AgentID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetOneEmployeeInfo", new object[] {AgentID, TimeStamp, Hash});
            return ((ModEmployee)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetOneEmployeeInfoByJID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ModEmployee GetOneEmployeeInfoByJID(string JID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetOneEmployeeInfoByJID", new object[] {JID, TimeStamp, Hash});
            return ((ModEmployee)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetEmployeeSkill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ModSkill[] GetEmployeeSkill(string AgentID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetEmployeeSkill", new object[] {AgentID, TimeStamp, Hash});
            return ((ModSkill[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetAllSkill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ModSkill[] GetAllSkill(string CompanyID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetAllSkill", new object[] {CompanyID, TimeStamp, Hash});
            return ((ModSkill[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SelDep", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ModDepartment[] SelDep(string CompanyID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("SelDep", new object[] {CompanyID, TimeStamp, Hash});
            return ((ModDepartment[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SelEmployee", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ModEmployee[] SelEmployee(string CompanyID, string TimeStamp, string Hash) {
            object[] results = this.Invoke("SelEmployee", new object[] {CompanyID, TimeStamp, Hash});
            return ((ModEmployee[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ModifyEmployee", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ModifyEmployee(string CompanyID, int AgentID, string Name, string NickName, string DepartID, string JobID, string Tel, string Mobile, string QQ, string Msn, string Skype, string Email, string Province, string Country, string City, string Address, bool IsAgent, bool IsAdmin, string AgentDisplayName, string Description, int MaxServiceCount, bool Sex, string PhoneExt, string Ipphone, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ModifyEmployee", new object[] {CompanyID, AgentID, Name, NickName, DepartID, JobID, Tel, Mobile, QQ, Msn, Skype, Email, Province, Country, City, Address, IsAgent, IsAdmin, AgentDisplayName, Description, MaxServiceCount, Sex, PhoneExt, Ipphone, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/ChangeEmployeePW", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ChangeEmployeePW(string CompanyID, string JID, string OldPW, string NewPW, string TimeStamp, string Hash) {
            object[] results = this.Invoke("ChangeEmployeePW", new object[] {CompanyID, JID, OldPW, NewPW, TimeStamp, Hash});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SystimeStamp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string SystimeStamp() {
            object[] results = this.Invoke("SystimeStamp", new object[] {});
            return ((string)(results[0]));
        }
    }
}
