<%@ WebService Language="C#" Class="Service" %>
// Stand-in for the product's billing service (EP.Data AccountService). Billing is not rebuilt:
// every account answers unpaid (no balance, no services bought, no records) and a consumption is
// refused (-1). Requests are signed with MD5(user name + key); a bad signature answers null or -101.
using System;
using System.Web.Services;

public class Account { public string UserName; public decimal Balance; }
public class UserServiceCount { public string UserName; public int ServiceId; public string ServiceName; public int ServiceCount; public string ChargeType; }
public class ConsumptionRecord { public string ServiceName; public int Count; public string Description; public DateTime ConsumptionTime; }
public class ComBoPurchaseRecord { public string ComboName; public decimal Price; public DateTime PurchaseTime; }

[WebService(Namespace = "http://tempuri.org/")]
public class Service : WebService
{
    const string Key = "YOUR_ACCOUNT_SERVICE_KEY";

    static bool Signed(string userName, string hash) { return Store.Md5(userName + Key) == hash; }

    [WebMethod]
    public Account GetBalance(string UserName, string Hash)
    {
        return Signed(UserName, Hash) ? new Account { UserName = UserName, Balance = 0 } : null;
    }

    [WebMethod]
    public UserServiceCount[] QueryDoService(string UserName, string Hash)
    {
        return Signed(UserName, Hash) ? new UserServiceCount[0] : null;
    }

    [WebMethod]
    public ConsumptionRecord[] QueryConsumptionRecord(string UserName, int PageIndex, ref int PageCount, string Hash)
    {
        PageCount = 0;
        return Signed(UserName, Hash) ? new ConsumptionRecord[0] : null;
    }

    [WebMethod]
    public ComBoPurchaseRecord[] QueryComboPurchaseRecordPage(string UserName, int PageIndex, ref int PageCount, string Hash)
    {
        PageCount = 0;
        return Signed(UserName, Hash) ? new ComBoPurchaseRecord[0] : null;
    }

    /// <summary>1: the account is known (every signed user name has an unpaid account).</summary>
    [WebMethod]
    public int AddAccount(string UserName, string Hash)
    {
        return Signed(UserName, Hash) ? 1 : -101;
    }

    [WebMethod]
    public int Consumption(string UserName, int Count, int ServiceId, int ConType, string Description, string Hash)
    {
        return -1;
    }
}
