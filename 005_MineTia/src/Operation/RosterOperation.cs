/*
 * Builds the main form's friend tree from the server's private groups and roster items, and loads
 * profile details for the user selected on the form. The constructor subscribes handlers to the
 * roster manager's events, so results arrive as callbacks that are re-posted onto the form's UI
 * thread with BeginInvoke before they touch controls. Group nodes are laid down first under the
 * tree's second root node; only then are roster items requested and added as grey offline contacts
 * under them. An empty group list is replaced by one default group that is saved and shown.
 * Profiles are chosen by JID shape, fetched on the thread pool, cached in memory for agents, and
 * rewritten into the local store with a fresh timestamp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP.protocol.iq.roster;
using IxdaVia;
using agsXMPP;
using agsXMPP.protocol.Base;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

using Model;

namespace MineTia.Operation
{
    public class RosterOperation
    {
        #region Private Variables

        /// <summary>
        /// Raises every group and roster callback handled below; also used by SetRegUserInfo
        /// through the form for account lookups.
        /// </summary>
        internal Faq800RosterManager m_RosterManager;

        /// <summary>
        /// In-memory profile cache keyed by the CheckIsWebJid form of a JID; SetAgentInfo serves
        /// hits from it without a server call, and entries are only ever added in this class.
        /// </summary>
        private Dictionary<string, Model.Agent> dicChatAgentList = new Dictionary<string, Model.Agent>();

        /// <summary>
        /// Owner of the tree view, the group table m_groups, the selected m_userJid and the other
        /// operation objects this class calls into.
        /// </summary>
        private Frm_Main m_Frm_Main;

        #endregion

        /// <summary>
        /// 内部使用构造函数
        /// </summary>
        /// <param name="frm_Main">主窗体父类的实例</param>
        internal RosterOperation(Frm_Main frm_Main)
        {
            m_Frm_Main = frm_Main;
            // The manager is created and every handler attached here, before any request is made,
            // so no success or failure event can be raised without a handler.
            m_RosterManager = new Faq800RosterManager();
            m_RosterManager.FaqSavePrivateGroupsSuccess += new Faq800RosterManager.FaqEventHandler(m_agent_FaqSavePrivateGroupsSuccess);
            m_RosterManager.FaqSavePrivateGroupsFailed += new Faq800RosterManager.FaqEventHandler(m_agent_FaqSavePrivateGroupsFailed);
            m_RosterManager.FaqGetPrivateGroupsSuccess += new Faq800RosterManager.FaqHashtableEventHandler(m_agent_FaqGetPrivateGroupsSuccess);
            m_RosterManager.FaqGetPrivateGroupsFailed += new Faq800RosterManager.FaqEventHandler(m_agent_FaqGetPrivateGroupsFailed);
            m_RosterManager.FaqPrivateGroupIsNull += new Faq800RosterManager.FaqEventHandler(m_agent_FaqPrivateGroupIsNull);
            m_RosterManager.FaqGetRosterItemsFailed += new Faq800RosterManager.FaqEventHandler(m_agent_FaqGetRosterItemsFailed);
            m_RosterManager.FaqGetRosterItemsSuccess += new Faq800RosterManager.FaqHashtableEventHandler(m_agent_FaqGetRosterItemsSuccess);
        }
        /// <summary>
        /// Creates no roster manager and keeps no form, so none of the handlers below has anything
        /// to work on for an instance built this way.
        /// </summary>
        internal RosterOperation(){}
        /// <summary>
        /// A successful save needs no visible response; only failures are reported to the user.
        /// </summary>
        internal void m_agent_FaqSavePrivateGroupsSuccess(object sender)
        { 
        }
        internal void m_agent_FaqSavePrivateGroupsFailed(object sender)
        {
            MessageBox.Show("错误提示：保存分组失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        internal void m_agent_FaqGetPrivateGroupsSuccess(object sender, Hashtable hashGroups)
        {
            // The callback may come from a network thread; it is posted back onto the UI thread
            // with the same arguments and does its work on that second pass.
            if (m_Frm_Main.InvokeRequired)
            {
                m_Frm_Main.BeginInvoke(new Faq800RosterManager.FaqHashtableEventHandler(m_agent_FaqGetPrivateGroupsSuccess), new object[] { sender, hashGroups });
            }
            else
            {
                if (hashGroups != null)
                {
                    // A non-empty table becomes the form's group list; an empty one goes to the
                    // default-group path, which assigns a one-entry table, so m_groups always has
                    // keys before the loop below.
                    if (hashGroups.Count > 0)
                    {
                        m_Frm_Main.m_groups = hashGroups;
                    }
                    else
                    {
                        m_agent_FaqPrivateGroupIsNull(sender);
                    }

                    // Each group key becomes a child node of the friends root (Nodes[1]) with the
                    // key as node Name, so roster items can find their group node by that name
                    // later.
                    foreach (string key in m_Frm_Main.m_groups.Keys)
                    {
                        TreeNode node = new TreeNode();
                        node.Name = key;
                        node.Text = m_Frm_Main.m_groups[key].ToString();
                        node.ImageIndex = (int)DISPALYCOLOR.部门;
                        node.SelectedImageIndex = (int)DISPALYCOLOR.部门;

                        // Skips groups already in the tree, so a repeated groups callback adds no
                        // duplicate nodes.
                        if (!m_Frm_Main.treeViewInstant.Nodes[1].Nodes.ContainsKey(key))
                        {
                            m_Frm_Main.treeViewInstant.Nodes[1].Nodes.Add(node);
                        }
                    }
                }


                // Roster items are requested only after the group nodes exist, since the items
                // handler looks those nodes up by name; this runs even when the group table was
                // null.
                m_RosterManager.AsynchGetRosterItems();

            }
        }

        internal void m_agent_FaqGetPrivateGroupsFailed(object sender)
        {
            MessageBox.Show("错误提示：获取分组失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        internal void m_agent_FaqPrivateGroupIsNull(object sender)
        {
            // Same UI-thread hand-off as the groups callback, because this is also raised directly
            // by the roster manager.
            if (m_Frm_Main.InvokeRequired)
            {
                m_Frm_Main.BeginInvoke(new Faq800RosterManager.FaqEventHandler(m_agent_FaqPrivateGroupIsNull), new object[] { sender });
            }
            else
            {

                // BeginUpdate/EndUpdate hold back repainting while the node is added.
                m_Frm_Main.treeViewInstant.BeginUpdate();
                Hashtable htGroups = new Hashtable();
                // This key is also the node Name: the default group InitFirendsTreeView made, which
                // holds the friends without a group, so no second default group is added.
                string strKey = "默认组";
                htGroups.Add(strKey, "默认组");
                // The one-entry table is saved back to the server before it becomes the form's
                // group list, so later logins receive this group.
                m_RosterManager.SynchSavePrivateGroups(htGroups);
                m_Frm_Main.m_groups = htGroups;
                //在好友节点下添加所有分组的Node
                TreeNode node = new TreeNode();
                node.Name = strKey;
                node.Text = "默认组";
                node.ImageIndex = (int)DISPALYCOLOR.部门;
                node.SelectedImageIndex = (int)DISPALYCOLOR.部门;
                if (!m_Frm_Main.treeViewInstant.Nodes[1].Nodes.ContainsKey(strKey)) m_Frm_Main.treeViewInstant.Nodes[1].Nodes.Add(node);

                m_Frm_Main.treeViewInstant.EndUpdate();
            }
        }
        internal void m_agent_FaqGetRosterItemsFailed(object sender)
        {
            MessageBox.Show("错误提示：获取好友列表失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        #region 回调
        /// <summary>
        /// 成功获取到好友列表的回调方法
        /// </summary>
        /// <param name="sender">事件发起人</param>
        /// <param name="hashGroups">返回一个好友的Hashtable</param>
        internal void m_agent_FaqGetRosterItemsSuccess(object sender, Hashtable hashGroups)
        {
            //如果包含不同的线程，则重回到主线程
            if (m_Frm_Main.InvokeRequired)
            {
                // Re-posts onto the UI thread, as the groups callback does.
                m_Frm_Main.BeginInvoke(new Faq800RosterManager.FaqHashtableEventHandler(m_agent_FaqGetRosterItemsSuccess), new object[] { sender, hashGroups });
            }
            //主线程
            else
            {
                if (hashGroups != null)
                {
                    foreach (string key in hashGroups.Keys)
                    {
                        RosterItem item = (RosterItem)hashGroups[key];
                        //进此处if说明此用户不属于离线客户
                        if (item.ChildNodes.Count > 1)
                        {
                            // The item's first child element holds its group name. When that name
                            // is a key of m_groups, the contact is added under the group node of
                            // the same name.
                            if (m_Frm_Main.m_groups[((Element)item.FirstChild).Value] != null)
                            {
                                // A roster item without a display name falls back to the user part
                                // of its JID.
                                string name = item.Name != null ? item.Name : item.Jid.User;

                                // The node key is the CheckIsWebJid form of the JID, the same key
                                // used for AgentPresence, so presence updates can find this node.
                                TreeNode node = m_Frm_Main.treeViewInstant.Nodes[1].Nodes[((Element)item.FirstChild).Value].Nodes.Add(Util.CheckIsWebJid(item.Jid.ToString()), name);
                                // Every contact starts grey and marked offline; ShowNewPresence at
                                // the end recolours the ones that have a live presence.
                                node.ImageIndex = (int)DISPALYCOLOR.离线;
                                node.SelectedImageIndex = (int)DISPALYCOLOR.离线;
                                node.ForeColor = Color.DarkGray;
                                node.Tag = item.Jid;
                                // Contacts with no known presence get a placeholder unavailable
                                // presence (show xa), so each node added here has an AgentPresence
                                // entry; an existing entry is kept as is.
                                if (!AgsConnection.CurrentAgsConnection.AgentPresence.ContainsKey(Util.CheckIsWebJid(item.Jid.ToString())))
                                {
                                    Presence pre = new Presence();
                                    pre.From = item.Jid;
                                    pre.Type = PresenceType.unavailable;
                                    pre.Show = ShowType.xa;
                                    AgsConnection.CurrentAgsConnection.AgentPresence.Add(Util.CheckIsWebJid(item.Jid.ToString()), pre);
                                }

                            }
                            else
                            {
                                string name = item.Name != null ? item.Name : item.Jid.User;

                                TreeNode groupNode = m_Frm_Main.treeViewInstant.Nodes[1].Nodes[((Element)item.FirstChild).Value];
                                // A group name not in m_groups is still looked up by node name; if
                                // no such node exists, the contact goes under the first group node
                                // of the friends root.
                                TreeNode node = (groupNode ?? m_Frm_Main.treeViewInstant.Nodes[1].Nodes[0]).Nodes.Add(Util.CheckIsWebJid(item.Jid.ToString()), name);
                                node.ImageIndex = (int)DISPALYCOLOR.离线;
                                node.SelectedImageIndex = (int)DISPALYCOLOR.离线;
                                node.ForeColor = Color.DarkGray;
                                node.Tag = item.Jid;
                                if (!AgsConnection.CurrentAgsConnection.AgentPresence.ContainsKey(Util.CheckIsWebJid(item.Jid.ToString())))
                                {
                                    Presence pre = new Presence();
                                    pre.From = item.Jid;
                                    pre.Type = PresenceType.unavailable;
                                    pre.Show = ShowType.xa;
                                    AgsConnection.CurrentAgsConnection.AgentPresence.Add(Util.CheckIsWebJid(item.Jid.ToString()), pre);

                                }


                            }
                        }
                    }
                }
                // Runs even when no items arrived, so the tree is expanded and known presences
                // applied once the roster load finishes.
                m_Frm_Main.treeViewInstant.ExpandAll();
                m_Frm_Main.m_PublicOperation.ShowNewPresence();
            }
        }


        #endregion

        /// <summary>
        /// 获取人员资料
        /// </summary>
        /// <param name="obj"></param>
        internal void DispalyInfo(object obj)
        {
            //agent
            if (m_Frm_Main.m_userJid.User.Contains("_"))
            {
                //从数据库取坐席资料信息
                GetAgent();
            }
            //flash，wap端离线用户
            else
            {
                //如果是离线坐席
                if (m_Frm_Main.m_userJid.Resource != null && m_Frm_Main.m_userJid.Resource.Contains(XmppResourseType.register.ToString()))
                {
                    //取本地sqlite里面保存的该human账号信息
                    Db4objects.Db4o.Query.IQuery iQuery = FaqLocalDBHelper.AccountManager.Query;
                    // Looks up locally stored records whose _jid field matches the selected JID
                    // with a Like constraint.
                    iQuery.Descend("_jid").Constrain(m_Frm_Main.m_userJid).Like();
                    Db4objects.Db4o.IObjectSet objs = FaqLocalDBHelper.AccountManager.RetrieveObject<Model.Agent>(iQuery);
                    if ((objs != null) && (objs.Count > 0))
                    {
                        Model.RegisterAccount account = objs[0] as RegisterAccount;
                        if (account != null)
                        {
                            // The stored copy is shown at once; the remote refresh below only runs
                            // when that copy is a day or more old.
                            m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo(account);
                            //更新时间 
                            DateTime updateDateTime = account.UpdateDateTime.Value;
                            TimeSpan timeSpan = DateTime.Now.Subtract(updateDateTime);
                            //小于一天则不更新
                            if (timeSpan.Days < 1) return;
                            GetRegAccount();
                        }
                        else
                        {
                            GetRegAccount();
                        }
                    }
                    else
                    {
                        GetRegAccount();
                    }
                }
                //visitor
                else
                {
                    // Any other user is treated as a visitor and shown from the vCard obtained
                    // through the IM component; nothing is shown when it returns null.
                    BRILETOR.Model.VcardInfo vCard = m_Frm_Main.m_ComOperation.ComIM.IM.GetVcard(m_Frm_Main.m_userJid);
                    if (vCard != null)
                    {
                        m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo(vCard.Photo, Util.CheckReplaceJid(m_Frm_Main.m_userJid.User),
                            vCard.NickName, vCard.Tel, vCard.Email);
                    }
                }
            }

        }


        /// <summary>
        /// 从坐席库里取坐席资料
        /// </summary>
        public void GetAgent()
        {
            // Runs the employee service lookup on a pool thread so the UI thread is not held by
            // the remote call.
            System.Threading.ThreadPool.QueueUserWorkItem(SetAgentInfo);
        }

        /// <summary>
        /// 取离线注册账号
        /// </summary>
        public void GetRegAccount()
        {
            // Runs the account lookup on a pool thread, the same way as GetAgent.
            System.Threading.ThreadPool.QueueUserWorkItem(SetRegUserInfo);
        }

        internal void SetAgentInfo(object o)
        {
            if (string.IsNullOrEmpty(m_Frm_Main.m_userJid.ToString())) return;
            // A cached profile is shown straight away and no server call is made for it.
            if (this.dicChatAgentList.ContainsKey(Util.CheckIsWebJid(m_Frm_Main.m_userJid.ToString())))
            {
                Model.Agent myAgent = this.dicChatAgentList[Util.CheckIsWebJid(m_Frm_Main.m_userJid.ToString())];
                m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo(myAgent);
                return;
            }

            // The JID is captured once, because m_userJid can change while the remote calls below
            // are running.
            string requestedJid = Util.CheckIsWebJid(m_Frm_Main.m_userJid.ToString());
            DataHandler.ServerWeb.ModEmployee tempAgent = DataHandler.DataAssembly.ServersHandler.GetOneEmployeeInfoByJID(requestedJid);
            Model.DeptEntity dept = new DeptEntity();

            // A null result means the JID is not an employee; nothing is cached, shown or stored
            // then.
            if (tempAgent != null) //说明当前不是访客跟离线用户,是工作代表
            {
                Model.Agent agent = new Model.Agent();
                agent.AgentID = tempAgent.AgentID.ToString();
                agent.Jid = new agsXMPP.Jid(tempAgent.LoginName);
                agent.NickName = tempAgent.NickName;
                agent.RealName = tempAgent.Name;
                Model.Duty duty = new Duty();
                duty.DutyId = tempAgent.JobID.JobID.ToString();
                duty.DutyName = tempAgent.JobID.Jobtitle;
                agent.Duty = duty;
                dept.DeptID = new Guid();
                dept.DeptName = tempAgent.DepartID.Name;
                dept.DepartID = tempAgent.DepartID.DepartmentID;
                agent.Department = dept;
                agent.CompanyID = tempAgent.CompanyID;

                DataHandler.ServerWeb.ModSkill[] skills = DataHandler.DataAssembly.ServersHandler.GetEmployeeSkill(tempAgent.AgentID.ToString());
                if (skills != null && skills.Length > 0)
                {
                    Model.Skill sk = new Model.Skill();
                    foreach (DataHandler.ServerWeb.ModSkill skill in skills)
                    {
                        sk.SkillId = skill.SkillID.ToString();
                        // Skill names are joined with a bar and the trailing bar cut off: skills
                        // "A" and "B" build "A|B|" and end as "A|B"; SkillId keeps the id of the
                        // last skill in the array.
                        sk.SkillName += skill.Skill + "|";
                    }
                    sk.SkillName = sk.SkillName.Substring(0, sk.SkillName.Length - 1);
                    agent.Skill = sk;
                }
                agent.Mobile = tempAgent.Mobile;
                agent.BusinessTel = tempAgent.Tel;
                agent.Country = tempAgent.Country;
                agent.City = tempAgent.City;
                agent.Region = tempAgent.province;
                agent.Email = tempAgent.Email;
                agent.Address = tempAgent.Address;
                agent.Comment = tempAgent.Description;
                agent.Sex = tempAgent.Sex;
                agent.IpPhone = tempAgent.Ipphone;
                agent.BusinessTelSub = tempAgent.PhoneExt;

                // Another pool thread may have cached the same JID meanwhile, so the add is
                // guarded to avoid a duplicate-key exception.
                if (!dicChatAgentList.ContainsKey(requestedJid))
                {
                    dicChatAgentList.Add(requestedJid, agent);
                }
                // The profile is shown only if the user still selected is the one requested;
                // otherwise it is just cached and stored.
                if (requestedJid == Util.CheckIsWebJid(m_Frm_Main.m_userJid.ToString()))
                    m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo(agent);
                // Stored agents with the same JID (compared in CheckIsWebJid form) are removed
                // first, so the local store keeps one record per JID.
                FaqLocalDBHelper.AccountManager.DeleteObjects<Agent>(
                    storedAgent =>
                    {
                        if (null == storedAgent) return false;
                        return Util.CheckIsWebJid(storedAgent.Jid.ToString()).Equals(Util.CheckIsWebJid(agent.Jid.ToString()));
                    });
                // The timestamp is set just before storing; it is the value DispalyInfo compares
                // against the one-day limit.
                agent.UpdateDateTime = DateTime.Now;
                agent.Move(MoveType.NoMove);
                FaqLocalDBHelper.AccountManager.StoreObject(agent);
            }
        }
        /// <summary>
        /// 跟离线坐席（flash用户等非空间设备）
        /// </summary>
        /// <param name="o"></param>
        private void SetRegUserInfo(object o)
        {
            // The lookup goes through the form's RosterOperation rather than this instance's own
            // manager field.
            RegisterAccount regAccount = m_Frm_Main.m_RosterOperation.m_RosterManager.SearchUserInfo<Model.RegisterAccount>(m_Frm_Main.m_userJid);
            if (regAccount != null)
            {
                m_Frm_Main.m_ComOperation.ComHistoryRecordInfo.UserInfo_HistoryRecord.ShowUserInfo(regAccount);
                // Replaces any stored account with the same JID, then stores the fresh copy
                // stamped with the current time, as SetAgentInfo does for agents.
                FaqLocalDBHelper.AccountManager.DeleteObjects<Model.RegisterAccount>(
                    accountTemp =>
                    {
                        if (null == accountTemp) return false;
                        return Util.CheckIsWebJid(accountTemp.Jid.ToString()).Equals(Util.CheckIsWebJid(regAccount.Jid.ToString()));
                    });
                regAccount.UpdateDateTime = DateTime.Now;
                regAccount.Move(MoveType.NoMove);
                FaqLocalDBHelper.AccountManager.StoreObject(regAccount);
            }
        }
    }
}
