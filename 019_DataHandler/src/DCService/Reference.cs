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
        public IMAgent2MYG[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IMAgent2MYG[])(this.results[0]));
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
        public IMAgent2MYG[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This is one page of the records, like the Skype variant above. The page count is
                // at element 1 and the error code at element 2.
                return ((IMAgent2MYG[])(this.results[0]));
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
        public OnlineService.Service_Request[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // There is no page count here either. The service request list comes back in one
                // reply.
                return ((OnlineService.Service_Request[])(this.results[0]));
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
        public OnlineService.Service_Request[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This is the same service request record type as the query by bound JID, keyed by
                // user id instead. It has two slots.
                return ((OnlineService.Service_Request[])(this.results[0]));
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

namespace DataHandler.DCService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="IMDataSoap", Namespace="http://tempuri.org/")]
    public partial class IMData : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SaveMsgA2A", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SaveMsgA2A(IMAgent2Agent msg, string key) {
            this.Invoke("SaveMsgA2A", new object[] {msg, key});
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2A_JID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2Agent[] QueryMsgA2A_JID(string myJid, string fromJid, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2A_JID", new object[] {myJid, fromJid, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2Agent[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2A_Keyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2Agent[] QueryMsgA2A_Keyword(string myJid, string fromJid, string keyword, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2A_Keyword", new object[] {myJid, fromJid, keyword, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2Agent[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2A_FromJID_ToJid_Date_KeyWord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2Agent[] QueryMsgA2A_FromJID_ToJid_Date_KeyWord(string myJid, string fromJid, string beginTime, string endTime, string keyword, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2A_FromJID_ToJid_Date_KeyWord", new object[] {myJid, fromJid, beginTime, endTime, keyword, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2Agent[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SaveMsgA2M", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SaveMsgA2M(IMAgent2MYG msg, string key) {
            this.Invoke("SaveMsgA2M", new object[] {msg, key});
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2M_IM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2MYG[] QueryMsgA2M_IM(string bindJid, string otherIM, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2M_IM", new object[] {bindJid, otherIM, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2MYG[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2M_Keyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2MYG[] QueryMsgA2M_Keyword(string bindJid, string otherIM, string keyword, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2M_Keyword", new object[] {bindJid, otherIM, keyword, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2MYG[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsg_A2M_BindJID_IMType_OtherIM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2MYG[] QueryMsg_A2M_BindJID_IMType_OtherIM(string P_BindJID, IMTypes P_IMType, string P_OtherIM, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryMsg_A2M_BindJID_IMType_OtherIM", new object[] {P_BindJID, P_IMType, P_OtherIM, P_BeginTime, P_EndTime, P_KeyWord, P_PageIndex, P_PageCount, P_ErrorCode, P_Key});
            P_PageCount = ((int)(results[1]));
            P_ErrorCode = ((int)(results[2]));
            return ((IMAgent2MYG[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryA2MList_BindJID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2MYG[] QueryA2MList_BindJID(string P_BindJID, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryA2MList_BindJID", new object[] {P_BindJID, P_ErrorCode, P_Key});
            P_ErrorCode = ((int)(results[1]));
            return ((IMAgent2MYG[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SaveMsgA2Q", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SaveMsgA2Q(IMAgent2QQ msg, string key) {
            this.Invoke("SaveMsgA2Q", new object[] {msg, key});
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2Q_IM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2QQ[] QueryMsgA2Q_IM(string bindJid, string bindQQ, string otherQQ, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2Q_IM", new object[] {bindJid, bindQQ, otherQQ, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2QQ[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2Q_IM_Keyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2QQ[] QueryMsgA2Q_IM_Keyword(string bindJid, string otherQQ, string keyword, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2Q_IM_Keyword", new object[] {bindJid, otherQQ, keyword, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2QQ[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsg_A2Q_BindJID_BindQQ_OtherQQ", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2QQ[] QueryMsg_A2Q_BindJID_BindQQ_OtherQQ(string P_BindJID, string P_BindQQ, string P_OtherQQ, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryMsg_A2Q_BindJID_BindQQ_OtherQQ", new object[] {P_BindJID, P_BindQQ, P_OtherQQ, P_BeginTime, P_EndTime, P_KeyWord, P_PageIndex, P_PageCount, P_ErrorCode, P_Key});
            P_PageCount = ((int)(results[1]));
            P_ErrorCode = ((int)(results[2]));
            return ((IMAgent2QQ[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryQQList_BindJID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2QQ[] QueryQQList_BindJID(string P_BindJID, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryQQList_BindJID", new object[] {P_BindJID, P_ErrorCode, P_Key});
            P_ErrorCode = ((int)(results[1]));
            return ((IMAgent2QQ[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SaveGroupMsg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int SaveGroupMsg(string P_GroupId, string P_BindQQ, string P_SendQQ, string P_Content, string P_Key) {
            object[] results = this.Invoke("SaveGroupMsg", new object[] {P_GroupId, P_BindQQ, P_SendQQ, P_Content, P_Key});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryGroupListByQQ", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string[] QueryGroupListByQQ(string P_BindQQ, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryGroupListByQQ", new object[] {P_BindQQ, P_ErrorCode, P_Key});
            P_ErrorCode = ((int)(results[1]));
            return ((string[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryGroupMsg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string[] QueryGroupMsg(string P_BindQQ, string P_GroupId, string P_StartTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryGroupMsg", new object[] {P_BindQQ, P_GroupId, P_StartTime, P_EndTime, P_KeyWord, P_PageIndex, P_PageCount, P_ErrorCode, P_Key});
            P_PageCount = ((int)(results[1]));
            P_ErrorCode = ((int)(results[2]));
            return ((string[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QuerySkypeList_BindJID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2Skype[] QuerySkypeList_BindJID(string P_BindJID, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QuerySkypeList_BindJID", new object[] {P_BindJID, P_ErrorCode, P_Key});
            P_ErrorCode = ((int)(results[1]));
            return ((IMAgent2Skype[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsg_A2S_BindJID_BindSkype_OtherSkype", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2Skype[] QueryMsg_A2S_BindJID_BindSkype_OtherSkype(string P_BindJID, string P_BindSkype, string P_OtherSkype, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryMsg_A2S_BindJID_BindSkype_OtherSkype", new object[] {P_BindJID, P_BindSkype, P_OtherSkype, P_BeginTime, P_EndTime, P_KeyWord, P_PageIndex, P_PageCount, P_ErrorCode, P_Key});
            P_PageCount = ((int)(results[1]));
            P_ErrorCode = ((int)(results[2]));
            return ((IMAgent2Skype[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsg_CallSkype_BindJID_MySkype_FromSkype", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Call_Skype[] QueryMsg_CallSkype_BindJID_MySkype_FromSkype(string P_BindJID, string P_MySkype, string P_FromSkype, string P_BeginTime, string P_EndTime, string P_KeyWord, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryMsg_CallSkype_BindJID_MySkype_FromSkype", new object[] {P_BindJID, P_MySkype, P_FromSkype, P_BeginTime, P_EndTime, P_KeyWord, P_PageIndex, P_PageCount, P_ErrorCode, P_Key});
            P_PageCount = ((int)(results[1]));
            P_ErrorCode = ((int)(results[2]));
            return ((Call_Skype[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/SaveMsgA2W", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SaveMsgA2W(IMAgent2WebClient msg, string key) {
            this.Invoke("SaveMsgA2W", new object[] {msg, key});
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2W_AllContent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string QueryMsgA2W_AllContent(string requestId, string key, out int result) {
            object[] results = this.Invoke("QueryMsgA2W_AllContent", new object[] {requestId, key});
            result = ((int)(results[1]));
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2W", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2WebClient[] QueryMsgA2W(string agentJid, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2W", new object[] {agentJid, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2WebClient[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsgA2W_Keyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2WebClient[] QueryMsgA2W_Keyword(string agentJid, string keyword, int pageIndex, string key, out int pageCount, out int result) {
            object[] results = this.Invoke("QueryMsgA2W_Keyword", new object[] {agentJid, keyword, pageIndex, key});
            pageCount = ((int)(results[1]));
            result = ((int)(results[2]));
            return ((IMAgent2WebClient[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryMsg_A2W_RequestID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public IMAgent2WebClient[] QueryMsg_A2W_RequestID(string P_RequestID, string P_BeginTime, string P_EndTime, int P_PageIndex, ref int P_PageCount, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryMsg_A2W_RequestID", new object[] {P_RequestID, P_BeginTime, P_EndTime, P_PageIndex, P_PageCount, P_ErrorCode, P_Key});
            P_PageCount = ((int)(results[1]));
            P_ErrorCode = ((int)(results[2]));
            return ((IMAgent2WebClient[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryServiceRequestList_BindJID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public OnlineService.Service_Request[] QueryServiceRequestList_BindJID(string P_BindJID, string P_BeginTime, string P_EndTime, ref int P_ErrorCode, string P_Key) {
            object[] results = this.Invoke("QueryServiceRequestList_BindJID", new object[] {P_BindJID, P_BeginTime, P_EndTime, P_ErrorCode, P_Key});
            P_ErrorCode = ((int)(results[1]));
            return ((OnlineService.Service_Request[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/UpdateService_Request", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateService_Request(string requestId, string isArchive, string responseTime, string waitTime, string serviceTime, string requestStr, string key) {
            this.Invoke("UpdateService_Request", new object[] {requestId, isArchive, responseTime, waitTime, serviceTime, requestStr, key});
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryService_Request", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public OnlineService.Service_Request QueryService_Request(string requestId, string key, out int result) {
            object[] results = this.Invoke("QueryService_Request", new object[] {requestId, key});
            result = ((int)(results[1]));
            return ((OnlineService.Service_Request)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QueryService_Request_NoArchive", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public OnlineService.Service_Request[] QueryService_Request_NoArchive(string agentJid, string key, out int result) {
            object[] results = this.Invoke("QueryService_Request_NoArchive", new object[] {agentJid, key});
            result = ((int)(results[1]));
            return ((OnlineService.Service_Request[])(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class IMAgent2Agent {
        public string FromJID { get; set; }
        public string ToJID { get; set; }
        public string Content { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class IMAgent2MYG {
        public string BindJID { get; set; }
        public string OtherOneIM { get; set; }
        public int IMType { get; set; }
        public string Content { get; set; }
        public string Sender { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class IMAgent2QQ {
        public string BindJID { get; set; }
        public string BindQQ { get; set; }
        public string OtherOneQQ { get; set; }
        public string Content { get; set; }
        public string Sender { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class IMAgent2Skype {
        public string BindSkype { get; set; }
        public string OtherOneSkype { get; set; }
        public string Content { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class IMAgent2WebClient {
        public string RequestID { get; set; }
        public string AgentJID { get; set; }
        public string WebClientJID { get; set; }
        public string Content { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class Call_Skype {
        public string FromSkype { get; set; }
        public string Call_Type { get; set; }
        public DateTime CallStartDateTime { get; set; }
        public DateTime CallEndDateTime { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public enum IMTypes {
        MSN,
        GTALK,
        YAHOO,
    }
}

#pragma warning restore 1591
