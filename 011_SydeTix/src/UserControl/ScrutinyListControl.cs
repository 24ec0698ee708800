/*
 * Holds the open session monitors, one ScrutinyControl per agent and visitor pair, keyed by
 * Util.CheckIsWebJid of the agent jid followed by that of the visitor jid. AddScrutiny creates and
 * registers a monitor. OkScrutiny, AddChatContent, StopSession and CloseScrutiny then find it by
 * the same key to start it, feed it chat text, mark it stopped or dispose it. Each monitor's
 * close, over and forward events come back through private handlers and are raised again as this
 * control's events, carrying only the visitor jid. RestDisplay lays the monitors side by side and
 * runs again on add, on panel resize and after a close that leaves monitors open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using agsXMPP;
using agsXMPP.protocol.client;
using Model;
using IxdaVia;

namespace SydeTix.UserControl
{
    /// <summary>
    /// 监控列表
    /// </summary>
    public partial class ScrutinyListControl : DevExpress.XtraEditors.XtraUserControl
    {
        public ScrutinyListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every method builds the key the same way with the agent part first, so a lookup finds a
        /// pair only when both jids are passed in the same roles as when it was added.
        /// </summary>
        Dictionary<string, ScrutinyControl> m_Scrutinys = new Dictionary<string, ScrutinyControl>();


        /// <summary>
        /// 总的监控中的会话数
        /// </summary>
        /// <returns></returns>
        public int GetScrutinyCount()
        {
            return m_Scrutinys.Count;
        }

        /// <summary>
        /// 检测当前jid对应的用户监控是否已经开启
        /// </summary>
        /// <param name="jid"></param>
        /// <returns></returns>
        public bool IsOpen(Jid agentJid, Jid jid)
        {
            if (m_Scrutinys.ContainsKey(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(jid.ToString()))) return true;
            else return false;
        }

        /// <summary>
        /// 添加会话监控
        /// </summary>
        /// <param name="jid"></param>
        public void AddScrutiny(Jid jid, string SyNaickName, string SnNickName, Jid agentJid, bool isRequestUser)
        {
            // Dictionary.Add throws on a key already present, so IsOpen should be checked before
            // opening a monitor for a pair.
            ScrutinyControl scrutiny = new ScrutinyControl(SyNaickName, SnNickName, agentJid, isRequestUser);
            // The visitor jid kept in Name is sent later by CloseScruinyAll as the userJid
            // attribute.
            scrutiny.Name = jid.ToString();
            scrutiny.onCloseEvent +=new ScrutinyControl.PuHandle(scrutiny_onCloseEvent);
            scrutiny.onOverSession += new ScrutinyControl.PuHalder(scrutiny_onOverSession);
            scrutiny.onFwordSession += new ScrutinyControl.PuHalder(scrutiny_onFwordSession);
            m_Scrutinys.Add(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(jid.ToString()),scrutiny);
            // The count is at least one after the Add, so RestDisplay never divides by zero here.
            RestDisplay();
        }

        void scrutiny_onFwordSession(Jid jid)
        {
            // Raised again with the same jid; when nothing is subscribed the notice is dropped.
            if (onFwordSession != null) onFwordSession(jid);
        }

        void scrutiny_onOverSession(Jid jid)
        {
            if (onOverSession != null) onOverSession(jid);
        }

        /// <summary>
        /// 开启会话监控
        /// </summary>
        /// <param name="agentJid">客服编号</param>
        /// <param name="userJid">访客编号</param>
        /// <param name="ChatContent">会话主体信息</param>
        public void OkScrutiny(Jid agentJid, Jid userJid, string ChatContent)
        {
            // A pair that was never added or has already been closed yields null, so the null
            // check below skips a missing session.
            ScrutinyControl scrutiny;
            m_Scrutinys.TryGetValue(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(userJid.ToString()), out scrutiny);
            if (scrutiny != null)
            {
                scrutiny.StartScrutiny(ChatContent);
            }       
        }
        /// <summary>
        /// 添加会话消息
        /// </summary>
        /// <param name="agentJid"></param>
        /// <param name="userJid"></param>
        /// <param name="ChatContent"></param>
        public void AddChatContent(Jid agentJid, Jid userJid, string ChatContent)
        {
            // A null text is ignored, and so is a pair that has no monitor.
            if (ChatContent != null)
            {
                ScrutinyControl scrutiny;
                m_Scrutinys.TryGetValue(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(userJid.ToString()), out scrutiny);
                if (scrutiny != null)
                {
                    scrutiny.AddChatContent(ChatContent);
                }       
            }    
        }
        /// <summary>
        /// 关闭监控
        /// </summary>
        /// <param name="agentJid"></param>
        /// <param name="userJid"></param>
        public void CloseScrutiny(Jid agentJid, Jid userJid)
        {
            // The pair must already be registered, because the dictionary indexer throws
            // KeyNotFoundException for an absent key. The panel is not laid out again here, so the
            // remaining monitors keep their widths until the next add, resize or close event.
            ScrutinyControl scrutiny = m_Scrutinys[Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(userJid.ToString())];
            if (scrutiny != null)
            {
                scrutiny.Dispose();
                if (m_Scrutinys.ContainsKey(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(userJid.ToString()))) m_Scrutinys.Remove(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(userJid.ToString()));
            }
        }
        /// <summary>
        /// 关闭全部监控
        /// </summary>
        public void CloseScruinyAll()
        {
            // One IQ is built and then retargeted for each monitor: To becomes that monitor's
            // agent, and userJid its visitor, added on the first pass and overwritten after that.
            // Nothing is removed from the dictionary here.
            agsXMPP.protocol.client.IQ outIq = new IQ(IqType.set);
            outIq.GenerateId();
            // typeof(...).Name gives the attribute name "FaqIqType", and its value is the
            // ScrutinyMsg enum name.
            outIq.Attributes.Add(typeof(Model.FaqIqType).Name, Model.FaqIqType.ScrutinyMsg.ToString());
            foreach (ScrutinyControl v in m_Scrutinys.Values)
            {
                outIq.To = v.AgentJid;
                if(outIq.HasAttribute("userJid"))outIq.SetAttribute("userJid",v.Name);
                else outIq.Attributes.Add("userJid", v.Name);
                AgsConnection.CurrentAgsConnection.Send(outIq);
            }
        }

        void scrutiny_onCloseEvent(Jid agentJid, Jid jid)
        {
            // Removes the pair, lays the panel out again only if monitors remain because
            // RestDisplay divides by the count, then passes only the visitor jid on to
            // subscribers.
            if(m_Scrutinys.ContainsKey(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(jid.ToString()))) m_Scrutinys.Remove(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(jid.ToString()));
            if (m_Scrutinys.Count > 0) RestDisplay();
            if (onCloseEvent != null) onCloseEvent(jid);
        }

        /// <summary>
        /// 重绘监控显示控件
        /// </summary>
        public void RestDisplay()
        {
            // Leaves a 5-pixel gap before, between and after the monitors. For example, with a
            // panel 182 wide and 150 high and two monitors, w = 182 - 15 = 167, s = 83 and h =
            // 140, so the monitors sit at x = 5 and x = 93.
            int w = panelScrutiny.Width - ((m_Scrutinys.Count + 1)*5);
            int h = panelScrutiny.Height - 10;
            int s = w / m_Scrutinys.Count;
            // Clearing the panel and adding every monitor again makes the panel's children match
            // the dictionary exactly.
            panelScrutiny.Controls.Clear();
            System.Drawing.Point pPoint = new System.Drawing.Point(5, 5);
            foreach (ScrutinyControl v in m_Scrutinys.Values)
            {
                v.Width = s;
                v.Height = h;
                v.Location = pPoint;
                pPoint.X += s+5;
                panelScrutiny.Controls.Add(v);
            }
        }

        //重定向大小
        private void panelScrutiny_Resize(object sender, EventArgs e)
        {
            // The guard is needed because RestDisplay divides by the count.
            if(m_Scrutinys.Count > 0)RestDisplay();
        }

        public delegate void PuHandler(Jid jid);
        public event PuHandler onOverSession;
        public event PuHandler onFwordSession;
        public event PuHandler onCloseEvent;

        /// <summary>
        /// 停止会话
        /// </summary>
        /// <param name="agentJid"></param>
        /// <param name="userJid"></param>
        public void StopSession(Jid agentJid, Jid userJid)
        {
            // The monitor stays registered after it is stopped, so it still counts in
            // GetScrutinyCount and GetSessionIngNum until it is closed.
            if (m_Scrutinys.ContainsKey(Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(userJid.ToString())))
            {
                ScrutinyControl scrutiny = m_Scrutinys[Util.CheckIsWebJid(agentJid.ToString()) + Util.CheckIsWebJid(userJid.ToString())];
                scrutiny.SetDisplayInfo("此会话已经停止,监控结束.");
            }
        }

        /// <summary>
        ///  获取当前监控中的会话数
        /// </summary>
        /// <returns></returns>
        public int GetSessionIngNum()
        {
            // Returns the same value as GetScrutinyCount.
            return m_Scrutinys.Count;
        }
    }
}
