namespace DataHandler.OnlineService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Service_Request {
        
        private string userIdField;

        private string requestIDField;

        private int isArchiveField;

        private System.DateTime requestTimeField;

        private System.DateTime responseTimeField;

        private string waitTimeField;

        private string serviceTimeField;

        private string requestStrField;

        private string agentJIDField;

        private string subjectField;

        private int typetField;

        private string assessmentTimeField;

        private string memoField;

        /// <remarks/>
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }

        /// <remarks/>
        public int IsArchive {
            get {
                return this.isArchiveField;
            }
            set {
                this.isArchiveField = value;
            }
        }

        /// <remarks/>
        public System.DateTime RequestTime {
            get {
                return this.requestTimeField;
            }
            set {
                this.requestTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime ResponseTime {
            get {
                return this.responseTimeField;
            }
            set {
                this.responseTimeField = value;
            }
        }

        /// <remarks/>
        public string WaitTime {
            get {
                return this.waitTimeField;
            }
            set {
                this.waitTimeField = value;
            }
        }

        /// <remarks/>
        public string ServiceTime {
            get {
                return this.serviceTimeField;
            }
            set {
                this.serviceTimeField = value;
            }
        }

        /// <remarks/>
        public string RequestStr {
            get {
                return this.requestStrField;
            }
            set {
                this.requestStrField = value;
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
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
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
        public string AssessmentTime {
            get {
                return this.assessmentTimeField;
            }
            set {
                this.assessmentTimeField = value;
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
    }
}
