/*
 * Wraps an XMPP roster connection with request builders and reply handlers for four things: a
 * per-user group list, the contact list, single-contact updates, and vCard or server-side user
 * profiles. Every request goes through AgsConnection.CurrentAgsConnection. The asynchronous
 * methods pass a private callback to SendIQGrabber; that callback checks the reply type and raises
 * the matching success or failure event. The synchronous methods block on SendIQGrabber and turn
 * the reply into a bool, a Hashtable or an element. The group list travels as one delimited string
 * built and parsed by Util, and synchronous contact keys are normalized with Util.CheckIsWebJid.
 */
namespace IxdaVia
{
    using agsXMPP;
    using agsXMPP.protocol.client;
    using agsXMPP.protocol.iq.@private;
    using agsXMPP.protocol.iq.roster;
    using agsXMPP.protocol.iq.vcard;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    
    /// <summary>
    /// Handlers live in private delegate fields so the reply callbacks can test them for null and
    /// invoke them directly. A reply whose type is neither result nor error, or whose matching
    /// handler has no subscriber, is dropped without any notice to the caller.
    /// </summary>
    public class Faq800RosterManager : RosterManager
    {
        /// <summary>
        /// Raised instead of the success event when the group-list reply has no child under the
        /// PrivateGroup element. It is not raised for a group string that is present but blank.
        /// </summary>
        private FaqEventHandler _privateGroupIsNull;
        private FaqEventHandler _savePrivateGroupsSuccess;
        private FaqEventHandler _savePrivateGroupsFailed;
        private FaqHashtableEventHandler _getPrivateGroupsSuccess;
        private FaqEventHandler _getPrivateGroupsFailed;
        private FaqHashtableEventHandler _getRosterItemsSuccess;
        private FaqEventHandler _getRosterItemsFailed;
        private FaqStringEventHandler _changePassWordSuccess;
        private FaqEventHandler _changePassWordFailed;
        private FaqEventHandler _updateRosterItemSuccess;
        private FaqEventHandler _updateRosterItemFailed;
        /// <summary>
        /// The five account fields below are plain storage; none of the requests built in this
        /// class reads them.
        /// </summary>
        private string _userName;
        private string _password;
        private string _createAccountTime;
        private string _lastLogonTime;
        private string _email;
        
        /// <summary>
        /// The base RosterManager is bound to the connection that is current at construction, so
        /// AgsConnection.CurrentAgsConnection must already be set, or this line throws before the
        /// body runs. Later requests use whichever connection is current at the moment they are
        /// sent, not necessarily the one given to the base.
        /// </summary>
        public Faq800RosterManager() : base(AgsConnection.CurrentAgsConnection.XmppCon)
        {
        }

        /// <summary>5.15 獲取群組集合介面返回，if data==null</summary>
        public event FaqEventHandler FaqPrivateGroupIsNull
        {
            // Synchronized on an instance accessor locks the manager object itself. Concurrent
            // subscribe and unsubscribe calls therefore cannot lose a handler while
            // Delegate.Combine or Delegate.Remove builds the new invocation list. Every event in
            // this class repeats the same pattern.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._privateGroupIsNull = (FaqEventHandler)Delegate.Combine(this._privateGroupIsNull, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._privateGroupIsNull = (FaqEventHandler)Delegate.Remove(this._privateGroupIsNull, value);
            }
        }

        /// <summary>5.14 保存群組集合介面返回成功</summary>
        public event FaqEventHandler FaqSavePrivateGroupsSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._savePrivateGroupsSuccess = (FaqEventHandler)Delegate.Combine(this._savePrivateGroupsSuccess, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._savePrivateGroupsSuccess = (FaqEventHandler)Delegate.Remove(this._savePrivateGroupsSuccess, value);
            }
        }

        /// <summary>5.14 保存群組集合介面返回失敗</summary>
        public event FaqEventHandler FaqSavePrivateGroupsFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._savePrivateGroupsFailed = (FaqEventHandler)Delegate.Combine(this._savePrivateGroupsFailed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._savePrivateGroupsFailed = (FaqEventHandler)Delegate.Remove(this._savePrivateGroupsFailed, value);
            }
        }

        /// <summary>5.15 獲取群組集合介面返回成功</summary>
        public event FaqHashtableEventHandler FaqGetPrivateGroupsSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._getPrivateGroupsSuccess = (FaqHashtableEventHandler)Delegate.Combine(this._getPrivateGroupsSuccess, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._getPrivateGroupsSuccess = (FaqHashtableEventHandler)Delegate.Remove(this._getPrivateGroupsSuccess, value);
            }
        }

        /// <summary>5.15 獲取群組集合介面返回失敗</summary>
        public event FaqEventHandler FaqGetPrivateGroupsFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._getPrivateGroupsFailed = (FaqEventHandler)Delegate.Combine(this._getPrivateGroupsFailed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._getPrivateGroupsFailed = (FaqEventHandler)Delegate.Remove(this._getPrivateGroupsFailed, value);
            }
        }

        /// <summary>5.16 獲取好友列表</summary>
        public event FaqHashtableEventHandler FaqGetRosterItemsSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._getRosterItemsSuccess = (FaqHashtableEventHandler)Delegate.Combine(this._getRosterItemsSuccess, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._getRosterItemsSuccess = (FaqHashtableEventHandler)Delegate.Remove(this._getRosterItemsSuccess, value);
            }
        }

        /// <summary>5.16 獲取好友列表</summary>
        public event FaqEventHandler FaqGetRosterItemsFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._getRosterItemsFailed = (FaqEventHandler)Delegate.Combine(this._getRosterItemsFailed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._getRosterItemsFailed = (FaqEventHandler)Delegate.Remove(this._getRosterItemsFailed, value);
            }
        }
        public event FaqStringEventHandler FaqChangePassWordSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._changePassWordSuccess = (FaqStringEventHandler)Delegate.Combine(this._changePassWordSuccess, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._changePassWordSuccess = (FaqStringEventHandler)Delegate.Remove(this._changePassWordSuccess, value);
            }
        }
        public event FaqEventHandler FaqChangePassWordFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._changePassWordFailed = (FaqEventHandler)Delegate.Combine(this._changePassWordFailed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._changePassWordFailed = (FaqEventHandler)Delegate.Remove(this._changePassWordFailed, value);
            }
        }

        /// <summary>5.18 更新單個好友資訊返回值</summary>
        public event FaqEventHandler FaqUpdateRosterItemSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._updateRosterItemSuccess = (FaqEventHandler)Delegate.Combine(this._updateRosterItemSuccess, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._updateRosterItemSuccess = (FaqEventHandler)Delegate.Remove(this._updateRosterItemSuccess, value);
            }
        }

        /// <summary>5.18 更新單個好友資訊列表返回失敗</summary>
        public event FaqEventHandler FaqUpdateRosterItemFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._updateRosterItemFailed = (FaqEventHandler)Delegate.Combine(this._updateRosterItemFailed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._updateRosterItemFailed = (FaqEventHandler)Delegate.Remove(this._updateRosterItemFailed, value);
            }
        }

        /// <summary>
        /// 登錄賬號
        /// </summary>
        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                this._userName = value;
            }
        }

        /// <summary>
        /// 登錄密碼
        /// </summary>
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }

        /// <summary>
        /// 註冊時間
        /// </summary>
        public string CreateAccountTime
        {
            get
            {
                return this._createAccountTime;
            }
            set
            {
                this._createAccountTime = value;
            }
        }

        /// <summary>
        /// 登錄時間
        /// </summary>
        public string LastLogonTime
        {
            get
            {
                return this._lastLogonTime;
            }
            set
            {
                this._lastLogonTime = value;
            }
        }

        /// <summary>
        /// 郵箱
        /// </summary>
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }

        #region 保存群組集合

        /// <summary>5.14 保存群組集合</summary>
        /// <param name="hashGroups"></param>
        public void AsynchSavePrivateGroups(Hashtable hashGroups)
        {
            PrivateIq iq = this.GetPrivateIq(hashGroups);
            if (iq != null)
            {
                // The outcome arrives later on OnSavePrivateGroupsResult. The caller learns it
                // only through FaqSavePrivateGroupsSuccess or FaqSavePrivateGroupsFailed, never
                // through a return value.
                AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new IqCB(this.OnSavePrivateGroupsResult), null);
            }
        }

        /// <summary>5.14 保存群組集合同步方法</summary>
        /// <param name="hashGroups"></param>
        /// <returns></returns>
        public bool SynchSavePrivateGroups(Hashtable hashGroups)
        {
            PrivateIq iq = this.GetPrivateIq(hashGroups);
            if (iq != null)
            {
                // Blocks until SendIQGrabber returns. A null reply and an error reply both give
                // false; only a reply of type result gives true.
                IQ riq = AgsConnection.CurrentAgsConnection.SendIQGrabber(iq);
                if ((riq != null) && (riq.Type == IqType.result))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// 5.14 生成保存群組集合的請求包
        /// </summary>
        /// <param name="hashGroups"></param>
        /// <returns></returns>
        private PrivateIq GetPrivateIq(Hashtable hashGroups)
        {
            PrivateIq iq = new PrivateIq();
            iq.Type = IqType.set;
            iq.To = new Jid(AgsConnection.CurrentAgsConnection.Server);
            // Builds a private-storage set. The query gets a PrivateGroup element holding one
            // Groups element, whose text is the whole group table flattened by
            // Util.CombinationGroup. For example, {"0":"Friends","1":"Work"} becomes
            // "0,Friends;1,Work".
            agsXMPP.Xml.Dom.Element child = new agsXMPP.Xml.Dom.Element("PrivateGroup");
            // The namespace includes the current user name, so each account's groups sit under a
            // separate storage key. GetPrivateGroups must build exactly the same namespace to read
            // them back.
            child.Namespace = "PrivateGroup:" + AgsConnection.CurrentAgsConnection.UserName;
            agsXMPP.Xml.Dom.Element element2 = new agsXMPP.Xml.Dom.Element("Groups");
            // An empty Hashtable makes CombinationGroup return null, so the Groups element is
            // added with no text.
            element2.Value = Util.CombinationGroup(hashGroups);
            child.AddChild(element2);
            iq.Query.AddChild(child);
            return iq;
        }

        /// <summary>
        /// 5.14 處理服務器響應包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="iq"></param>
        /// <param name="data"></param>
        private void OnSavePrivateGroupsResult(object sender, IQ iq, object data)
        {
            // Only the result and error types lead anywhere. A result with no success subscriber,
            // or an error with no failure subscriber, is ignored.
            if (iq.Type == IqType.result)
            {
                if (this._savePrivateGroupsSuccess != null)
                {
                    this._savePrivateGroupsSuccess(sender);
                    return;
                }
            }
            else if ((iq.Type == IqType.error) && (this._savePrivateGroupsFailed != null))
            {
                this._savePrivateGroupsFailed(sender);
            }
        }
        #endregion

        #region 獲取群組集合
        /// <summary>5.15 獲取群組集合</summary>
        public void GetPrivateGroups()
        {
            // Sends a private-storage get with an empty PrivateGroup element in the same per-user
            // namespace that GetPrivateIq writes. The server therefore answers with what was last
            // saved there.
            PrivateIq iq = new PrivateIq();
            iq.Type = IqType.get;
            iq.To = new Jid(AgsConnection.CurrentAgsConnection.Server);
            agsXMPP.Xml.Dom.Element child = new agsXMPP.Xml.Dom.Element("PrivateGroup");
            child.Namespace = "PrivateGroup:" + AgsConnection.CurrentAgsConnection.UserName;
            iq.Query.AddChild(child);
            AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new IqCB(this.OnGetPrivateGroupsResult), null);
        }

        /// <summary>5.15 處理服務器響應包</summary>
        /// <param name="sender"></param>
        /// <param name="iq"></param>
        /// <param name="data"></param>
        private void OnGetPrivateGroupsResult(object sender, IQ iq, object data)
        {
            // Starts as an empty table, so subscribers receive an empty Hashtable rather than null
            // when the stored group string is blank.
            Hashtable hashGroups = new Hashtable();
            if (iq.Type == IqType.result)
            {
                // Steps from the query to its first child (PrivateGroup) and then to that
                // element's first child. With the layout GetPrivateIq writes, that child is the
                // Groups element, and its Value is the delimited group string.
                agsXMPP.Xml.Dom.Node node = iq.Query.FirstChild.FirstChild;
                // No child under PrivateGroup means nothing is stored for this user. That case
                // raises FaqPrivateGroupIsNull and never the success event.
                if (node == null)
                {
                    if (this._privateGroupIsNull != null)
                    {
                        this._privateGroupIsNull(sender);
                        return;
                    }
                }
                else 
                {
                    // The blank check matters for two reasons. ParseGroups returns null for an
                    // empty string, and it throws on a segment without a comma, which is what a
                    // whitespace-only value would be. Skipping both cases keeps the table handed
                    // to subscribers non-null.
                    if (node.Value.Trim().Length > 0)
                    {   //解析字符串返回群組集合字典
                        hashGroups = Util.ParseGroups(node.Value);
                    }
                    
                    if (this._getPrivateGroupsSuccess != null)
                    {
                        this._getPrivateGroupsSuccess(sender, hashGroups);
                        return;
                    }
                }
            }
            else if ((iq.Type == IqType.error) && (this._getPrivateGroupsFailed != null))
            {
                this._getPrivateGroupsFailed(sender);
            }
        }
        #endregion

        #region 同步獲取聯絡人列表
        /// <summary>
        /// 5.16 異步獲取聯絡人列表
        /// </summary>
        public void AsynchGetRosterItems()
        {
            // The reply is handled by OnGetRosterItemsResult. It raises FaqGetRosterItemsSuccess
            // with a JID-keyed Hashtable, or FaqGetRosterItemsFailed on an error reply.
            RosterIq iq = this.GetRosterIQ();
            AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new IqCB(this.OnGetRosterItemsResult), null);
        }

        /// <summary>5.16 生成獲取聯絡人列表請求包</summary>
        /// <returns></returns>
        private RosterIq GetRosterIQ()
        {
            // Shared by the asynchronous and synchronous roster reads, so both send the same
            // roster get addressed to the current connection's server.
            RosterIq iq = new RosterIq();
            iq.Type = IqType.get;
            iq.GenerateId();
            iq.To = new Jid(AgsConnection.CurrentAgsConnection.Server);
            return iq;
        }

        /// <summary>5.16 異步處理獲取聯絡人列表響應包</summary>
        /// <param name="sender"></param>
        /// <param name="iq"></param>
        /// <param name="data"></param>
        private void OnGetRosterItemsResult(object sender, IQ iq, object data)
        {
            Hashtable itemList = new Hashtable();
            if (iq.Type == IqType.result)
            {
                // Reads the children of the reply's first child, the roster query, and casts each
                // one to RosterItem. The loop begins at index 1, so the node at index 0 is never
                // added.
                agsXMPP.Xml.Dom.NodeList nodeList = iq.FirstChild.ChildNodes;
                for (int i = 1; i < nodeList.Count; i++)
                {
                    RosterItem element = (RosterItem)nodeList.Item(i);
                    // Keys are the full JID string exactly as received, unlike
                    // SynchGetRosterItems, which normalizes them. Hashtable.Add throws
                    // ArgumentException if two items carry the same JID string.
                    itemList.Add(element.Jid.ToString(), element);
                }
                if (this._getRosterItemsSuccess != null)
                {
                    this._getRosterItemsSuccess(sender, itemList);
                    return;
                }
            }
            else if ((iq.Type == IqType.error) && (this._getRosterItemsFailed != null))
            {
                this._getRosterItemsFailed(sender);
            }
        }

        /// <summary>5.16 同步獲取聯絡人列表</summary>
        /// <returns></returns>
        public Hashtable SynchGetRosterItems()
        {
            RosterIq riq = this.GetRosterIQ();
            IQ iq = AgsConnection.CurrentAgsConnection.SendIQGrabber(riq);
            // Returned empty, never null, when the reply is null or not a result. An empty table
            // therefore covers both a failed request and a roster with no items.
            Hashtable itemList = new Hashtable();
            if ((iq != null) && (iq.Type == IqType.result))
            {
                agsXMPP.Xml.Dom.NodeList nodeList = iq.FirstChild.ChildNodes;
                for (int i = 1; i < nodeList.Count; i++)
                {
                    RosterItem element = (RosterItem)nodeList.Item(i);
                    // Only items with more than one child node are kept; an item with a single
                    // child, or none, is left out of the returned table.
                    if (element.ChildNodes.Count > 1)
                    {
                        // Keys go through Util.CheckIsWebJid. A contact whose user part differs
                        // from Util.WebAccUser is keyed by its lower-cased bare JID, e.g.
                        // "Alice@Host/Res" → "alice@host", while the web account keeps its
                        // resource. Two resources of one ordinary contact therefore map to the
                        // same key, and Add throws on the second.
                        itemList.Add(Util.CheckIsWebJid(element.Jid.ToString()), element);
                    }
                }
            }
            return itemList;
        }
        #endregion

        #region 更新單個聯絡人信息
        /// <summary>5.18 更新單個聯絡人信息</summary>
        /// <param name="updateItemJid"></param>
        /// <param name="itemName"></param>
        /// <param name="newGroupName"></param>
        public void UpdateRosterItem(Jid updateItemJid, string itemName, string newGroupName)
        {
            // Sends a roster set that describes the item for updateItemJid with the given name and
            // exactly one group, newGroupName. Any other groups the contact had are not part of
            // the request.
            RosterIq iq = new RosterIq();
            iq.Type = IqType.set;
            iq.To = new Jid(AgsConnection.CurrentAgsConnection.Server);
            RosterItem item = new RosterItem();
            item.Jid = updateItemJid;
            item.Name = itemName;
            // The subscription is written as both on every call, whatever the contact's current
            // subscription state is.
            item.Subscription = SubscriptionType.both;
            item.AddGroup(newGroupName);
            iq.Query.AddChild(item);
            // The reply goes to OnDragDropResult, which raises FaqUpdateRosterItemSuccess on a
            // result and FaqUpdateRosterItemFailed on an error.
            AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new IqCB(this.OnDragDropResult), null);
        }

        /// <summary>5.18 更新單個聯絡人信息響應包</summary>
        /// <param name="sender"></param>
        /// <param name="iq"></param>
        /// <param name="data"></param>
        private void OnDragDropResult(object sender, IQ iq, object data)
        {
            if (iq.Type == IqType.result)
            {
                if (this._updateRosterItemSuccess != null)
                {
                    this._updateRosterItemSuccess(sender);
                    return;
                }
            }
            else if ((iq.Type == IqType.error) && (this._updateRosterItemFailed != null))
            {
                this._updateRosterItemFailed(sender);
            }
        }
        #endregion

        /// <summary>
        /// 查獲獲取用戶資訊
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jid">用戶Jid</param>
        /// <returns>泛型用戶實體</returns>
        public T SearchUserInfo<T>(Jid jid) where T : agsXMPP.Xml.Dom.Element 
        {
            // The target is normalized first. An ordinary contact is queried by its lower-cased
            // bare JID, and only the web account user keeps its resource.
            VcardIq vq = new VcardIq(IqType.get, new Jid(Util.CheckIsWebJid(jid.ToString())));
            IQ iq = AgsConnection.CurrentAgsConnection.SendIQGrabber(vq);
            // A null reply from SendIQGrabber and an error reply both return default(T). That
            // value is null, because T is constrained to an element class.
            if ((iq==null)||(iq.Type == IqType.error))
            {
                return default(T);
            }
            Vcard vcard = iq.Vcard;
            // Picks the first vCard child whose type is T; the as cast yields null when there is
            // none. A null result can therefore mean either a failed request or a missing field.
            return vcard.SelectSingleElement(typeof(T)) as T;
        }

        /// <summary>
        /// 查獲獲取用戶資訊
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="userInfo">用戶Jid</param>
        /// <param name="serviceObjectJid">服務器Jid</param>
        /// <returns>泛型用戶實體</returns>
        public T SearchUserInfo<T>(Jid userInfo, Jid serviceObjectJid) where T : agsXMPP.Xml.Dom.Element
        {
            IQ iq = new IQ(IqType.get);
            iq.To = serviceObjectJid;
            iq.GenerateId();
            // Instead of a vCard, this overload sends a bare get to serviceObjectJid and names the
            // operation in a custom attribute. The attribute name is the enum type name FaqIqType,
            // its value is the member name SearchUserinfo, and the queried user goes in targetJid
            // after CheckIsWebJid normalization.
            iq.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.SearchUserinfo.ToString());
            iq.Attributes.Add("targetJid", Util.CheckIsWebJid(userInfo.ToString()));
            IQ iqResp=AgsConnection.CurrentAgsConnection.SendIQGrabber(iq);
            if ((iqResp==null)||(iqResp.Type == IqType.error))
            {
                return default(T);
            }
            // Returns the first element of type T that SelectSingleElement finds in the reply, or
            // null when the service sent none.
            return iqResp.SelectSingleElement<T>();
        }

        /// <summary>
        /// 修改或註冊帳戶
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="User">帳戶實體</param>
        /// <param name="serviceObjectJid">服務器Jid</param>
        /// <returns></returns>
        public bool UpdateUserInfo<T>(T User, Jid serviceObjectJid) where T : agsXMPP.Xml.Dom.Element
        {
            IQ iq = new IQ(IqType.set);
            iq.To = serviceObjectJid;
            iq.GenerateId();
            // Uses the same custom-attribute convention as the search overload, with
            // UpdateBpsUserinfo as the operation and the entity attached as the iq's only child.
            iq.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.UpdateBpsUserinfo.ToString());
            iq.AddChild(User);
            IQ iqResp=AgsConnection.CurrentAgsConnection.SendIQGrabber(iq);
            // Success means only that the service replied with a type other than error; the
            // content of the reply is not inspected.
            if ((iqResp == null) || (iqResp.Type == IqType.error))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 修改/註冊用戶資料集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="User"></param>
        /// <returns></returns>
        public bool UpdateUserInfo<T>(T User) where T : agsXMPP.Xml.Dom.Element
        {
            // Sends a vCard set that contains just this one element. The vCard is built fresh, so
            // no other vCard fields are carried in the request.
            VcardIq vq = new VcardIq(IqType.set);
            Vcard vcard = new Vcard();
            vcard.AddChild(User);
            vq.Vcard = vcard;
            IQ vqResp = AgsConnection.CurrentAgsConnection.SendIQGrabber(vq);
            if ((vqResp == null) || (vqResp.Type == IqType.error))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 修改用戶資料集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entities"></param>
        /// <returns></returns>
        public bool UpdateUserInfo<T>(IList<T> entities) where T : agsXMPP.Xml.Dom.Element
        {
            // Works like the single-entity overload, but all entities go into one vCard in one
            // request. An empty list sends an empty vCard.
            VcardIq vq = new VcardIq(IqType.set);
            Vcard vcard = new Vcard();
            foreach (var entity in entities)
            {
                vcard.AddChild(entity);
            }
            vq.Vcard = vcard;
            IQ vqResp = AgsConnection.CurrentAgsConnection.SendIQGrabber(vq);
            if ((vqResp == null) || (vqResp.Type == IqType.error))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 事件委託
        /// </summary>
        /// <param name="sender">事件體</param>
        public delegate void FaqEventHandler(object sender);
        public delegate void FaqGetUserInfoEventHandler<T>(object sender, T data);
        /// <summary>
        /// 返回Hashtable字典的事件委託
        /// </summary>
        /// <param name="sender">事件體</param>
        /// <param name="hashGroups">字典集合</param>
        public delegate void FaqHashtableEventHandler(object sender, Hashtable hashGroups);
        public delegate void FaqSearchUserinfoEventHandler(object sender, object userType);
        /// <summary>
        /// 返回字符串的事件委託
        /// </summary>
        /// <param name="sender">事件體</param>
        /// <param name="str">字符串</param>
        public delegate void FaqStringEventHandler(object sender, string str);
    }
}
