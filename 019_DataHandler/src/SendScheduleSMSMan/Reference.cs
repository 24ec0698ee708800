namespace DataHandler.SendScheduleSMSMan {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="SendScheduleSMSSoap", Namespace="http://tempuri.org/")]
    public partial class SendScheduleSMS : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/QuerySms", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SendSMSLog[] QuerySms(string CoId, string Acc, string DestMobiles, string SendTimeBegin, string SendTimeEnd, string TimeStamp, string Hash) {
            object[] results = this.Invoke("QuerySms", new object[] {CoId, Acc, DestMobiles, SendTimeBegin, SendTimeEnd, TimeStamp, Hash});
            return ((SendSMSLog[])(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetSMSSchedule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SMSSchedule[] GetSMSSchedule(string CoId, string Acc, string Pwd, string TimeStamp, string Hash) {
            object[] results = this.Invoke("GetSMSSchedule", new object[] {CoId, Acc, Pwd, TimeStamp, Hash});
            return ((SMSSchedule[])(results[0]));
        }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class SendSMSLog {
        public string DestMobiles { get; set; }
        public string Content { get; set; }
        public DateTime SendTime { get; set; }
        public int SendState { get; set; }
    }

    /// <remarks/>
    [XmlType(Namespace="http://tempuri.org/")]
    public class SMSSchedule {
        public int ScheduleID { get; set; }
        public string DestMobiles { get; set; }
        public string Content { get; set; }
        public DateTime SendTime { get; set; }
        public int State { get; set; }
        public int SendCycle { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
