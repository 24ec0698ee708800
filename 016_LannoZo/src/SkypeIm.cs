/*
 * Links the program to the local Skype client through its COM library. InitSkype creates the
 * client object and reports onSkypeNotInstall if COM creation fails; otherwise it loads the
 * binding state and attaches if already bound. ShowBindOp lets the user switch binding on or off.
 * Attaching subscribes to message and call status, attaches, and hands a new SkypeMainControl to
 * onSkypeCon; UnSkype undoes these steps and raises onSkypeClose. Each chat message is saved and
 * its sender listed, and calls are tracked by id in m_calls from ringing to their next status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataHandler;
using LannoZo.model;
using LannoZo.operation;
using SKYPE4COMLib;

namespace LannoZo
{
    public delegate void SkypeConHandler(SkypeMainControl skypeCon);
    public delegate void SkypeCloseHandler();
    public delegate void SkypeNotInstallHandler();

    /// <summary>
    /// Skype插件入口: binds the Skype client of this machine to the program, keeps the chats and
    /// calls it sees in ImDB (DbOp) and hands the main window the Skype panel.
    /// </summary>
    public class SkypeIm
    {
        private DbOp m_dbOp = new DbOp();
        private Skype m_skype;
        /// <summary>
        /// True between Attach and UnSkype. Both check it, so a repeated call does nothing.
        /// </summary>
        private bool m_attached;
        private SkypeMainControl m_control;
        /// <summary>
        /// Holds calls saved at ringing and not yet ended, keyed by Skype's call id. An entry is
        /// removed at the first later status for that id.
        /// </summary>
        private Dictionary<int, SkypeCall> m_calls = new Dictionary<int, SkypeCall>();

        /// <summary>Skype连接成功, with its panel</summary>
        public event SkypeConHandler onSkypeCon;
        /// <summary>Skype断开</summary>
        public event SkypeCloseHandler onSkypeClose;
        /// <summary>没有安装Skype</summary>
        public event SkypeNotInstallHandler onSkypeNotInstall;

        /// <summary>
        /// 初始化: without Skype installed onSkypeNotInstall is raised; a bound Skype is attached.
        /// </summary>
        public void InitSkype()
        {
            try
            {
                // COM creation throws COMException when the client's library cannot be created. In
                // that case m_skype stays null, which ShowBindOp checks.
                m_skype = new Skype();
            }
            catch (COMException)
            {
                if (onSkypeNotInstall != null) onSkypeNotInstall();
                return;
            }
            // The bound flag is read only after InitBind.
            m_dbOp.InitBind();
            if (Util.SkypeCon.IsBindJallevio)
                Attach();
        }

        /// <summary>
        /// 绑定或解除绑定, as the user confirms.
        /// </summary>
        public void ShowBindOp()
        {
            if (m_skype == null) return;
            if (!Util.SkypeCon.IsBindJallevio)
            {
                if (MessageBox.Show("绑定后Skype的聊天和通话记录会保存在本程序中，你确定要绑定Skype吗？", "Skype绑定", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // The choice is stored before attaching or detaching.
                m_dbOp.BindOperation(true);
                Attach();
            }
            else
            {
                if (MessageBox.Show("你确定要解除Skype的绑定吗？", "Skype绑定", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                m_dbOp.BindOperation(false);
                UnSkype();
            }
        }

        /// <summary>
        /// 设置Skype的状态 (only while attached).
        /// </summary>
        public void SetStatus(SkypeStatusType status)
        {
            if (!m_attached) return;
            // Busy and DND both map to do-not-disturb; any value not listed sets the user offline.
            switch (status)
            {
                case SkypeStatusType.Online:
                    m_skype.CurrentUserStatus = TUserStatus.cusOnline;
                    break;
                case SkypeStatusType.Away:
                    m_skype.CurrentUserStatus = TUserStatus.cusAway;
                    break;
                case SkypeStatusType.Busy:
                case SkypeStatusType.DND:
                    m_skype.CurrentUserStatus = TUserStatus.cusDoNotDisturb;
                    break;
                default:
                    m_skype.CurrentUserStatus = TUserStatus.cusOffline;
                    break;
            }
        }

        /// <summary>
        /// 结束Skype的使用: detaches from Skype and tells the main window to drop the panel.
        /// </summary>
        public void UnSkype()
        {
            if (!m_attached) return;
            // The same handler methods are removed here that Attach added, before Detach.
            m_skype.MessageStatus -= new _ISkypeEvents_MessageStatusEventHandler(m_skype_MessageStatus);
            m_skype.CallStatus -= new _ISkypeEvents_CallStatusEventHandler(m_skype_CallStatus);
            m_skype.Detach();
            m_attached = false;
            // The panel reference is dropped, so a later Attach builds a new one.
            m_control = null;
            if (onSkypeClose != null) onSkypeClose();
        }

        private void Attach()
        {
            if (m_attached) return;
            m_skype.MessageStatus += new _ISkypeEvents_MessageStatusEventHandler(m_skype_MessageStatus);
            m_skype.CallStatus += new _ISkypeEvents_CallStatusEventHandler(m_skype_CallStatus);
            m_skype.Attach();
            m_attached = true;
            // A fresh panel is built for every attach, and it loads the existing records from ImDB
            // itself.
            m_control = new SkypeMainControl(m_dbOp);
            if (onSkypeCon != null) onSkypeCon(m_control);
        }

        /// <summary>收到聊天消息: kept, and its contact listed.</summary>
        void m_skype_MessageStatus(ChatMessage pMessage, TChatMessageStatus Status)
        {
            // Each notification is saved, whatever its Status.
            SkypeMsg msg = new SkypeMsg();
            msg.FromSkype = pMessage.FromHandle;
            msg.ChatTime = pMessage.Timestamp;
            msg.Body = pMessage.Body;
            m_dbOp.SaveChat(msg);
            // The panel adds the sender or, if the sender is already listed and selected, reloads
            // its records.
            m_control.AddContact(msg.FromSkype);
        }

        /// <summary>通话: kept when it rings, its end written when it finishes.</summary>
        void m_skype_CallStatus(Call pCall, TCallStatus Status)
        {
            SkypeCall call;
            // Only ringing creates a record, always of type Receive, with the current user's
            // handle and the partner's handle.
            if (Status == TCallStatus.clsRinging)
            {
                call = new SkypeCall(pCall.Id.ToString(), m_skype.CurrentUserHandle, pCall.PartnerHandle, CallType.Receive);
                call.Call_Status = CallStatus.Ringing;
                m_calls[pCall.Id] = call;
                m_dbOp.SaveCall(call);
            }
            else if (m_calls.TryGetValue(pCall.Id, out call))
            {
                m_calls.Remove(pCall.Id);
                call.CallEndDateTime = DateTime.Now;
                call.Call_Status = CallStatus.Finished;
                m_dbOp.ModifyCall(call);
            }
            else
                return;
            // The panel lists the call's FromSkype, or refreshes it if that contact is selected.
            m_control.AddContact(call.FromSkype);
        }
    }
}
