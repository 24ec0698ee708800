/*
 * Drives the gateway add-on over the shared XMPP connection. FandService asks each known gateway
 * for its service state, which the results handler stores in ToolBox.IMService by type name.
 * GetRoster then reads the roster into m_Friends, keyed by bare Jid, and builds one
 * UserControlLinkMan for each gateway the user is registered on, replaying presences that arrived
 * earlier. Later presences go to the matching list on its UI thread, lists are added and removed
 * as accounts are bound and unbound, and contact edits become roster set requests and subscribe
 * presences.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using IxdaVia;
using BRILETOR.Model;
using BRILETOR.UserControl;

namespace BRILETOR.Operation
{
    /// <summary>
    /// The add-on's work on the XMPP connection: finds the gateways, builds one contact list per
    /// bound gateway from the roster, shows its contacts' presences and makes its roster changes.
    /// </summary>
    public class IMOperation
    {
        public delegate void onAddContact(string friend, string nickName, string groupName, IMtype imType);
        /// <summary>
        /// Raised after OpenFriend has sent the roster add and the subscribe request, with the
        /// account as both friend and nick.
        /// </summary>
        public event onAddContact OnAddContact;

        /// <summary>The window of bound accounts, once opened.</summary>
        public UI.Frm_AccountList m_Account;

        private readonly IM m_IM;
        private readonly ServiceOperation m_sop = new ServiceOperation();
        /// <summary>
        /// One contact list per gateway type; locked because presence events reach it from the
        /// connection's thread.
        /// </summary>
        private readonly Dictionary<IMtype, UserControlLinkMan> m_LinkMans = new Dictionary<IMtype, UserControlLinkMan>();
        /// <summary>
        /// Gateway contacts from the last roster read, keyed by bare Jid; every contact list is
        /// given this same table.
        /// </summary>
        private readonly Dictionary<string, Friend> m_Friends = new Dictionary<string, Friend>();

        /// <summary>
        /// Read on each use, so the connection current at call time is the one used.
        /// </summary>
        private static AgsConnection Con { get { return AgsConnection.CurrentAgsConnection; } }

        internal IMOperation(IM im)
        {
            m_IM = im;
            m_sop.onServiceResultEvent += new ServiceOperation.ServiceResultHandler(sop_onServiceResultEvent);
            // Presence handling stays subscribed for the object's lifetime; the handler only
            // forwards to lists that exist.
            Con.XmppCon.OnPresence += new PresenceHandler(XmppCon_OnPresence);
        }

        #region 服务与花名册
        /// <summary>
        /// Asks each gateway whether it is there and whether the user is bound on it.
        /// </summary>
        public void FandService()
        {
            foreach (IMtype type in ToolBox.Gateways)
            {
                m_sop.FandService(type);
            }
        }

        private void sop_onServiceResultEvent(IMService imService, ServiceResultType serviceResultType)
        {
            if (imService != null)
            {
                // Keyed by the type's name, so a later answer for the same gateway replaces the
                // earlier one; locked because answers may arrive on another thread.
                lock (ToolBox.IMService) ToolBox.IMService[imService.Im_Type.ToString()] = imService;
            }
        }

        /// <summary>
        /// Reads the gateways' contacts from the roster and hands out a contact list for each
        /// gateway the user is bound on.
        /// </summary>
        public void GetRoster()
        {
            ReadRoster();
            // A copy is looped over so that results arriving meanwhile do not change the
            // collection during the loop.
            foreach (IMService imService in new List<IMService>(ToolBox.IMService.Values))
            {
                if (imService.IsRegisted)
                {
                    NewLinkMan(imService.Im_Type);
                }
            }
            // All lists are handed out together, after each has been built.
            m_IM.StartLinkManListEvent(m_LinkMans);
        }

        private void ReadRoster()
        {
            // Waits for the server's answer to the roster get; a null or empty answer keeps the
            // previous contacts.
            IQ result = Con.SendIQGrabber(new RosterIq(IqType.get));
            if (result != null && result.Query != null)
            {
                m_Friends.Clear();
                foreach (RosterItem item in result.Query.SelectElements<RosterItem>())
                {
                    IMtype type = ToolBox.FindImType(item.Jid);
                    // Roster items that belong to no known gateway are skipped.
                    if (type == IMtype.NULL) continue;
                    string[] groups = item.GetGroups();
                    // Only the first group is kept; a contact in no group gets a null group.
                    Friend fd = new Friend { ImType = type, Jid = item.Jid, NickName = item.Name, Group = groups.Length > 0 ? groups[0] : null };
                    m_Friends[item.Jid.Bare] = fd;
                    // A group is recorded once per name and gateway, so a group name used on two
                    // gateways gives two entries.
                    if (fd.Group != null && !ToolBox.GroupList.Exists(g => g.GroupName == fd.Group && g.ImTypt == type))
                    {
                        ToolBox.GroupList.Add(new Group(fd.Group, type));
                    }
                }
            }
            // Set whether or not the request returned a roster.
            ToolBox.RosterInited = true;
        }

        private UserControlLinkMan NewLinkMan(IMtype type)
        {
            UserControlLinkMan linkMan = new UserControlLinkMan(type, this);
            linkMan.SetValue(m_Friends);
            lock (m_LinkMans) m_LinkMans[type] = linkMan;
            // Presences that came before the list are shown now.
            foreach (Presence pres in Con.IMPresence.ToArray())
            {
                // Each stored presence is matched to this list by the gateway of its sender.
                if (ToolBox.FindImType(pres.From) == type) linkMan.ChangStatus(pres);
            }
            return linkMan;
        }

        /// <summary>
        /// A gateway account was bound: its contact list is handed out.
        /// </summary>
        internal void AddLinkMan(IMtype type)
        {
            // The roster is read again so contacts of the newly bound account are in the table
            // before its list is built.
            ReadRoster();
            m_IM.StartLinkManListEvent(NewLinkMan(type));
        }

        /// <summary>
        /// A gateway account was unbound: its contact list is taken back.
        /// </summary>
        internal void RemoveLinkMan(IMtype type)
        {
            // Taken out of the table first so presences stop reaching it, then removed from the
            // window.
            lock (m_LinkMans) m_LinkMans.Remove(type);
            m_IM.RemoveUsercontrol(type);
        }

        private UserControlLinkMan LinkMan(IMtype type)
        {
            UserControlLinkMan linkMan;
            lock (m_LinkMans) m_LinkMans.TryGetValue(type, out linkMan);
            // A disposed list counts as missing, so callers fall back just as when none was built.
            return linkMan == null || linkMan.IsDisposed ? null : linkMan;
        }

        private void XmppCon_OnPresence(object sender, Presence pres)
        {
            // Only availability changes are shown; subscription and error presences are ignored
            // here.
            if (pres.Type != PresenceType.available && pres.Type != PresenceType.unavailable) return;
            UserControlLinkMan linkMan = LinkMan(ToolBox.FindImType(pres.From));
            if (linkMan != null && linkMan.IsHandleCreated)
            {
                // Presence events come off the connection's thread, so the change is posted to the
                // list's UI thread; a list without a window handle yet gets nothing.
                linkMan.BeginInvoke(new PresenceHandler((s, p) => linkMan.ChangStatus(p)), new object[] { sender, pres });
            }
        }
        #endregion 服务与花名册

        #region 状态与查询
        public void OpenAccount()
        {
            // One window is kept and reused; a closed and disposed one is replaced by a new one.
            if (m_Account == null || m_Account.IsDisposed)
            {
                m_Account = new UI.Frm_AccountList(this);
            }
            m_Account.Show();
            m_Account.Activate();
        }

        /// <summary>
        /// The user's presence goes to each gateway bound, which shows it on its network.
        /// </summary>
        public void SetStatus(Presence pres)
        {
            foreach (IMService imService in new List<IMService>(ToolBox.IMService.Values))
            {
                if (imService.IsRegisted)
                {
                    // The same Presence object is re-addressed and sent once per bound gateway.
                    // The address is the type name in lower case, a dot and the server name; for
                    // example, a type named Abc on server S goes to abc.S.
                    pres.To = new Jid(imService.Im_Type.ToString().ToLower() + "." + Con.Server);
                    Con.XmppCon.Send(pres);
                }
            }
        }

        public void SetOnlineValue(IMtype imType, IMSericeState state)
        {
            IMService imService;
            // An unknown type changes nothing.
            if (ToolBox.IMService.TryGetValue(imType.ToString(), out imService)) imService.State = state;
        }

        /// <summary>
        /// The account signed in elsewhere: the gateway no longer holds it online.
        /// </summary>
        public void CheckConnectionStats(IMtype imType)
        {
            SetOnlineValue(imType, IMSericeState.Offline);
        }

        public PresenceType GetPresenceType(Jid jid, IMtype imType)
        {
            UserControlLinkMan linkMan = LinkMan(imType);
            // With no live list for the gateway, the contact counts as offline.
            return linkMan == null ? PresenceType.unavailable : linkMan.GetPresence(jid);
        }

        public string GetNickByJid(Jid jid, IMtype imType)
        {
            UserControlLinkMan linkMan = LinkMan(imType);
            // With no live list, the nick is the Jid's user part passed through
            // ToolBox.CheckReplaceJid.
            return linkMan == null ? ToolBox.CheckReplaceJid(jid.User) : linkMan.GetNickName(jid);
        }

        public VcardInfo GetVcard(Jid jid, IMtype imType)
        {
            // The vCard is asked for on the bare Jid; an error, a non-result answer or a missing
            // vCard gives null.
            IQ result = Con.SendIQGrabber(new agsXMPP.protocol.iq.vcard.VcardIq(IqType.get, new Jid(jid.Bare)));
            if (result == null || result.Type != IqType.result || result.Vcard == null) return null;
            // Only the first TEL and the first EMAIL elements are read, taking their NUMBER and
            // USERID tags.
            agsXMPP.Xml.Dom.Element tel = result.Vcard.SelectSingleElement("TEL"), email = result.Vcard.SelectSingleElement("EMAIL");
            return new VcardInfo
            {
                NickName = result.Vcard.Nickname,
                Tel = tel == null ? null : tel.GetTag("NUMBER"),
                Email = email == null ? null : email.GetTag("USERID"),
            };
        }

        public void OpenVcard(Jid jid, IMtype imType, string toolTip)
        {
            VcardInfo info = GetVcard(jid, imType);
            if (info == null)
            {
                MessageBox.Show("没有取到好友信息", "好友信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A null phone or mail adds nothing after its label, since null joins a string as
            // empty.
            MessageBox.Show("昵称：" + info.NickName + "\r\n电话：" + info.Tel + "\r\n邮箱：" + info.Email + "\r\n" + toolTip, "好友信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion 状态与查询

        #region 花名册修改
        private static string[] Groups(string group)
        {
            // Null or empty means no group, so the item is sent without any group element.
            return string.IsNullOrEmpty(group) ? new string[0] : new string[] { group };
        }

        public void RemoveFromGroup(Jid jid, string group, IMtype imType)
        {
            // The item is sent again with its nick and no group; a roster set replaces the item's
            // groups, so the contact leaves every group.
            Con.XmppCon.RosterManager.UpdateRosterItem(jid, GetNickByJid(jid, imType));
        }

        public void DeleteFriend(Jid jid, IMtype imType)
        {
            // The contact leaves the local table at once, without waiting for the server's roster
            // push.
            Con.XmppCon.RosterManager.RemoveRosterItem(jid);
            m_Friends.Remove(jid.Bare);
        }

        public void MoveGroup(Jid jid, string nickName, string oldGroup, string newGroup, IMtype imType)
        {
            // Sent with only the new group, which replaces the old one; an empty newGroup leaves
            // the contact in no group.
            Con.XmppCon.RosterManager.AddRosterItem(jid, nickName, Groups(newGroup));
        }

        /// <summary>
        /// A new nick for the contact; a cancelled edit (null) changes nothing.
        /// </summary>
        public void ChangName(Jid jid, IMtype imType, string nickName, string group)
        {
            if (nickName == null) return;
            // The given group is sent with the nick because a roster set replaces the item's
            // groups.
            Con.XmppCon.RosterManager.AddRosterItem(jid, nickName, Groups(group));
        }

        /// <summary>
        /// The name of a new group, or empty when none is given.
        /// </summary>
        public string GetAddGroup()
        {
            using (UI.frm_AddGroup fg = new UI.frm_AddGroup())
            {
                // Only a Yes result counts; any other way of closing gives the empty string.
                return fg.ShowDialog() == DialogResult.Yes ? fg.GroupName : string.Empty;
            }
        }

        /// <summary>
        /// Adds a friend of the gateway's network to the group (asked for when not given) and asks
        /// for his presence.
        /// </summary>
        public void OpenFriend(string group, IMtype imType, string friend)
        {
            if (friend == null)
            {
                friend = JALLEVIO.EmailControl.PubUtil.InputBox("添加好友", "好友的" + imType.ToString() + "帐号：", "");
                // The input box returns "取消" when cancelled, which stops the add.
                if (friend == "取消") return;
            }
            friend = friend.Trim();
            if (friend == string.Empty) return;

            // The account's "@" is escaped as \40 so it can be the user part of a gateway Jid; for
            // example, name@host on a type named Abc becomes name\40host@abc. followed by the
            // server name.
            Jid jid = new Jid(friend.Replace("@", "\\40") + "@" + imType.ToString().ToLower() + "." + Con.Server);
            // "默认组" stands for no group, so such contacts are added without one.
            Con.XmppCon.RosterManager.AddRosterItem(jid, friend, Groups(group == "默认组" ? null : group));
            Presence subscribe = new Presence();
            // A subscribe request asks to see the new contact's presence.
            subscribe.Type = PresenceType.subscribe;
            subscribe.To = jid;
            Con.XmppCon.Send(subscribe);

            if (OnAddContact != null)
            {
                OnAddContact(friend, friend, group, imType);
            }
        }
        #endregion 花名册修改
    }
}
