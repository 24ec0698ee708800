<%@ WebService Language="C#" Class="EpBulletin" %>
// Stand-in for the product's company bulletin service (EPR.Data Bulletin): keeps each company's
// bulletins (state 0 not published, 1 published, 2 stopped) and a log of what was done to them.
// Pages are the newest first. Changes answer "0", "-1" when refused, "-101" for a bad signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

public class Bulletin
{
    public int BulletinID; public int CompanyID; public string Topic; public string Content; public int State;
    public DateTime CreateTime; public DateTime PubliceTime; public DateTime ExpireTime; public string Author;
}

public class BulletinOperateLog { public int BulletinID; public int CompanyID; public string Topic; public string Operation; public string Operater; public DateTime OperateTime; }

[WebService(Namespace = "http://tempuri.org/")]
public class EpBulletin : WebService
{
    const string Key = "YOUR_SIGNING_KEY";

    static bool Signed(string text, string hash) { return Store.Md5(text + Key) == hash; }

    static int Company(string companyId)
    {
        int id;
        return int.TryParse(companyId, out id) ? id : 0;
    }

    static T[] Page<T>(IEnumerable<T> rows, int pageIndex, int pageSize, out int pageCount)
    {
        List<T> all = rows.ToList();
        pageCount = (all.Count + pageSize - 1) / pageSize;
        return all.Skip((Math.Max(pageIndex, 1) - 1) * pageSize).Take(pageSize).ToArray();
    }

    static void Log(Bulletin b, string operation, string operater)
    {
        List<BulletinOperateLog> log = Store.Load<BulletinOperateLog>("BulletinLog");
        log.Add(new BulletinOperateLog { BulletinID = b.BulletinID, CompanyID = b.CompanyID, Topic = b.Topic, Operation = operation, Operater = operater, OperateTime = DateTime.Now });
        Store.Save("BulletinLog", log);
    }

    /// <summary>The bulletins published and not yet expired, the newest first (what the agents read).</summary>
    [WebMethod]
    public Bulletin[] GetPublicBulletin(string CompanyID, int PageIndex, int PageSize, ref int PageCount, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return null;
        return Page(Store.Load<Bulletin>("Bulletins").Where(b => b.CompanyID == Company(CompanyID) && b.State == 1 && b.ExpireTime > DateTime.Now).OrderByDescending(b => b.BulletinID), PageIndex, PageSize, out PageCount);
    }

    [WebMethod]
    public Bulletin[] GetAllPublicBulletin(string CompanyID, int PageIndex, int PageSize, ref int PageCount, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return null;
        return Page(Store.Load<Bulletin>("Bulletins").Where(b => b.CompanyID == Company(CompanyID)).OrderByDescending(b => b.BulletinID), PageIndex, PageSize, out PageCount);
    }

    [WebMethod]
    public BulletinOperateLog[] GetBulletinOperateLog(string CompanyID, int PageIndex, int PageSize, ref int PageCount, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return null;
        return Page(Store.Load<BulletinOperateLog>("BulletinLog").Where(l => l.CompanyID == Company(CompanyID)).OrderByDescending(l => l.OperateTime), PageIndex, PageSize, out PageCount);
    }

    [WebMethod]
    public string AddBulletin(string CompanyID, string Topic, string Content, int State, DateTime PubliceTime, DateTime ExpireTime, string Author, string Hash)
    {
        if (!Signed(CompanyID + Topic + Content, Hash)) return "-101";
        List<Bulletin> all = Store.Load<Bulletin>("Bulletins");
        Bulletin b = new Bulletin
        {
            BulletinID = all.Count == 0 ? 1 : all.Max(x => x.BulletinID) + 1, CompanyID = Company(CompanyID), Topic = Topic, Content = Content,
            State = State, CreateTime = DateTime.Now, PubliceTime = PubliceTime, ExpireTime = ExpireTime, Author = Author,
        };
        all.Add(b);
        Store.Save("Bulletins", all);
        Log(b, State == 1 ? "发布" : "添加", Author);
        return "0";
    }

    /// <summary>Changes the bulletin of that id in that company; fn says whether it may and changes it.</summary>
    static string Change(string bulletinId, string companyId, string operation, string operater, Func<Bulletin, bool> fn)
    {
        List<Bulletin> all = Store.Load<Bulletin>("Bulletins");
        Bulletin b = all.FirstOrDefault(x => x.BulletinID.ToString() == bulletinId && (companyId == null || x.CompanyID == Company(companyId)));
        if (b == null || !fn(b)) return "-1";
        if (operation == "删除") all.Remove(b);
        Store.Save("Bulletins", all);
        Log(b, operation, operater);
        return "0";
    }

    [WebMethod]
    public string ModifyBulletin(string BulletinID, string CompanyID, string Topic, string Content, int State, DateTime PubliceTime, DateTime ExpireTime, string Operater, string Hash)
    {
        if (!Signed(BulletinID + CompanyID, Hash)) return "-101";
        return Change(BulletinID, CompanyID, State == 1 ? "发布" : "修改", Operater, b =>
        {
            if (b.State != 0) return false;
            b.Topic = Topic; b.Content = Content; b.State = State; b.PubliceTime = PubliceTime; b.ExpireTime = ExpireTime;
            return true;
        });
    }

    [WebMethod]
    public string DelBulletin(string BulletinID, string CompanyID, string Operater, string Hash)
    {
        if (!Signed(BulletinID + CompanyID, Hash)) return "-101";
        return Change(BulletinID, CompanyID, "删除", Operater, b => b.State != 1);
    }

    [WebMethod]
    public string PublicBulletin(string BulletinID, string CompanyID, string Operater, string Hash)
    {
        if (!Signed(BulletinID, Hash)) return "-101";
        return Change(BulletinID, CompanyID, "发布", Operater, b =>
        {
            if (b.State != 0) return false;
            b.State = 1; b.PubliceTime = DateTime.Now;
            return true;
        });
    }

    [WebMethod]
    public string StopPublicBulletin(string BulletinID, string CompanyID, string Operater, string Hash)
    {
        if (!Signed(BulletinID, Hash)) return "-101";
        return Change(BulletinID, CompanyID, "停止发布", Operater, b =>
        {
            if (b.State != 1) return false;
            b.State = 2;
            return true;
        });
    }
}
