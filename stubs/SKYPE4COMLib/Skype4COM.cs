// Stand-in for Skype4COM (SKYPE4COMLib), the COM interface of the Skype client running on the same
// machine. There is no Skype client (and no COM under Mono): this plain stand-in is a Skype client
// that runs signed in. Once attached it raises what it is told a contact does, as Skype would:
// Skype.Chat (a message comes in), Skype.Ring and Skype.HangUp (a call rings, and ends). Called
// members only.
using System;
using System.Collections.Generic;

namespace SKYPE4COMLib
{
    public enum TUserStatus { cusOnline, cusAway, cusDoNotDisturb, cusOffline }
    public enum TChatMessageStatus { cmsReceived }
    public enum TCallStatus { clsRinging, clsFinished }

    public class ChatMessage
    {
        public string FromHandle { get; internal set; }
        public string Body { get; internal set; }
        public DateTime Timestamp { get; internal set; }
    }

    public class Call
    {
        public int Id { get; internal set; }
        public string PartnerHandle { get; internal set; }
        public DateTime Timestamp { get; internal set; }
        public TCallStatus Status { get; internal set; }
    }

    public delegate void _ISkypeEvents_MessageStatusEventHandler(ChatMessage pMessage, TChatMessageStatus Status);
    public delegate void _ISkypeEvents_CallStatusEventHandler(Call pCall, TCallStatus Status);

    public class Skype
    {
        private static readonly List<Skype> s_Attached = new List<Skype>();
        private static readonly Dictionary<string, Call> s_Calls = new Dictionary<string, Call>();
        private static int s_CallId;

        /// <summary>The Skype account signed in: the machine's user.</summary>
        public string CurrentUserHandle { get { return Environment.UserName; } }
        public TUserStatus CurrentUserStatus { get; set; } = TUserStatus.cusOnline;

        public event _ISkypeEvents_MessageStatusEventHandler MessageStatus;
        public event _ISkypeEvents_CallStatusEventHandler CallStatus;

        public void Attach()
        {
            lock (s_Attached) if (!s_Attached.Contains(this)) s_Attached.Add(this);
        }

        public void Detach()
        {
            lock (s_Attached) s_Attached.Remove(this);
        }

        private static List<Skype> Attached()
        {
            lock (s_Attached) return new List<Skype>(s_Attached);
        }

        /// <summary>A contact's message comes in.</summary>
        public static void Chat(string fromHandle, string body)
        {
            ChatMessage message = new ChatMessage { FromHandle = fromHandle, Body = body, Timestamp = DateTime.Now };
            foreach (Skype skype in Attached()) skype.MessageStatus?.Invoke(message, TChatMessageStatus.cmsReceived);
        }

        /// <summary>A contact (or a phone number, "+...") calls.</summary>
        public static void Ring(string partnerHandle)
        {
            Call call;
            lock (s_Calls) s_Calls[partnerHandle] = call = new Call { Id = ++s_CallId, PartnerHandle = partnerHandle, Timestamp = DateTime.Now };
            foreach (Skype skype in Attached()) skype.CallStatus?.Invoke(call, call.Status = TCallStatus.clsRinging);
        }

        /// <summary>The call with that contact ends.</summary>
        public static void HangUp(string partnerHandle)
        {
            Call call;
            lock (s_Calls) { if (!s_Calls.TryGetValue(partnerHandle, out call)) return; s_Calls.Remove(partnerHandle); }
            foreach (Skype skype in Attached()) skype.CallStatus?.Invoke(call, call.Status = TCallStatus.clsFinished);
        }
    }
}
