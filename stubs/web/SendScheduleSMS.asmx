<%@ WebService Language="C#" Class="SendScheduleSMS" %>
// Stand-in for the product's scheduled-SMS service (EP.Data SendScheduleSMS), see App_Code/Sms.cs:
// the messages an SMS account sent in a period and its schedules. Signed with MD5(CoId + Acc + TimeStamp + key).
using System;
using System.Linq;
using System.Web.Services;

public class SendSMSLog { public string DestMobiles; public string Content; public DateTime SendTime; public int SendState; }

public class SMSSchedule
{
    public int ScheduleID; public string DestMobiles; public string Content; public DateTime SendTime; public int State;
    public int SendCycle; public DateTime BeginDate; public DateTime EndDate;
}

[WebService(Namespace = "http://tempuri.org/")]
public class SendScheduleSMS : WebService
{
    const string Key = "YOUR_SERVICE_KEY";

    [WebMethod]
    public SendSMSLog[] QuerySms(string CoId, string Acc, string DestMobiles, string SendTimeBegin, string SendTimeEnd, string TimeStamp, string Hash)
    {
        if (Store.Md5(CoId + Acc + TimeStamp + Key) != Hash) return null;
        Sms.RunDue();
        DateTime begin = Sms.Time(SendTimeBegin), end = Sms.Time(SendTimeEnd).AddSeconds(59);
        return Store.Load<SmsLog>("SmsLog")
            .Where(l => l.CoId == CoId && l.Acc == Acc && l.SendTime >= begin && l.SendTime <= end && (string.IsNullOrEmpty(DestMobiles) || l.DestMobiles.Contains(DestMobiles)))
            .OrderByDescending(l => l.SendTime)
            .Select(l => new SendSMSLog { DestMobiles = l.DestMobiles, Content = l.Content, SendTime = l.SendTime, SendState = l.SendState }).ToArray();
    }

    [WebMethod]
    public SMSSchedule[] GetSMSSchedule(string CoId, string Acc, string Pwd, string TimeStamp, string Hash)
    {
        if (Store.Md5(CoId + Acc + TimeStamp + Key) != Hash || Sms.Find(Sms.Accounts(), CoId, Acc, Pwd) == null) return null;
        Sms.RunDue();
        return Store.Load<SmsSchedule>("SmsSchedules").Where(s => s.CoId == CoId && s.Acc == Acc)
            .Select(s => new SMSSchedule
            {
                ScheduleID = s.ScheduleID, DestMobiles = s.DestMobiles, Content = s.Content, SendTime = s.SendTime, State = s.State,
                SendCycle = s.SendCycle, BeginDate = s.BeginDate, EndDate = s.EndDate,
            }).ToArray();
    }
}
