/*
 * Wraps the service-point management proxy in DataAssembly.spm: creating, changing, deleting and
 * listing JS and URL service points, their URL parameters, label icons and point labels. Most
 * methods hash a single ID as decimal text followed by the key with GetStrMd5 and pass that hash
 * as the proxy's last argument, with no timestamp. The constructor refreshes the service-point
 * URL, so an instance should be built before its calls are made. Exceptions are logged to
 * 未处理异常.log; integer methods then return -101 and query methods null, while service results pass
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

using DataHandler.OnlineService;
using DataHandler.ServicePointManage;
using IxdaVia;
using Model;

namespace DataHandler.Handler
{
    public class ServicePointHandler
    {
        /// <summary>
        /// Appended after the ID in every hash computed here: company 12 hashes the text "12"
        /// followed by this key, point 42 the text "42" followed by it.
        /// </summary>
        string key = "YOUR_SIGNING_KEY";
        string timeStamp = "";

        public ServicePointHandler()
        {
            // Runs on every construction, so each handler repeats it ahead of any spm call made
            // through that instance.
            DataHandler.DataAssembly.UpdateServicePointUrl();
        }

        //------------------服务点接口定义-----------------
        /// <summary>
        /// 创建JS类服务点
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="ProjectName">项目名称(服务点域名)</param>
        /// <param name="PointName">服务点名称</param>
        /// <param name="Description">服务点的详细描述，创建服务点的原因</param>
        /// <param name="ServiceURL">在线及留言服务调用地址，包含域名</param>
        /// <param name="FAQURL">知识库调用地址，包含域名</param>
        /// <param name="MenuID">指定知识库菜单，菜单ID不能为-1，为0代表全部</param>
        /// <param name="Skill">指定技能组，传入技能组名称，多个技能组用“;”隔开，为空代表全部</param>
        /// <param name="AgentID">指定坐席，传入坐席AgentID，多个坐席用“;”隔开，为空代表全部</param>
        /// <param name="ShowFAQInMenu">是否在默认界面显示知识库</param>
        /// <param name="ShowFAQInSession">是否在会话界面显示知识库</param>
        /// <param name="PointType">接入方式</param>
        /// <param name="LabelType">标签类型</param>
        /// <param name="IconID">图标ID</param>
        /// <param name="Position">标签横向位置，1：左、2：右</param>
        /// <param name="Top">标签纵向位置</param>
        /// <param name="LRMargin">标签横向位置的距离，如左就是离左边的距离，右就是离右边的距离</param>
        /// <param name="LabelWord">标签文字，当未选择图标时生效</param>
        /// <param name="ListType">类型 0 白名单 1 黑名单</param>
        /// <param name="LabelDescription">标签图标描述</param>
        /// <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int AddServicePointJS(int CompanyID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL,
                    int MenuID, string Skill, int AgentID, Boolean ShowFAQInMenu, Boolean ShowFAQInSession, int PointType, int LabelType,
                    int IconID, int Position, int Top, int LRMargin, string LabelWord, int ListType, string LabelDescription)
        {
            try
            {
                // For JS points only CompanyID is signed; the nineteen other arguments, including
                // URLs, skills and label layout, go to the service unsigned.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(CompanyID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.AddServicePointJS(CompanyID, ProjectName, PointName, Description, ServiceURL, FAQURL,
                    MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType, LabelType,
                    IconID, Position, Top, LRMargin, LabelWord, ListType, LabelDescription, strMD5);

                // Passed back exactly as the service returned it, without checking whether it is
                // positive or negative.
                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：AddServicePointJS，错误信息：" + ex.Message, "未处理异常.log");
                // -101 is this wrapper's own result for any exception inside the try block,
                // whether from hashing or from the proxy call.
                return -101;
            }
        }

        /// <summary>
        /// 创建URL类服务点
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="ProjectName">项目名称(服务点域名)</param>
        /// <param name="PointName">服务点名称</param>
        /// <param name="Description">服务点的详细描述，创建服务点的原因</param>
        /// <param name="ServiceURL">在线及留言服务调用地址，包含域名</param>
        /// <param name="FAQURL">知识库调用地址，包含域名</param>
        /// <param name="MenuID">指定知识库菜单，菜单ID不能为-1，为0代表全部</param>
        /// <param name="Skill">指定技能组，传入技能组名称，多个技能组用“;”隔开，为空代表全部</param>
        /// <param name="AgentID">指定坐席，传入坐席AgentID，多个坐席用“;”隔开，为空代表全部</param>
        /// <param name="ShowFAQInMenu">是否在默认界面显示知识库</param>
        /// <param name="ShowFAQInSession">是否在会话界面显示知识库</param>
        /// <param name="PointType">接口类型</param>
        /// <param name="spp">服务点参数列表</param>
        ///  <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int AddServicePointURL(int CompanyID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL,
                    int MenuID, string Skill, int AgentID, Boolean ShowFAQInMenu, Boolean ShowFAQInSession, int PointType, List<ServicePointParam> spp)
        {
            try
            {
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(CompanyID.ToString() + key);
                // spp.ToArray() copies the list into the array form the proxy takes; a null list
                // throws here and becomes -101 without reaching the service.
                int lastId = DataHandler.DataAssembly.spm.AddServicePointURL(CompanyID, ProjectName, PointName, Description, ServiceURL, FAQURL,
                        MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType, spp.ToArray(), strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：AddServicePointURL，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }

        /// <summary>
        /// 修改JS类服务点
        /// </summary>
        /// <param name="PointID">服务点ID</param>
        /// <param name="ProjectName">项目名称</param>
        /// <param name="PointName">服务点名称</param>
        /// <param name="Description">服务点的详细描述，创建服务点的原因</param>
        /// <param name="ServiceURL">在线及留言服务调用地址，包含域名</param>
        /// <param name="FAQURL">知识库调用地址，包含域名</param>
        /// <param name="MenuID">指定知识库菜单，菜单ID不能为-1，为0代表全部</param>
        /// <param name="Skill">指定技能组，传入技能组名称，多个技能组用“;”隔开，为空代表全部</param>
        /// <param name="AgentID">指定坐席，传入坐席AgentID，多个坐席用“;”隔开，为空代表全部</param>
        /// <param name="ShowFAQInMenu">是否在默认界面显示知识库</param>
        /// <param name="ShowFAQInSession">是否在会话界面显示知识库</param>
        /// <param name="PointType">接入方式</param>
        /// <param name="LabelID">标签ID</param>
        /// <param name="LabelType">标签类型</param>
        /// <param name="IconID">图标ID</param>
        /// <param name="Position">标签横向位置，1：左、2：右</param>
        /// <param name="Top">标签纵向位置</param>
        /// <param name="LRMargin">标签横向位置的距离，如左就是离左边的距离，右就是离右边的距离</param>
        /// <param name="LabelWord">标签文字，当未选择图标时生效</param>
        /// <param name="ListType">0 白名单 1 黑名单</param>
        /// <param name="LabelDescription">标签描述</param>
        /// <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int ModifyServicePointJS(int PointID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL,
                    int MenuID, string Skill, int AgentID, Boolean ShowFAQInMenu, Boolean ShowFAQInSession, int PointType,
                    int LabelID, int LabelType, int IconID, int Position, int Top, int LRMargin, string LabelWord, int ListType, string LabelDescription)
        {
            try
            {
                // Modifications sign the point ID instead of the company, e.g. point 42 hashes
                // "42" followed by the key; the label fields go unsigned.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(PointID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.ModifyServicePointJS(PointID, ProjectName, PointName, Description, ServiceURL, FAQURL,
                        MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType,
                        LabelID, LabelType, IconID, Position, Top, LRMargin, LabelWord, ListType, LabelDescription, strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：ModifyServicePointJS，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }
        /// <summary>
        /// 修改URL类服务点
        /// </summary>
        /// <param name="PointID">服务点ID</param>
        /// <param name="ProjectName">项目名称</param>
        /// <param name="PointName">服务点名称</param>
        /// <param name="Description">服务点的详细描述，创建服务点的原因</param>
        /// <param name="ServiceURL">在线及留言服务调用地址，包含域名</param>
        /// <param name="FAQURL">知识库调用地址，包含域名</param>
        /// <param name="MenuID">指定知识库菜单，菜单ID不能为-1，为0代表全部</param>
        /// <param name="Skill">指定技能组，传入技能组名称，多个技能组用“;”隔开，为空代表全部</param>
        /// <param name="AgentID">指定坐席，传入坐席AgentID，多个坐席用“;”隔开，为空代表全部</param>
        /// <param name="ShowFAQInMenu">是否在默认界面显示知识库</param>
        /// <param name="ShowFAQInSession">是否在会话界面显示知识库</param>
        /// <param name="PointType">接入方式</param>
        /// <param name="spp">服务点参数列表</param>
        ///  <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int ModifyServicePointURL(int PointID, string ProjectName, string PointName, string Description, string ServiceURL, string FAQURL,
                    int MenuID, string Skill, int AgentID, Boolean ShowFAQInMenu, Boolean ShowFAQInSession, int PointType, List<ServicePointParam> spp)
        {
            try
            {
                // Same signing and list conversion as AddServicePointURL, but keyed by PointID, so
                // a null spp again yields -101 before any request.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(PointID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.ModifyServicePointURL(PointID, ProjectName, PointName, Description, ServiceURL, FAQURL,
                        MenuID, Skill, AgentID, ShowFAQInMenu, ShowFAQInSession, PointType, spp.ToArray(), strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：ModifyServicePointURL，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }

        /// <summary>
        /// 删除服务点
        /// </summary>
        /// <param name="pointID">服务点ID</param>
        /// <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int DelServicePoint(int pointID)
        {
            try
            {
                // Deletion sends only the point ID and its hash; the returned value is passed
                // through unchanged.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(pointID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.DelServicePoint(pointID, strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：DelServicePoint，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }

        /// <summary>
        /// 查询服务点
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <returns>返回ServicePoint[]为查询到的服务点数组，若错误则返回null</returns>
        public ServicePoint[] QueryServicePoint(int CompanyID)
        {
            try
            {
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(CompanyID.ToString() + key);
                // The service may itself return null, which the caller cannot tell apart from the
                // null returned by the catch below.
                ServicePoint[] sp = DataHandler.DataAssembly.spm.QueryServicePoint(CompanyID, strMD5);
                return sp;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：QueryServicePoint，错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        //----------服务点参数--------
        /// <summary>
        /// 为URL类型服务点添加参数
        /// </summary>
        /// <param name="PointID">服务点ID</param>
        /// <param name="ParamName">参数的名字</param>
        /// <param name="ParamDescription">参数描述</param>
        /// <param name="Description">参数描述</param>
        /// <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int AddPointParam(int PointID, string ParamName, string ParamDescription, string Description)
        {
            try
            {
                // Signs the owning point's ID, not the new parameter's name or descriptions, all
                // of which travel unsigned.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(PointID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.AddPointParam(PointID, ParamName, ParamDescription, Description, strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：AddPointParam，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }

        /// <summary>
        /// 修改URL类型服务点参数
        /// </summary>
        /// <param name="ParamID">参数ID</param>
        /// <param name="ParamName">参数的名字</param>
        /// <param name="ParamDescription">参数描述</param>
        /// <param name="Description">参数描述</param>
        /// <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int ModifyPointParam(int ParamID, string ParamName, string ParamDescription, string Description)
        {
            try
            {
                // Parameter edits sign ParamID, the parameter's own ID, rather than the point it
                // belongs to.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(ParamID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.ModifyPointParam(ParamID, ParamName, ParamDescription, Description, strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：ModifyPointParam，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }

        /// <summary>
        /// 删除URL类型服务点参数
        /// </summary>
        /// <param name="ParamID">参数ID</param>
        /// <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int DelPointParam(int ParamID)
        {
            try
            {
                // As with edits, deletion signs the parameter's ID, e.g. parameter 7 hashes "7"
                // followed by the key.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(ParamID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.DelPointParam(ParamID, strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：DelPointParam，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }

        /// <summary>
        /// 查询URL类型服务点参数
        /// </summary>
        /// <param name="PointID">服务点ID</param>
        /// <returns>返回ServicePointParam[]为查询到的服务点参数数组，若错误则返回null</returns>
        public ServicePointParam[] QueryPointParam(int PointID)
        {
            try
            {
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(PointID.ToString() + key);
                // Parameters are looked up by the owning point's ID, which is also the signed
                // value.
                ServicePointParam[] spp = DataHandler.DataAssembly.spm.QueryPointParam(PointID, strMD5);
                return spp;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：QueryPointParam，错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        /// <summary>
        /// 获取图标列表
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <returns>图标列表，LabelIcon[]</returns>
        public LabelIcon[] GetIconList(int CompanyID)
        {
            try
            {
                // The icon list is signed by company ID alone, like QueryServicePoint.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(CompanyID.ToString() + key);
                LabelIcon[] lis = DataHandler.DataAssembly.spm.GetIconList(CompanyID, strMD5);
                return lis;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：GetIconList，错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        /// <summary>
        /// 添加图标
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="IconType">图标类型</param>
        /// <param name="OfflineIconUrl">离线图标地址</param>
        /// <param name="OnlineIconUrl">在线图标地址</param>
        /// <param name="Description">图标描述</param>
        /// <returns>返回大于0的int型的存储过程跳转页面的健，小于0返回为错误代码</returns>
        public int AddLabelIcon(int CompanyID, int IconType, string OfflineIconURL, string OnlineIconURL, string Description)
        {
            try
            {
                // Only CompanyID is signed; icon type, both icon URLs and the description are sent
                // unsigned.
                string strMD5 = DataHandler.DataAssembly.GetStrMd5(CompanyID.ToString() + key);
                int lastId = DataHandler.DataAssembly.spm.AddLabelIcon(CompanyID, IconType, OfflineIconURL, OnlineIconURL, Description, strMD5);

                return lastId;
            }
            catch (Exception ex)
            {
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：AddLabelIcon，错误信息：" + ex.Message, "未处理异常.log");
                return -101;
            }
        }

        /// <summary>
        /// 获取标签信息
        /// </summary>
        /// <param name="PointID">服务点ID</param>
        /// <returns>标签信息，PointLabel</returns>
        public PointLabel GetLabelByID(int PointID)
        {
            try
            {
                // Signed by point ID like the other point-level calls; the hash is held in
                // md5labelen before being passed on.
                string md5labelen = DataHandler.DataAssembly.GetStrMd5(PointID.ToString() + key);
                PointLabel label = DataHandler.DataAssembly.spm.GetLabelByID(PointID, md5labelen);
                return label;
            }
            catch (Exception ex)
            {
                // A failed lookup returns null, the same value a service with no label for the
                // point could return.
                Util.WriterLog("[" + DateTime.Now.ToString() + "]服务点WebService调用失败！接口：GetLabelByID，错误信息：" + ex.Message, "未处理异常.log");
                return null;
            }
        }

        /// <summary>
        /// 获取图标列表
        /// </summary>
        /// <returns>始终返回null</returns>
        public LabelIcon[] GetLabelIconList()
        {
            try
            {
                string strmd5 = DataHandler.DataAssembly.GetStrMd5(key);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }


    }
}
