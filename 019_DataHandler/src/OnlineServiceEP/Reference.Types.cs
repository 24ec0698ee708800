namespace DataHandler.OnlineServiceEP {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class LabelIcon {
        
        private int iconIDField;
        
        private string offlineIconURLField;
        
        private string onlineIconURLField;
        
        private string descriptionField;
        
        public int IconID {
            get {
                return this.iconIDField;
            }
            set {
                this.iconIDField = value;
            }
        }
        
        public string OfflineIconURL {
            get {
                return this.offlineIconURLField;
            }
            set {
                this.offlineIconURLField = value;
            }
        }
        
        public string OnlineIconURL {
            get {
                return this.onlineIconURLField;
            }
            set {
                this.onlineIconURLField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetWebchatSrvCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWebchatSrvCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebchatAddr Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebchatAddr)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLabelIconListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLabelIconListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LabelIcon[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LabelIcon[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetWebchatSrvCompletedEventHandler(object sender, GetWebchatSrvCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetLabelIconListCompletedEventHandler(object sender, GetLabelIconListCompletedEventArgs e);
}
