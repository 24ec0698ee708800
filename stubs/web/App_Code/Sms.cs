// Stand-in for the product's SMS gateway (EP.Data SendMsg, SendMsg.ashx) and its scheduled-SMS
// service (EP.Data SendScheduleSMS, SendScheduleSMS.asmx): the SMS accounts with the balance they
// were given (stubs/web/sms-accounts: unit id, account, password, messages, the mobile of the
// agent it belongs to, which the service stand-in lists), the messages sent
// (one a number, each costing one of the balance), and the timed or cyclic schedules, which are sent
// when a request finds them due. Nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class SmsAccount { public string CoId; public string Acc; public string Pw; public int Balance; }

public class SmsLog { public string CoId; public string Acc; public string DestMobiles; public string Content; public DateTime SendTime; public int SendState; }

public class SmsSchedule
{
    public int ScheduleID; public string CoId; public string Acc; public string DestMobiles; public string Content;
    public DateTime SendTime; public int State; public int SendCycle; public DateTime BeginDate; public DateTime EndDate; public DateTime LastSent;
}

public static class Sms
{
    public const string Key = "YOUR_SMS_HASH_KEY";

    public static List<SmsAccount> Accounts()
    {
        List<SmsAccount> all = Store.Load<SmsAccount>("SmsAccounts");
        if (all.Count > 0) return all;
        foreach (string line in File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("AGENT_STUBS") ?? ".", "web/sms-accounts")))
        {
            string[] p = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length >= 4) all.Add(new SmsAccount { CoId = p[0], Acc = p[1], Pw = p[2], Balance = int.Parse(p[3]) });
        }
        Store.Save("SmsAccounts", all);
        return all;
    }

    public static SmsAccount Find(List<SmsAccount> all, string coId, string acc, string pw)
    {
        return all.FirstOrDefault(a => a.CoId == coId && a.Acc == acc && (pw == null || a.Pw == pw));
    }

    /// <summary>The client's time stamp: seconds since 1970-01-01 UTC, shown as local time.</summary>
    public static DateTime Time(string stamp)
    {
        long s;
        return long.TryParse(stamp, out s) ? DateTimeOffset.FromUnixTimeSeconds(s).LocalDateTime : DateTime.MinValue;
    }

    public static string[] Numbers(string dest)
    {
        return (dest ?? "").Split(new[] { '#', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).Where(n => n != "").ToArray();
    }

    /// <summary>Sends to each number, one of the balance each: "0", or "-2" when the balance is short.</summary>
    public static string Send(string coId, string acc, string dest, string content)
    {
        lock (typeof(Sms))
        {
            List<SmsAccount> all = Accounts();
            SmsAccount a = Find(all, coId, acc, null);
            string[] numbers = Numbers(dest);
            if (a == null || numbers.Length == 0) return "-1";
            if (a.Balance < numbers.Length) return "-2";
            a.Balance -= numbers.Length;
            Store.Save("SmsAccounts", all);
            List<SmsLog> log = Store.Load<SmsLog>("SmsLog");
            foreach (string n in numbers)
                log.Add(new SmsLog { CoId = coId, Acc = acc, DestMobiles = n, Content = content, SendTime = DateTime.Now, SendState = 0 });
            Store.Save("SmsLog", log);
            return "0";
        }
    }

    /// <summary>
    /// The last time at or before now that a schedule falls due: once (cycle 0), or yearly (1),
    /// monthly (2), weekly (3) or daily (4) at its time of day between its begin and end dates.
    /// </summary>
    public static DateTime LastDue(SmsSchedule s, DateTime now)
    {
        if (s.SendCycle == 0) return s.SendTime <= now ? s.SendTime : DateTime.MinValue;
        for (DateTime day = now.Date; day >= s.BeginDate.Date && day >= now.Date.AddDays(-366); day = day.AddDays(-1))
        {
            DateTime at = day + s.SendTime.TimeOfDay;
            if (at > now || day > s.EndDate.Date) continue;
            bool match = s.SendCycle == 4 || (s.SendCycle == 3 && day.DayOfWeek == s.SendTime.DayOfWeek)
                || (s.SendCycle == 2 && day.Day == s.SendTime.Day) || (s.SendCycle == 1 && day.Day == s.SendTime.Day && day.Month == s.SendTime.Month);
            if (match) return at;
        }
        return DateTime.MinValue;
    }

    /// <summary>Sends the schedules in force (state 0) that fell due since they were last sent.</summary>
    public static void RunDue()
    {
        lock (typeof(Sms))
        {
            List<SmsSchedule> all = Store.Load<SmsSchedule>("SmsSchedules");
            bool changed = false;
            foreach (SmsSchedule s in all.Where(x => x.State == 0))
            {
                DateTime due = LastDue(s, DateTime.Now);
                if (due == DateTime.MinValue || due <= s.LastSent) continue;
                s.LastSent = due;
                changed = true;
                Send(s.CoId, s.Acc, s.DestMobiles, s.Content);
            }
            if (changed) Store.Save("SmsSchedules", all);
        }
    }
}
