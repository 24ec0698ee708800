namespace DataHandler.OnlineService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebUser {
        
        private int idField;

        private string uidField;

        private string userNameField;

        private string nikeNameField;

        private int sexField;

        private string telField;

        private string mobileField;

        private string qqField;

        private string msnField;

        private string skypeField;

        private string emailField;

        private string companyField;

        private string provinceField;

        private string countryField;

        private string cityField;

        private string addressField;

        private string siteField;

        private int typetField;

        private string memoField;

        private string agentJIDField;

        private int companyIDField;

        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        public string Uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }

        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        public string NikeName {
            get {
                return this.nikeNameField;
            }
            set {
                this.nikeNameField = value;
            }
        }

        /// <remarks/>
        public int Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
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
        public string Qq {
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
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }

        /// <remarks/>
        public string Province {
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
        public string Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }

        /// <remarks/>
        public int Typet {
            get {
                return this.typetField;
            }
            set {
                this.typetField = value;
            }
        }

        /// <remarks/>
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }

        /// <remarks/>
        public string AgentJID {
            get {
                return this.agentJIDField;
            }
            set {
                this.agentJIDField = value;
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
    }
}
