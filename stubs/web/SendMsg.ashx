<%@ WebHandler Language="C#" Class="SendMsg" %>
// Stand-in for the product's SMS gateway (EP.Data SendMsg), see App_Code/Sms.cs:
// ?m=GetSmsBalance|SendSmsNow|SendSmsOnTime|SendSmsCycle&CoID&Acc&pw[&Dest&Content&SendTime&SendCycle&BeginDate&EndDate]
// &hashstr=MD5(CoID + Acc + pw + key); ?m=ModifySmsSchedule|DelSmsSchedule&ScheduleID..&hashstr=MD5(ScheduleID + key).
// Answers the balance or "0", "-1" for an unknown account or schedule, "-2" for a short balance, "-101" for a bad hash.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

public class SendMsg : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        Sms.RunDue();
        context.Response.Write(Answer(context.Request));
    }

    static string Answer(HttpRequest r)
    {
        string m = r["m"];
        if (m == "ModifySmsSchedule" || m == "DelSmsSchedule")
        {
            if (Store.Md5(r["ScheduleID"] + Sms.Key) != r["hashstr"]) return "-101";
            List<SmsSchedule> all = Store.Load<SmsSchedule>("SmsSchedules");
            SmsSchedule s = all.FirstOrDefault(x => x.ScheduleID.ToString() == r["ScheduleID"]);
            if (s == null) return "-1";
            if (m == "DelSmsSchedule") all.Remove(s);
            else Fill(s, r, int.Parse(r["SendCycle"] ?? "0"), int.Parse(r["state"] ?? "0"));
            Store.Save("SmsSchedules", all);
            return "0";
        }
        if (Store.Md5(r["CoID"] + r["Acc"] + r["pw"] + Sms.Key) != r["hashstr"]) return "-101";
        SmsAccount a = Sms.Find(Sms.Accounts(), r["CoID"], r["Acc"], r["pw"]);
        if (a == null) return "-1";
        if (m == "GetSmsBalance") return a.Balance.ToString();
        if (Sms.Numbers(r["Dest"]).Length == 0 || string.IsNullOrEmpty(r["Content"])) return "-1";
        if (m == "SendSmsNow") return Sms.Send(a.CoId, a.Acc, r["Dest"], r["Content"]);
        if (m != "SendSmsOnTime" && m != "SendSmsCycle") return "-1";
        List<SmsSchedule> schedules = Store.Load<SmsSchedule>("SmsSchedules");
        SmsSchedule n = new SmsSchedule { ScheduleID = schedules.Count == 0 ? 1 : schedules.Max(x => x.ScheduleID) + 1, CoId = a.CoId, Acc = a.Acc };
        Fill(n, r, m == "SendSmsOnTime" ? 0 : int.Parse(r["SendCycle"] ?? "4"), 0);
        schedules.Add(n);
        Store.Save("SmsSchedules", schedules);
        return "0";
    }

    static void Fill(SmsSchedule s, HttpRequest r, int cycle, int state)
    {
        DateTime begin, end;
        s.DestMobiles = string.Join(";", Sms.Numbers(r["Dest"]));
        s.Content = r["Content"];
        s.SendTime = Sms.Time(r["SendTime"]);
        s.SendCycle = cycle;
        s.State = state;
        s.LastSent = DateTime.Now;
        s.BeginDate = DateTime.TryParse(r["BeginDate"], out begin) ? begin : s.SendTime.Date;
        s.EndDate = DateTime.TryParse(r["EndDate"], out end) ? end : DateTime.MaxValue.Date;
    }
}
