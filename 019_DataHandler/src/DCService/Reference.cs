#pragma warning disable 1591

namespace DataHandler.DCService {
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QuerySkypeList_BindJIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Element 0 holds the web method's return value, and later elements hold its out values in
        /// the order the method declares them. Every getter reads by fixed index, so those indexes
        /// must match that order.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Only code in this assembly can build these arguments. The array reference is stored as
        /// given and never copied, so whoever creates it must not reuse or change it afterwards.
        /// </summary>
        internal QuerySkypeList_BindJIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IMAgent2Skype[] Result {
            get {
                // This check runs before any element is read. A failed call throws a
                // TargetInvocationException with Error as its inner exception. A cancelled call
                // throws an InvalidOperationException. A caller therefore never gets a value from
                // a call that did not finish normally.
                this.RaiseExceptionIfNecessary();
                // The cast must name the record type the method returns. A mismatch throws an
                // InvalidCastException here, not at the call site.
                return ((IMAgent2Skype[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                // The error code sits at element 1 because this query reports no page count. The
                // cast unboxes, so the slot must hold a boxed int exactly.
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryMsg_A2S_BindJID_BindSkype_OtherSkypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This holds three values: records at 0, page count at 1 and error code at 2.
        /// </summary>
        private object[] results;
        
        internal QueryMsg_A2S_BindJID_BindSkype_OtherSkypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IMAgent2Skype[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This is one page of agent-to-Skype messages. P_PageCount tells how many pages
                // the whole query spans.
                return ((IMAgent2Skype[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_PageCount {
            get {
                this.RaiseExceptionIfNecessary();
                // Element 1 is the page count in every paged query. Non-paged queries keep their
                // error code in this slot instead, so code shared between the two kinds cannot
                // assume the same index.
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                // The error code moves to element 2 because the page count comes before it. For
                // example, a reply of {records, 4, 0} means four pages with error code 0.
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryA2MList_BindJIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryA2MList_BindJIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IMAgent2EVVATOR[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IMAgent2EVVATOR[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryMsg_A2M_BindJID_IMType_OtherIMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryMsg_A2M_BindJID_IMType_OtherIMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IMAgent2EVVATOR[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This is one page of the records, like the Skype variant above. The page count is
                // at element 1 and the error code at element 2.
                return ((IMAgent2EVVATOR[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_PageCount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryMsg_CallSkype_BindJID_MySkype_FromSkypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryMsg_CallSkype_BindJID_MySkype_FromSkypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Call_Skype[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Call logs follow the same three-slot layout as the paged message queries.
                return ((Call_Skype[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_PageCount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryCallSkypeList_BindJID_MySkypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryCallSkypeList_BindJID_MySkypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Call_Skype[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This list query is not paged, so it has only two slots and the error code at
                // element 1.
                return ((Call_Skype[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryServiceRequestList_BindJIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryServiceRequestList_BindJIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Service_Request[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // There is no page count here either. The service request list comes back in one
                // reply.
                return ((Service_Request[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveGroupMsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This is the only holder here with no error code. Its single int return value is the
        /// whole reply.
        /// </summary>
        private object[] results;
        
        internal SaveGroupMsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Element 0 is the saved result itself. Any status has to be read from this value,
                // because there is no separate out code.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryGroupListByQQCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryGroupListByQQCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Group lists come back as plain strings, not typed records. Any structure inside
                // each string is left to the caller.
                return ((string[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryGroupMsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryGroupMsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Group messages are also strings, one page at a time. The page count is at
                // element 1 and the error code at element 2.
                return ((string[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_PageCount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryMsg_A2W_RequestIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryMsg_A2W_RequestIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IMAgent2WebClient[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // These are messages for one request, split into pages like the other message
                // queries.
                return ((IMAgent2WebClient[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_PageCount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueryServiceRequestList_UserIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal QueryServiceRequestList_UserIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Service_Request[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This is the same service request record type as the query by bound JID, keyed by
                // user id instead. It has two slots.
                return ((Service_Request[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int P_ErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }
}

#pragma warning restore 1591
