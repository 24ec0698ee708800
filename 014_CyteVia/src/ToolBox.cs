/*
 * Shared static state for the SMS module: the current Account and one TimeSendWorker. Start
 * creates a System.Threading.Timer that runs Tick at once and then every ten seconds on a pool
 * thread, and End disposes it and clears the pending set. Tick holds the m_Pending lock, which
 * also guards m_Timer, while it reloads messages from DBOperation, sends the due ones and saves
 * their new state. Exceptions are caught and logged, so one bad tick leaves the timer running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CyteVia.Model;
using CyteVia.Operation;
using IxdaVia;

namespace CyteVia
{
    /// <summary>
    /// 短信模块的公共对象: the bound account and the timed/cyclic sending worker.
    /// </summary>
    public static class ToolBox
    {
        /// <summary>
        /// Public static field, read and written without any locking.
        /// </summary>
        public static Account CruuAccount;

        public static readonly TimeSendWorker TimeSendMsg = new TimeSendWorker();
    }

    /// <summary>
    /// 定时/循环发送短信: every ten seconds it takes today's timed and cyclic messages still ahead
    /// (DBOperation.GetTimeSendMsg / GetCvcleMsg) and sends each one whose time has come. A sent
    /// timed message is turned off; a cyclic one records the day it was sent.
    /// </summary>
    public class TimeSendWorker
    {
        Timer m_Timer;
        /// <summary>
        /// Keyed by message Id, so reloading on every tick overwrites an entry instead of adding a
        /// second copy.
        /// </summary>
        readonly Dictionary<string, Message> m_Pending = new Dictionary<string, Message>();

        public void Start()
        {
            lock (m_Pending)
            {
                if (m_Timer == null)
                    m_Timer = new Timer(Tick, null, 0, 10000);
            }
        }

        public void End()
        {
            lock (m_Pending)
            {
                if (m_Timer != null)
                    m_Timer.Dispose();
                m_Timer = null;
                m_Pending.Clear();
            }
        }

        internal void Tick(object state)
        {
            // Ticks never overlap: if one takes longer than ten seconds, the next waits on this
            // lock.
            lock (m_Pending)
            {
                try
                {
                    DBOperation db = new DBOperation();
                    foreach (TimeSendMessage m in db.GetTimeSendMsg()) m_Pending[m.Id] = m;
                    foreach (CvcleMessage m in db.GetCvcleMsg())
                        if (m.LastDateTime.Date != DateTime.Today) m_Pending[m.Id] = m;
                    DateTime now = DateTime.Now;
                    // The loop walks over a copy because sent entries are removed from m_Pending
                    // inside it.
                    foreach (Message m in new List<Message>(m_Pending.Values))
                    {
                        TimeSendMessage timed = m as TimeSendMessage;
                        CvcleMessage cycle = m as CvcleMessage;
                        // A cyclic message is due at today's date plus the time of day of
                        // CvcleDateTime; with 08:30 it is due at 08:30 today, so a tick at
                        // 08:30:05 sends it.
                        DateTime due = timed != null ? timed.Date_Time : DateTime.Today + cycle.CvcleDateTime.TimeOfDay;
                        if (due > now)
                            continue;
                        m_Pending.Remove(m.Id);
                        List<string> tels = timed != null ? timed.TelNumber : cycle.TelNumber;
                        // A non-empty Dest wins; otherwise the numbers are joined with ';', so
                        // ["a","b"] gives "a;b" and a null list gives "".
                        string dest = timed != null && timed.Dest != "" ? timed.Dest : string.Join(";", (tels ?? new List<string>()).ToArray());
                        string result = new MessageOperation().SendMsg(0, dest, m.Content, now, "0", "", "");
                        // The send result is only logged; the message is marked as sent below
                        // whatever the result was.
                        Util.WriterLog("[" + now.ToString() + "]定时发送短信 " + dest + " 结果:" + result, "SMSLog.txt");
                        if (timed != null)
                        {
                            timed.IsAvailability = false;
                            db.ModiyTimeSendMessage(timed);
                        }
                        else
                        {
                            // Recording now makes the check above skip this message for the rest
                            // of the day.
                            cycle.LastDateTime = now;
                            db.ModiyCvcleMessage(cycle);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends this tick early; entries the loop had not reached stay
                    // pending for the next tick.
                    Util.WriterLog("[" + DateTime.Now.ToString() + "]定时发送短信异常" + ex.Message, "SMSLog.txt");
                }
            }
        }
    }
}
