<%@ WebService Language="C#" Class="ServicePointManService" %>
// Stand-in for the product's service-point web service (EPR.Data ServicePoint): a company's
// service points (a JS label or a URL), their URL parameters, their labels and the label icons.
// An add answers the new id, a change 0, a bad signature -99.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

public class ServicePoint
{
    public int PointID; public string ProjectName; public string PointName; public string Description; public string ServiceURL; public string FAQURL;
    public int MenuID; public string Skill; public int AgentID; public bool ShowFAQInMenu; public bool ShowFAQInSession; public int PointType;
    [System.Xml.Serialization.XmlIgnore] public int CompanyID;
}
public class ServicePointParam { public string ParamName; public string ParamDescription; public string Description; }
public class LabelIcon { public int IconID; public int IconType; public string OfflineIconURL; public string OnlineIconURL; public string Description; }
public class PointLabel { public int LabelID; public int LabelType; public int IconID; public int Position; public int Top; public int LRMargin; public string LabelWord; }
/// <summary>What the stand-in keeps of a point.</summary>
public class PointRecord { public int CompanyID; public ServicePoint Point; public PointLabel Label; public ServicePointParam[] Params; }
public class IconRecord { public int CompanyID; public LabelIcon Icon; }

[WebService(Namespace = "http://tempuri.org/")]
public class ServicePointManService : WebService
{
    const string Key = "YOUR_SIGNING_KEY";

    static bool Signed(object id, string hash) { return Store.Md5(id + Key) == hash; }

    static ServicePoint Point(int id, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType)
    {
        return new ServicePoint { PointID = id, ProjectName = ProjectName, PointName = PointName, Description = Description, ServiceURL = ServiceURL, FAQURL = FAQURL,
            MenuID = MenuID, Skill = Skill, AgentID = AgentID, ShowFAQInMenu = ShowFAQInMenu, ShowFAQInSession = ShowFAQInSession, PointType = PointType };
    }

    static int Add(int companyId, ServicePoint point, PointLabel label, ServicePointParam[] prms)
    {
        List<PointRecord> all = Store.Load<PointRecord>("ServicePoints");
        point.PointID = all.Select(r => r.Point.PointID).DefaultIfEmpty(0).Max() + 1;
        if (label != null) label.LabelID = point.PointID;
        all.Add(new PointRecord { CompanyID = companyId, Point = point, Label = label, Params = prms });
        Store.Save("ServicePoints", all);
        return point.PointID;
    }

    static int Modify(ServicePoint point, PointLabel label, ServicePointParam[] prms)
    {
        List<PointRecord> all = Store.Load<PointRecord>("ServicePoints");
        PointRecord r = all.FirstOrDefault(x => x.Point.PointID == point.PointID);
        if (r == null) return -1;
        r.Point = point;
        if (label != null) { label.LabelID = point.PointID; r.Label = label; }
        if (prms != null) r.Params = prms;
        Store.Save("ServicePoints", all);
        return 0;
    }

    [WebMethod]
    public int AddServicePointJS(int CompanyID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, int LabelType, int IconID, int Position, int Top, int LRMargin, string LabelWord, int ListType, string LabelDescription, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return -99;
        return Add(CompanyID, Point(0, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType),
            new PointLabel { LabelType = LabelType, IconID = IconID, Position = Position, Top = Top, LRMargin = LRMargin, LabelWord = LabelWord }, new ServicePointParam[0]);
    }

    [WebMethod]
    public int AddServicePointURL(int CompanyID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, ServicePointParam[] Params, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return -99;
        return Add(CompanyID, Point(0, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType), null, Params ?? new ServicePointParam[0]);
    }

    [WebMethod]
    public int ModifyServicePointJS(int PointID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, int LabelID, int LabelType, int IconID, int Position, int Top, int LRMargin, string LabelWord, int ListType, string LabelDescription, string Hash)
    {
        if (!Signed(PointID, Hash)) return -99;
        return Modify(Point(PointID, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType),
            new PointLabel { LabelType = LabelType, IconID = IconID, Position = Position, Top = Top, LRMargin = LRMargin, LabelWord = LabelWord }, null);
    }

    [WebMethod]
    public int ModifyServicePointURL(int PointID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL, int MenuID, string Skill, int AgentID, bool ShowFAQInMenu, bool ShowFAQInSession, int PointType, ServicePointParam[] Params, string Hash)
    {
        if (!Signed(PointID, Hash)) return -99;
        return Modify(Point(PointID, ProjectName, PointName, Description, ServiceURL, FAQURL, MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType), null, Params ?? new ServicePointParam[0]);
    }

    /// <summary>0 when the point is deleted, -1 when unknown.</summary>
    [WebMethod]
    public int DelServicePoint(int PointID, string Hash)
    {
        if (!Signed(PointID, Hash)) return -99;
        List<PointRecord> all = Store.Load<PointRecord>("ServicePoints");
        if (all.RemoveAll(r => r.Point.PointID == PointID) == 0) return -1;
        Store.Save("ServicePoints", all);
        return 0;
    }

    [WebMethod]
    public ServicePoint[] QueryServicePoint(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return null;
        return Store.Load<PointRecord>("ServicePoints").Where(r => r.CompanyID == CompanyID).Select(r => r.Point).ToArray();
    }

    [WebMethod]
    public ServicePointParam[] QueryPointParam(int PointID, string Hash)
    {
        if (!Signed(PointID, Hash)) return null;
        PointRecord r = Store.Load<PointRecord>("ServicePoints").FirstOrDefault(x => x.Point.PointID == PointID);
        return r == null ? new ServicePointParam[0] : r.Params;
    }

    [WebMethod]
    public PointLabel GetLabelByID(int PointID, string Hash)
    {
        if (!Signed(PointID, Hash)) return null;
        PointRecord r = Store.Load<PointRecord>("ServicePoints").FirstOrDefault(x => x.Point.PointID == PointID);
        return r == null ? null : r.Label;
    }

    [WebMethod]
    public LabelIcon[] GetIconList(int CompanyID, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return null;
        return Store.Load<IconRecord>("LabelIcons").Where(r => r.CompanyID == CompanyID).Select(r => r.Icon).ToArray();
    }

    [WebMethod]
    public int AddLabelIcon(int CompanyID, int IconType, string OfflineIconURL, string OnlineIconURL, string Description, string Hash)
    {
        if (!Signed(CompanyID, Hash)) return -99;
        List<IconRecord> all = Store.Load<IconRecord>("LabelIcons");
        LabelIcon icon = new LabelIcon { IconID = all.Select(r => r.Icon.IconID).DefaultIfEmpty(100).Max() + 1, IconType = IconType, OfflineIconURL = OfflineIconURL, OnlineIconURL = OnlineIconURL, Description = Description };
        all.Add(new IconRecord { CompanyID = CompanyID, Icon = icon });
        Store.Save("LabelIcons", all);
        return icon.IconID;
    }
}
