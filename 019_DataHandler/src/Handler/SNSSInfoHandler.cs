/*
 * Wraps a remote service reached through DataAssembly._snssInfoMan for managing access points,
 * company websites, chat rooms, room administrators and room-to-access-point links. Each public
 * method builds a hash string from its identifying numbers plus the key field and passes it with
 * the arguments to the matching service call. It then turns the reply into plain return values:
 * typed objects or lists for queries, and the service's string for changes. Exceptions never leave
 * these methods; they are written to a log, and the caller gets null for queries or string.Empty
 * for changes.
 */
using System;
using System.Collections.Generic;
using DataHandler.SNSSInfoMan;
using IxdaVia;

namespace DataHandler.Handler {
    /// <summary>
    /// Instances hold no state but the key field; every service call goes through the static
    /// DataAssembly._snssInfoMan, so all instances share the same service endpoint.
    /// </summary>
    public class SNSSInfoHandler {

        // 用于md5 hash.生成访问服务器的令牌
        public string key = "YOUR_SERVICE_KEY";

        /// <summary>
        /// 构造对象
        /// </summary>
        public SNSSInfoHandler() {
            // Runs once per instance before any of its methods can be called, so each new handler
            // refreshes the shared service settings that the methods below rely on.
            DataHandler.DataAssembly.UpdateSNSSInfoUrl();//获取Web service路径
        }

        /// <summary>
        /// 获取指定企业下的所有接入点信息
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public List<SNSSInfo> GetEPAllSitePoint(int companyID) {
            // Stays null unless a reply passes every check below, so callers must treat null as a
            // failure, a non-zero result code or an empty list.
            List<SNSSInfo> result = null;
            // The hash input is the decimal text of the ID followed by the key, e.g. companyID 12
            // gives "12" + key; the service call receives this value as its hash argument.
            string hash = DataAssembly.GetStrMd5(companyID.ToString() + key);//加密
            try {
                InfOutListPara outpara = DataAssembly._snssInfoMan.GetEPAllSitePoint(companyID, hash);
                // The checks short-circuit left to right, so outpara is tested for null before its
                // fields are read. Result 0 is the only code taken as success, and unlike the
                // other list queries an empty array also yields null here.
                if (outpara != null && outpara.Result == 0 &&
                    outpara.List != null && outpara.List.Length > 0) {
                    result = new List<SNSSInfo>();
                    // Each element arrives as an object and is cast; if a cast throws partway
                    // through, the catch runs and the partly filled list is what gets returned.
                    for (int i = 0; i < outpara.List.Length; i++) {
                        result.Add((SNSSInfo)outpara.List[i]);
                    }
                }
            } catch (Exception ex) {
                // The log line is prefixed with DateTime.Now in the current culture's format, and
                // every method here writes to the same log file name.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取指定企业下的所有接入点信息GetEPAllSitePoint调用失败！" + ex.Message, "未处理异常.log");
            }

            return result;
        }

        /// <summary>
        /// 查询指定接入点的信息
        /// </summary>
        /// <param name="SNSSID"></param>
        /// <returns></returns>
        public SNSSInfo QueryAPointAllInfo(int SNSSID) {
            // Null unless the reply exists, carries ClassA and has result code 0.
            SNSSInfo snInfo = null;
            string hash = DataAssembly.GetStrMd5(SNSSID.ToString() + key);//加密
            try {
                InfOutPara outpara = DataAssembly._snssInfoMan.QueryAPointAllInfo(SNSSID, hash);
                // ClassA is checked before the cast so a successful reply without data still
                // returns null.
                if (outpara != null && outpara.ClassA != null && outpara.Result == 0) {
                    snInfo = (SNSSInfo)outpara.ClassA;
                }
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询指定接入点的信息QueryAPointAllInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return snInfo;
        }

        /// <summary>
        /// 添加聊天点相关信息
        /// </summary>
        /// <param name="sb"></param>
        /// <returns>添加结果信息</returns>
        public string AddSNSSInfo(SNSSInfoBase sb) {
            // Kept as string.Empty if the call throws; otherwise the service's own reply string is
            // passed through unchanged.
            string result = string.Empty;
            // Unlike the other add methods, the hash comes from a property of the argument, so sb
            // must not be null; a null sb throws here, outside the try block, and reaches the
            // caller.
            string hash = DataAssembly.GetStrMd5(sb.Companyid.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.AddSNSSInfo(sb, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]添加聊天点相关信息AddSNSSInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 编辑接入点信息
        /// </summary>
        /// <param name="si"></param>
        /// <returns></returns>
        public string ModifySNSSInfo(SNSSInfo si) {
            string result = string.Empty;
            // The hash uses Snssid taken from the object itself; as with sb above, a null argument
            // throws before the try and is not logged.
            string hash = DataAssembly.GetStrMd5(si.Snssid.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.ModifySNSSInfo(si, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]添加聊天点相关信息AddSNSSInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 删除聊天点及其相关信息
        /// </summary>
        /// <param name="SNSSID"></param>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public string DelSNSSInfo(int SNSSID, int companyID) {
            string result = string.Empty;
            // Two IDs are joined as text before the key, e.g. SNSSID 3 and companyID 45 give "345"
            // + key.
            string hash = DataAssembly.GetStrMd5(SNSSID.ToString() + companyID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.DelSNSSInfo(SNSSID, companyID,hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]删除聊天点及其相关信息DelSNSSInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }
        

        /// <summary>
        /// 查询企业所有网站信息
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public SiteInfo[] SelAllSiteInfo(int companyID) {
            // The service's array is returned as received, so null comes from either a failed call
            // or a null reply.
            SiteInfo[] result = null;
            string hash = DataAssembly.GetStrMd5(companyID.ToString() + key);//加密
            try {
                // No result-code check is made here; the array is passed straight through.
                result = DataAssembly._snssInfoMan.SelAllSiteInfo(companyID, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询企业所有网站信息SelAllSiteInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 查询企业一个网站信息
        /// </summary>
        /// <param name="SiteID"></param>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public SiteInfo SelSiteInfo(int SiteID, int companyID) {
            SiteInfo result = null;
            // Same two-ID hash layout as DelSNSSInfo: site ID text, then company ID text, then the
            // key.
            string hash = DataAssembly.GetStrMd5(SiteID.ToString() + companyID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.SelSiteInfo(SiteID, companyID,hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询企业一个网站信息SelSiteInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 添加企业网站信息
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="SiteURL"></param>
        /// <param name="SiteName"></param>
        /// <returns></returns>
        public string AddSiteInfo(int CompanyID, string SiteURL, string SiteName) {
            string result = string.Empty;
            // Only the company ID enters the hash; the URL and name are sent but not hashed.
            string hash = DataAssembly.GetStrMd5(CompanyID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.AddSiteInfo(CompanyID, SiteURL, SiteName, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]添加企业网站信息AddSiteInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 修改网站信息
        /// </summary>
        /// <param name="SiteID"></param>
        /// <param name="CompanyID"></param>
        /// <param name="SiteURL"></param>
        /// <param name="SiteName"></param>
        /// <returns></returns>
        public string ModifySiteInfo(int SiteID, int CompanyID, string SiteURL, string SiteName) {
            string result = string.Empty;
            // The hash covers the site and company IDs but not the new URL or name.
            string hash = DataAssembly.GetStrMd5(SiteID.ToString() + CompanyID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.ModifySiteInfo(SiteID, CompanyID, SiteURL, SiteName, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改网站信息ModifySiteInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }


        /// <summary>
        /// 删除网站信息
        /// </summary>
        /// <param name="SiteID"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public string DelSiteInfo(int SiteID, int CompanyID) {
            string result = string.Empty;
            // Same hash inputs as ModifySiteInfo and SelSiteInfo for the same site.
            string hash = DataAssembly.GetStrMd5(SiteID.ToString() + CompanyID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.DelSiteInfo(SiteID, CompanyID, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]删除网站信息DelSiteInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }


        /// <summary>
        /// 查询一个聊天室的所有管理员
        /// </summary>
        /// <param name="GroupRoomID">聊天室ID</param>
        /// <param name="CompanyID">聊天室所在的企业ID</param>
        /// <returns></returns>
        public List<SiteRoomRole> SelRoomAdmin(int GroupRoomID, int CompanyID) {
            // Null on failure or non-zero result; an empty array from the service gives an empty
            // list rather than null.
            List<SiteRoomRole> result=null;
            string hash = DataAssembly.GetStrMd5(GroupRoomID.ToString() + CompanyID.ToString() + key);//加密
            try {
                InfOutListPara outpara = DataAssembly._snssInfoMan.SelRoomAdmin(GroupRoomID, CompanyID, hash);
                // Unlike GetEPAllSitePoint, an empty List passes this check.
                if (outpara != null && outpara.Result == 0 && outpara.List != null) {
                    result = new List<SiteRoomRole>();
                    foreach (object o in outpara.List) {
                        result.Add((SiteRoomRole)o);
                    }
                }
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]查询管理员SelRoomAdmin调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 添加管理员
        /// </summary>
        /// <param name="GroupRoomID"></param>
        /// <param name="CompanyID"></param>
        /// <param name="AdminJID"></param>
        /// <returns></returns>
        public string AddRoomAdmin(int GroupRoomID, int CompanyID, string AdminJID) {
            string result = string.Empty;
            // AdminJID is sent to the service but is not part of the hash.
            string hash = DataAssembly.GetStrMd5(GroupRoomID.ToString() + CompanyID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.AddRoomAdmin(GroupRoomID, CompanyID, AdminJID, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]添加管理员AddRoomAdmin调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 删除管理员
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="CompanyID"></param>
        /// <returns></returns>
        public string DelRoomAdmin(int ID, int CompanyID) {
            string result = string.Empty;
            // ID here is passed to the service as the record to delete, with the company ID
            // alongside it; both enter the hash in that order.
            string hash = DataAssembly.GetStrMd5(ID.ToString() + CompanyID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.DelRoomAdmin(ID, CompanyID, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]删除管理员DelRoomAdmin调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 获取指定接入点下的所有聊天室信息
        /// </summary>
        /// <param name="SNSSID"></param>
        /// <returns></returns>
        public List<SubjectRoomInfReturn> GetPointAllRoomInf(int SNSSID) {
            // sr is declared outside the loop and reused for each element.
            List<SubjectRoomInfReturn> result = null;
            SubjectRoomInfReturn sr = null;
            string hash = DataAssembly.GetStrMd5(SNSSID.ToString() + key);//加密
            try {
                InfOutListPara outpara = DataAssembly._snssInfoMan.GetPointAllRoomInf(SNSSID, hash);
                if (outpara != null && outpara.Result == 0 && outpara.List != null) {
                    result = new List<SubjectRoomInfReturn>();
                    // Tracks IDs already added so a room that appears more than once in the reply
                    // is kept once.
                    List<int> roomids = new List<int>();
                    foreach (object o in outpara.List) {
                        sr = (SubjectRoomInfReturn)o;
                        // Null elements are skipped and the first occurrence of an ID wins, e.g.
                        // elements with IDs 5, 7, 5 give a list of 5 then 7. Contains scans the
                        // list, so the cost grows with the square of the reply length.
                        if (sr != null && !roomids.Contains(sr.ID)) {
                            result.Add(sr);
                            roomids.Add(sr.ID);
                        }
                    }
                }
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取指定接入点下的所有聊天室信息GetPointAllRoomInf调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        //获取该企业下的所有聊天室
        public List<SubjectRoom> GetEPAllGroupRooms(int epid) {
            // Same shape as SelRoomAdmin: null on failure, empty list for an empty reply, elements
            // cast without filtering nulls or duplicates.
            List<SubjectRoom> result = null;
            string hash = DataAssembly.GetStrMd5(epid.ToString() + key);//加密
            try {
                // The service method is named GetEpAllGroupRooms, with a lowercase p, unlike this
                // wrapper.
                InfOutListPara outpara = DataAssembly._snssInfoMan.GetEpAllGroupRooms(epid, hash);
                if (outpara != null && outpara.Result == 0 && outpara.List != null) {
                    result = new List<SubjectRoom>();
                    foreach (object o in outpara.List) {
                        result.Add((SubjectRoom)o);
                    }
                }
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取指定接入点下的所有聊天室信息GetPointAllRoomInf调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 获取指定聊天室信息
        /// </summary>
        /// <param name="GroupRoomID">聊天室ID</param>
        /// <returns></returns>
        public SubjectRoom GetAGroupRoomAllInfo(int GroupRoomID) {
            // The returned room always carries the requested ID, whatever ID the reply object
            // held.
            SubjectRoom result = null;
            string hash = DataAssembly.GetStrMd5(GroupRoomID.ToString() + key);//加密
            try {
                InfOutPara outpara = DataAssembly._snssInfoMan.GetAGroupRoomAllInfo(GroupRoomID, hash);
                if (outpara != null && outpara.Result == 0 && outpara.ClassA != null) {
                    result = (SubjectRoom)outpara.ClassA;
                    // Overwrites the ID on the object taken from the reply, so the caller sees
                    // GroupRoomID even if the service left that field unset.
                    result.ID = GroupRoomID;
                }
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取指定聊天室信息GetAGroupRoomAllInfo调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }


        /// <summary>
        /// 增加聊天室
        /// </summary>
        /// <param name="srb"></param>
        /// <returns></returns>
        public string AddGroupRoom(SubjectRoomBase srb) {
            string result = string.Empty;
            // srb must not be null: the hash reads OwnerCompanyID before the try, so a null
            // argument throws to the caller unlogged.
            string hash = DataAssembly.GetStrMd5(srb.OwnerCompanyID.ToString() + key);//加密
            try {
                // Room creation sends one wrapper object carrying both the room and the hash,
                // instead of separate arguments as the site and admin calls do.
                InfInPara inpara = new InfInPara();
                inpara.ClassA = srb;
                inpara.Hash = hash;
                result = DataAssembly._snssInfoMan.AddGroupRoom(inpara);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]增加聊天室AddGroupRoom调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }


        /// <summary>
        /// 修改聊天室
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        public string ModiGroupRoom(SubjectRoom sr) {
            string result = string.Empty;
            // The hash uses the owner company ID, not the room ID, so it matches AddGroupRoom's
            // hash for rooms of the same company.
            string hash = DataAssembly.GetStrMd5(sr.OwnerCompanyID.ToString() + key);//加密
            try {
                // Same wrapper as AddGroupRoom; ClassA holds the modified room.
                InfInPara inpara = new InfInPara();
                inpara.ClassA = sr;
                inpara.Hash = hash;
                result = DataAssembly._snssInfoMan.ModiGroupRoom(inpara);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改聊天室ModiGroupRoom调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 删除聊天室
        /// </summary>
        /// <param name="GroupRoomID"></param>
        /// <returns></returns>
        public string DelGroupRoom(int GroupRoomID) {
            string result = string.Empty;
            // Only the room ID and key form the hash.
            string hash = DataAssembly.GetStrMd5(GroupRoomID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.DelGroupRoom(GroupRoomID, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]删除聊天室DelGroupRoom调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 新增一个接入点与聊天室的关联
        /// </summary>
        /// <param name="GroupRoomID"></param>
        /// <param name="PointID"></param>
        /// <param name="SortNum"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public string AddGroupRoomToAPoint(int GroupRoomID, int PointID, int SortNum, int state ) {
            string result = string.Empty;
            // The hash covers the room ID alone; PointID, SortNum and state are sent to the
            // service unhashed.
            string hash = DataAssembly.GetStrMd5(GroupRoomID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.AddGroupRoomToAPoint(GroupRoomID, PointID, SortNum, state, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]新增一个接入点与聊天室的关联AddGroupRoomToAPoint调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 修改一个聊天室在接入点中的顺序及状态
        /// </summary>
        /// <param name="GroupRoomID"></param>
        /// <param name="PointID"></param>
        /// <param name="SortNum"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public string ModiGroupRoomOrder(int GroupRoomID, int PointID, int SortNum, int state) {
            string result = string.Empty;
            // Same hash as AddGroupRoomToAPoint for the same room, whichever point, order or state
            // is given.
            string hash = DataAssembly.GetStrMd5(GroupRoomID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.ModiGroupRoomOrder(GroupRoomID, PointID, SortNum, state, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改一个聊天室在接入点中的顺序及状态ModiGroupRoomOrder调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 删除一个接入点下的一个聊天室
        /// </summary>
        /// <param name="GroupRoomID"></param>
        /// <param name="PointID"></param>
        /// <returns></returns>
        public string DelGroupRoomFromAPoint(int GroupRoomID,int PointID) {
            string result = string.Empty;
            // Again only the room ID enters the hash, not PointID.
            string hash = DataAssembly.GetStrMd5(GroupRoomID.ToString() + key);//加密
            try {
                result = DataAssembly._snssInfoMan.DelGroupRoomFromAPoint(GroupRoomID, PointID, hash);
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]修改一个聊天室在接入点中的顺序及状态ModiGroupRoomOrder调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 获取八佰通众聊共享聊天室列表
        /// </summary>
        /// <param name="epid"></param>
        /// <returns></returns>
        public List<SubjectRoom> GetnorvitoGroupRoomList(int epid) {
            List<SubjectRoom> result = null;
            // Same null, empty and cast rules as GetEPAllGroupRooms; the hash uses the company ID
            // passed as epid.
            string hash = DataAssembly.GetStrMd5(epid.ToString() + key);//加密
            try {
                InfOutListPara outpara = DataAssembly._snssInfoMan.GetnorvitoGroupRoomList(epid, hash);
                if (outpara != null && outpara.Result == 0 && outpara.List != null) {
                    result = new List<SubjectRoom>();
                    foreach (object o in outpara.List) {
                        result.Add((SubjectRoom)o);
                    }
                }
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取八佰通平台共享的聊天室列表GetnorvitoGroupRoomList调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }

        /// <summary>
        /// 获取其它网站共享的聊天室列表
        /// </summary>
        /// <param name="epid"></param>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public List<SubjectRoom> GetOtherSiteSharedGroupRoomList(int epid,int pageNum) {
            List<SubjectRoom> result = null;
            // pageNum goes to the service but not into the hash, so every page of one company
            // shares one hash.
            string hash = DataAssembly.GetStrMd5(epid.ToString() + key);//加密
            try {
                InfOutListPara outpara = DataAssembly._snssInfoMan.GetOtherSiteSharedGroupRoomList(epid, pageNum, hash);
                // An empty page yields an empty list, not null, so null means only a failed call
                // or a non-zero result code.
                if (outpara != null && outpara.Result == 0 && outpara.List != null) {
                    result = new List<SubjectRoom>();
                    foreach (object o in outpara.List) {
                        result.Add((SubjectRoom)o);
                    }
                }
            } catch (Exception ex) {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]获取其它网站共享的聊天室列表GetOtherSiteSharedGroupRoomList调用失败！" + ex.Message, "未处理异常.log");
            }
            return result;
        }
    }
}
