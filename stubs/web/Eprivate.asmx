<%@ WebService Language="C#" Class="Eprivate" %>
// Stand-in for the product's staff and company service (EPR.Data ServerWebService): the staff are the
// accounts of the local XMPP server (user <staff id>_<company id>); changes made through
// ModifyEmployee and ChangeEmployeePW are kept. Requests are signed with MD5(... + time + key).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

public class ModDepartment { public int DepartmentID; public int CompanyID; public string Name; public string Description; }
public class ModJob { public int JobID; public int CompanyID; public string Jobtitle; public string Description; }
public class ModSkill { public int SkillID; public int CompanyID; public string Skill; public string Description; }

public class ModEmployee
{
    public int ID; public int CompanyID; public int AgentID; public string Name; public string LoginName; public string LoginPw;
    public string NickName; public ModDepartment DepartID; public ModJob JobID; public string Tel; public string Mobile; public string QQ;
    public string Msn; public string Skype; public string Email; public string province; public string Country; public string City;
    public string Address; public int IsAgent; public int IsAdmin; public string AgentDisplayName; public int MaxServiceCount;
    public string Description; public bool Sex; public string PhoneExt; public string Ipphone;
}

[WebService(Namespace = "http://tempuri.org/")]
public class Eprivate : WebService
{
    const string Key = "YOUR_SERVICE_KEY", Domain = "localhost";

    static ModDepartment Department(int company) { return new ModDepartment { DepartmentID = 1, CompanyID = company, Name = "客服部" }; }

    static int Company(string companyId)
    {
        int id;
        return int.TryParse((companyId ?? "").Split('_')[0], out id) ? id : 0;
    }

    /// <summary>The staff: those kept, and one for each other account of the XMPP server.</summary>
    static List<ModEmployee> Employees()
    {
        List<ModEmployee> all = Store.Load<ModEmployee>("Employees");
        foreach (KeyValuePair<string, string> account in Store.Accounts)
        {
            string[] parts = account.Key.Split(new[] { '_' }, 2);
            int staff;
            if (parts.Length < 2 || !int.TryParse(parts[0], out staff) || all.Any(e => e.LoginName == account.Key + "@" + Domain)) continue;
            int company = Company(parts[1]);
            all.Add(new ModEmployee
            {
                ID = staff, AgentID = staff, CompanyID = company, Name = "坐席" + staff, NickName = "坐席" + staff,
                LoginName = account.Key + "@" + Domain, LoginPw = account.Value, DepartID = Department(company),
                JobID = new ModJob { JobID = 1, CompanyID = company, Jobtitle = "客服" }, IsAgent = 1,
                IsAdmin = all.Any(e => e.CompanyID == company) ? 0 : 1, AgentDisplayName = "坐席" + staff, MaxServiceCount = 5,
            });
        }
        return all;
    }

    static bool Signed(string text, string hash) { return Store.Md5(text + Key) == hash; }

    [WebMethod]
    public string SystimeStamp() { return DateTime.Now.ToString("yyyyMMddHHmmss"); }

    [WebMethod]
    public ModEmployee GetOneEmployeeInfo(string AgentID, string TimeStamp, string Hash)
    {
        return Signed(AgentID + TimeStamp, Hash) ? Employees().FirstOrDefault(e => e.AgentID.ToString() == AgentID) : null;
    }

    [WebMethod]
    public ModEmployee GetOneEmployeeInfoByJID(string JID, string TimeStamp, string Hash)
    {
        string bare = (JID ?? "").Split('/')[0].ToLowerInvariant();
        return Signed(JID + TimeStamp, Hash) ? Employees().FirstOrDefault(e => e.LoginName.ToLowerInvariant() == bare) : null;
    }

    [WebMethod]
    public ModSkill[] GetEmployeeSkill(string AgentID, string TimeStamp, string Hash)
    {
        return Signed(AgentID + TimeStamp, Hash) ? new[] { new ModSkill { SkillID = 1, Skill = "售前咨询" } } : null;
    }

    [WebMethod]
    public ModSkill[] GetAllSkill(string CompanyID, string TimeStamp, string Hash)
    {
        return Signed(CompanyID + TimeStamp, Hash) ? new[] { new ModSkill { SkillID = 1, CompanyID = Company(CompanyID), Skill = "售前咨询" } } : null;
    }

    [WebMethod]
    public ModDepartment[] SelDep(string CompanyID, string TimeStamp, string Hash)
    {
        return Signed(CompanyID + TimeStamp, Hash) ? new[] { Department(Company(CompanyID)) } : null;
    }

    [WebMethod]
    public ModEmployee[] SelEmployee(string CompanyID, string TimeStamp, string Hash)
    {
        return Signed(CompanyID + TimeStamp, Hash) ? Employees().Where(e => e.CompanyID == Company(CompanyID)).ToArray() : null;
    }

    /// <summary>"0" when the staff member is changed, "-1" when unknown, "-101" for a bad signature.</summary>
    [WebMethod]
    public string ModifyEmployee(string CompanyID, int AgentID, string Name, string NickName, string DepartID, string JobID, string Tel, string Mobile,
        string QQ, string Msn, string Skype, string Email, string Province, string Country, string City, string Address, bool IsAgent, bool IsAdmin,
        string AgentDisplayName, string Description, int MaxServiceCount, bool Sex, string PhoneExt, string Ipphone, string TimeStamp, string Hash)
    {
        if (!Signed(CompanyID + AgentID + Name + NickName + DepartID + JobID + IsAgent + IsAdmin + MaxServiceCount + TimeStamp, Hash)) return "-101";
        List<ModEmployee> all = Employees();
        ModEmployee e = all.FirstOrDefault(x => x.AgentID == AgentID && x.CompanyID == Company(CompanyID));
        if (e == null) return "-1";
        e.Name = Name; e.NickName = NickName; e.Tel = Tel; e.Mobile = Mobile; e.QQ = QQ; e.Msn = Msn; e.Skype = Skype; e.Email = Email;
        e.province = Province; e.Country = Country; e.City = City; e.Address = Address; e.IsAgent = IsAgent ? 1 : 0; e.IsAdmin = IsAdmin ? 1 : 0;
        e.AgentDisplayName = AgentDisplayName; e.Description = Description; e.MaxServiceCount = MaxServiceCount; e.Sex = Sex;
        e.PhoneExt = PhoneExt; e.Ipphone = Ipphone;
        Store.Save("Employees", all);
        return "0";
    }

    /// <summary>"0" when the old password is right, "-1" when it is not.</summary>
    [WebMethod]
    public string ChangeEmployeePW(string CompanyID, string JID, string OldPW, string NewPW, string TimeStamp, string Hash)
    {
        if (!Signed(CompanyID + JID + TimeStamp, Hash)) return "-101";
        List<ModEmployee> all = Employees();
        ModEmployee e = all.FirstOrDefault(x => x.LoginName.ToLowerInvariant() == (JID ?? "").Split('/')[0].ToLowerInvariant());
        if (e == null || e.LoginPw != OldPW) return "-1";
        e.LoginPw = NewPW;
        Store.Save("Employees", all);
        return "0";
    }
}
