namespace DataHandler.OnlineService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class InvitePoints {
        
        private int invitePointIDField;

        private int companyIDField;

        private string projectNameField;

        private string invitePointsNameField;

        private string descriptionField;

        private int autoShowField;

        private int showWaitTimeField;

        private string wordsField;

        private string picURLField;

        private int refuseToDoField;

        private int aCDtypeField;

        private string skillField;

        private int agentIDField;

        /// <remarks/>
        public int InvitePointID {
            get {
                return this.invitePointIDField;
            }
            set {
                this.invitePointIDField = value;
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
        public string ProjectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
            }
        }

        /// <remarks/>
        public string InvitePointsName {
            get {
                return this.invitePointsNameField;
            }
            set {
                this.invitePointsNameField = value;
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
        public int AutoShow {
            get {
                return this.autoShowField;
            }
            set {
                this.autoShowField = value;
            }
        }

        /// <remarks/>
        public int ShowWaitTime {
            get {
                return this.showWaitTimeField;
            }
            set {
                this.showWaitTimeField = value;
            }
        }

        /// <remarks/>
        public string Words {
            get {
                return this.wordsField;
            }
            set {
                this.wordsField = value;
            }
        }

        /// <remarks/>
        public string PicURL {
            get {
                return this.picURLField;
            }
            set {
                this.picURLField = value;
            }
        }

        /// <remarks/>
        public int RefuseToDo {
            get {
                return this.refuseToDoField;
            }
            set {
                this.refuseToDoField = value;
            }
        }

        /// <remarks/>
        public int ACDtype {
            get {
                return this.aCDtypeField;
            }
            set {
                this.aCDtypeField = value;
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
        public int AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
    }
}
