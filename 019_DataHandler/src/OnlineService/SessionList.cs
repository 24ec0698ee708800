namespace DataHandler.OnlineService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SessionList {
        
        private string requestIDField;

        private System.Nullable<System.DateTime> beginTimeField;

        private System.Nullable<System.DateTime> endTimeField;

        private System.Nullable<System.DateTime> assessmentTimeField;

        private string contentField;

        private string webClientIDField;

        private bool isTranslatedField;

        private string subjectField;

        private int typetField;

        private string memoField;

        private string agentIDField;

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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> BeginTime {
            get {
                return this.beginTimeField;
            }
            set {
                this.beginTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AssessmentTime {
            get {
                return this.assessmentTimeField;
            }
            set {
                this.assessmentTimeField = value;
            }
        }

        /// <remarks/>
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }

        /// <remarks/>
        public string WebClientID {
            get {
                return this.webClientIDField;
            }
            set {
                this.webClientIDField = value;
            }
        }

        /// <remarks/>
        public bool IsTranslated {
            get {
                return this.isTranslatedField;
            }
            set {
                this.isTranslatedField = value;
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
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }

        /// <remarks/>
        public string AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
    }
}
