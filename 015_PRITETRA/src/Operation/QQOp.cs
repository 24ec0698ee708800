/*
 * Keeps one QQClientOp per bound account number in m_qqs and passes each client's events on to its
 * own subscribers, so the rest of the program reaches every account through this one object. Init
 * loads the bind list through DbOp and logs in each entry of ToolBox.Binds. After that, the
 * bind-list dialog adds, changes, removes or re-logs accounts through its events. Login success
 * and failure update the IsOnline and Note fields in ToolBox.Binds and refresh the dialog while it
 * is open. Calls keyed by an account number that has no entry in m_qqs do nothing, or return
 * false.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Web;

using LumaQQ.NET;
using LumaQQ.NET.Packets.In;
using LumaQQ.NET.Entities;

using NorvoVik;

using PRITETRA.Model;
using PRITETRA.UI;

using DataHandler;

namespace PRITETRA.Operation
{
    //入口函数类
    class QQOp
    {
        /// <summary>
        /// 账户集合
        /// </summary>
        private Dictionary<string, QQClientOp> m_qqs = new Dictionary<string, QQClientOp>();        
        /// <summary>
        /// 查看绑定账户界面
        /// </summary>
        private Frm_BindList m_frmBindList = null;
        //数据库操作类
        private DbOp m_dbOp = new DbOp();

        #region 回调方法

        /// <summary>
        /// 接收到消息--- 通知主程序
        /// </summary>
        internal event ReceiveMessageHandler onReceiveMessage;

        /// <summary>
        /// 接收到开始的消息---通知主程序新的联系人发了第一条消息
        /// </summary>
        internal event StartMessageHandler onStartMessage;

        /// <summary>
        /// 消息解绑定--通知主程序
        /// </summary>
        public event UnBindQQHandler onUnBindQQ;

        /// <summary>
        /// 上下线状态改变
        /// </summary>
        internal event OnLineChangerHandler onOnlineChanger;

        /// <summary>
        /// 获取好友详细资料
        /// </summary>
        internal event GetFriendInfoAllHandler onGetFriendInfoAll;

        #endregion

        #region 回调事件
        /// <summary>
        /// 成功登陆后，通知调用者，得到QQUc对象
        /// </summary>
        internal event QQUcHandler onQQUc;

        /// <summary>
        /// 获取天气预报回调
        /// </summary>
        internal event WeatherHandler onWeatherSuccessed;

        #endregion

               


        /// <summary>
        /// 获取好友信息
        /// </summary>
        internal void GetFriendInfo(string myqq, string friendqq)
        {
            // Only accounts that already have a client in m_qqs are asked; an unknown myqq is
            // silently ignored.
            if (m_qqs.ContainsKey(myqq))
                m_qqs[myqq].GetFriendInfo(friendqq);
        }

        /// <summary>
        /// 初始化--登陆绑定的帐户
        /// </summary>
        internal void Init()
        {            
            // The loop below reads ToolBox.Binds, so the bind list is loaded through DbOp before
            // it runs.
            m_dbOp.InitBind(); //获取绑定帐户列表
            foreach (BindInfo info in ToolBox.Binds.Values)
            {
                // LoginQQ skips numbers already in m_qqs, so running Init twice does not create a
                // second client for an account.
                LoginQQ(info);
            }
        }

        /// <summary>
        /// 发送消息方法
        /// </summary>
        internal void SendMsg(PRITETRA.Model.Message msg)
        {
            // Messages are routed by msg.MyQQ, the sending account; a message for an account with
            // no client is dropped without notice.
            if (m_qqs.ContainsKey(msg.MyQQ))
            {
                m_qqs[msg.MyQQ].SendMsg(msg);
            }
        }
        /// <summary>
        /// 判断QQ的上线状态
        /// </summary>
        /// <param name="myqq">我的QQ</param>
        /// <param name="fromqq">发来的QQ</param>
        internal bool GetUserIsOnline(string myqq, string fromqq)
        {
            // Returns false both when the contact is offline and when myqq has no client, so a
            // caller cannot tell these two cases apart.
            if (m_qqs.ContainsKey(myqq))
                return m_qqs[myqq].GetUserIsOnline(fromqq);
            else
                return false;
        }       

        /// <summary>
        /// 登陆QQ
        /// </summary>
        private void LoginQQ(BindInfo bindInfo)
        {
            // This guard keeps at most one client per account number; a repeated login request for
            // the same number is ignored.
            if (!m_qqs.ContainsKey(bindInfo.Qq))
            {
                QQClientOp client = new QQClientOp(bindInfo.Qq, bindInfo.Pwd);

                // Handlers are attached before Login is called, so events raised during login
                // already reach this class.
                client.onWeatherSuccessed += new WeatherHandler(client_onWeatherSuccessed);
                client.onQQUc += new QQUcHandler(client_onQQUc);
                client.onReceiveMessage += new ReceiveMessageHandler(client_onReceiveMessage);
                client.onStartMessage += new StartMessageHandler(client_onStartMessage);
                client.onLoginError += new LoginErrorHandler(client_onLoginError);
                client.onOnlineChanger += new OnLineChangerHandler(client_onOnlineChanger);
                client.onGetFriendInfoAll += new GetFriendInfoAllHandler(client_onGetFriendInfoAll);
                
                
                client.Login();

                // Once added, the account can be reached by SendMsg, SetStatus, GetFriendInfo and
                // the other lookups keyed by its number.
                m_qqs.Add(bindInfo.Qq, client); //加入QQClient列表
            }
        }

        /// <summary>
        /// Each relay below checks for subscribers first, because raising an event that has none
        /// would throw NullReferenceException.
        /// </summary>
        void client_onGetFriendInfoAll(ContactInfo info)
        {
            if (onGetFriendInfoAll != null)
                onGetFriendInfoAll(info);
        }

        void client_onOnlineChanger(string qq, bool isOnline)
        {
            if (onOnlineChanger != null)
                onOnlineChanger(qq, isOnline);
        }

        /// <summary>
        /// 登陆失败
        /// </summary>
        void client_onLoginError(string qq,string note)
        {
            // The failed client is closed and removed, so a later LoginQQ for the same number
            // builds a new client; the error note is stored in Binds for the dialog to show.
            if (m_qqs.ContainsKey(qq))
            {
                QQClientOp client = m_qqs[qq];

                client.Close();

                m_qqs.Remove(qq);

                if (PRITETRA.Model.ToolBox.Binds.ContainsKey(qq))
                {
                    PRITETRA.Model.ToolBox.Binds[qq].IsOnline = false;
                    PRITETRA.Model.ToolBox.Binds[qq].Note = note;
                }

                // The dialog is refreshed only while it exists; the field becomes null once it
                // closes.
                if (m_frmBindList != null)
                    m_frmBindList.BindData();
            }
        }

        /// <summary>
        /// 天气预报--上层回调
        /// </summary>
        void client_onWeatherSuccessed(string weather)
        {
            if (onWeatherSuccessed != null)
                onWeatherSuccessed(weather);
        }

        /// <summary>
        /// 消息开始--上层回调
        /// </summary>
        void client_onStartMessage(string myQQ, string fromQQ, string myNick, string fromNick,bool isOnline)
        {
            if (onStartMessage != null)            
                onStartMessage(myQQ, fromQQ, myNick, fromNick, isOnline);
            
        }

        /// <summary>
        /// 接收消息--上层回调
        /// </summary>
        void client_onReceiveMessage(PRITETRA.Model.Message msg)
        {
            if (onReceiveMessage != null)
                onReceiveMessage(msg);
            
        }

        /// <summary>
        /// 登陆成功--上层回调
        /// </summary>
        void client_onQQUc( UserControl.QQUc qqUc)
        {
            if (onQQUc != null)
            {
                onQQUc(qqUc);
            }

            // Marks the account online under its QQ number as a string, the same key Binds uses;
            // this runs after the onQQUc subscribers have been called.
            PRITETRA.Model.ToolBox.Binds[qqUc.CurrQQ.QQ.ToString()].IsOnline = true; ;

            if (m_frmBindList != null)
                m_frmBindList.BindData();
        }

        /// <summary>
        /// 设置单个帐户的上线状态
        /// </summary>
        internal void SetSingStatus(string qq, QQStatus status)
        {
            if (m_qqs.ContainsKey(qq))
                m_qqs[qq].SetStatus(status);
        }

        /// <summary>
        /// 设置所有帐户的上线状态
        /// </summary>
        internal void SetStatus(QQStatus status)
        {
            // Each client in m_qqs receives the same status, whatever its own login state.
            foreach (QQClientOp client in m_qqs.Values)
            {
                client.SetStatus(status);
            }
        }


        /// <summary>
        /// 解除所有绑定
        /// </summary>
        internal void UnResourec()
        {
            QQClientOp client;
            // No entry is removed while Keys is enumerated, since changing the dictionary inside
            // foreach would throw InvalidOperationException; the whole dictionary is cleared after
            // the loop instead. Each account raises onUnBindQQ after its client is closed.
            foreach (string qq in m_qqs.Keys)
            {
                if (m_qqs.ContainsKey(qq))
                {
                    client = m_qqs[qq];
                    client.Close();

                    if (onUnBindQQ != null)
                        onUnBindQQ(qq);

                }
            }
            m_qqs.Clear();
            if (m_frmBindList != null)
            {
                m_frmBindList.Close();
            }
        }

        /// <summary>
        /// 绑定qq账号界面
        /// </summary>
        internal void ShowBindForm()
        {
            // A form's handlers are attached only when that form is created.
            // m_frmBindList_onCloseForm sets the field back to null, so the next call builds a new
            // form instead of reusing a closed one. ShowDialog blocks until the dialog is closed.
            if (m_frmBindList == null)
            {
                m_frmBindList = new Frm_BindList();
                m_frmBindList.onCloseForm += new FormClose(m_frmBindList_onCloseForm);
                m_frmBindList.onAddQQBind += new AddQQBindHandler(m_frmBindList_onAddQQBind);
                m_frmBindList.onModifyQQBind += new ModifyQQBindHandler(m_frmBindList_onModifyQQBind);
                m_frmBindList.onDelQQBind += new UnBindQQHandler(m_frmBindList_onDelQQBind);
                m_frmBindList.onLogin += new LoginQQHandler(m_frmBindList_onLogin);

                m_frmBindList.ShowDialog();
            }
            else
            {
                m_frmBindList.ShowDialog();
            }
        }

        /// <summary>
        /// 登陆qq帐户
        /// </summary>
        void m_frmBindList_onLogin(string QQ)
        {
            // Logging in reuses the add path, which starts a login only when the number is in
            // ToolBox.Binds and has no client yet.
            m_frmBindList_onAddQQBind(QQ);
        }

        /// <summary>
        /// 删除绑定
        /// </summary>
        void m_frmBindList_onDelQQBind(string QQ)
        {
            // The entry leaves ToolBox.Binds before DelBind runs, so the add and login paths
            // cannot start this number again until it is bound anew.
            if (PRITETRA.Model.ToolBox.Binds.ContainsKey(QQ))
                PRITETRA.Model.ToolBox.Binds.Remove(QQ);
            DelBind(QQ);
        }

        /// <summary>
        /// 修改绑定
        /// </summary>
        void m_frmBindList_onModifyQQBind(string oldQQ, string newQQ)
        {
            // The old account is closed and unbound before the new one is logged in; the new
            // number logs in only if it is already in ToolBox.Binds.
            DelBind(oldQQ);
            m_frmBindList_onAddQQBind(newQQ);
        }

        /// <summary>
        /// 删除绑定
        /// </summary>
        private void DelBind(string qq)
        {
            if (m_qqs.ContainsKey(qq))
            {
                QQClientOp client = m_qqs[qq];

                client.Close();

                m_qqs.Remove(qq);

                if (onUnBindQQ != null)
                    onUnBindQQ(qq);
            }

            if (m_frmBindList != null)
                m_frmBindList.BindData();

            // Every number other than "0" is parsed as an int, and its cluster chat windows are
            // closed through ClusterChatManager; this happens even when the number had no client
            // in m_qqs.
            if (qq != "0")
            {
                ClusterChatManager.CloseAllFrm(int.Parse(qq));
            }
        }

        /// <summary>
        /// 添加绑定
        /// </summary>
        void m_frmBindList_onAddQQBind(string QQ)
        {
            if (PRITETRA.Model.ToolBox.Binds.ContainsKey(QQ))
                LoginQQ(PRITETRA.Model.ToolBox.Binds[QQ]);
        }

        /// <summary>
        /// 关闭查看绑定界面
        /// </summary>
        void m_frmBindList_onCloseForm()
        {
            // Clearing the field makes ShowBindForm build a new form next time and stops refreshes
            // aimed at the closed one.
            m_frmBindList = null;
        }

        
    }
}
