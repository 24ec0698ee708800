// Customer mail (part of the service stand-in, ServiceHost.cs): the product's mail service, which the
// client knows as email_<service account> with resource email (ComEMails), logs in beside the service
// (stubs/start registers it with the service account's password). It hands a customer's mail to an
// agent, and keeps what the agent reports back when he has handled it.
// Control line: "mail <agent jid> <from address> <subject> <text>" sends the agent (the full Jid
// online for a bare one) message ForwardEmailToAgent with the mail (Email, Faq:Email), e.g.
//     echo "mail 1001_100_800@localhost customer@example.com 咨询 请回电话" >/dev/udp/127.0.0.1/5072
// The agent's archive of a mail (message EmailReponse, EmailResponse) is kept as one line of
// $AGENT_STUBS_RUN/service/mail-archive: EmailID#ServiceStartTime#ServiceFinishTime#ServiceMemo.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;

static partial class ServiceHost
{
    static XmppClientConnection s_Mail;

    static void RegisterMail()
    {
        string[] service = ServiceAccount();
        s_Mail = Login("email_" + service[0], service[1], "email");
        s_Mail.OnLogin += delegate { Log("mail service logged in as email_" + service[0]); };
        s_Mail.OnMessage += OnMessage;
        s_Mail.Open();
        ControlHandlers["mail"] = w =>
        {
            for (int i = 0; i < 100 && s_Mail.XmppConnectionState != XmppConnectionState.SessionStarted; i++) Thread.Sleep(100);
            Element mail = new Element("Email") { Namespace = "Faq:Email" };
            mail.SetTag("MailId", Guid.NewGuid().ToString());
            mail.SetTag("EmailFrom", w[1]);
            mail.SetTag("EmailFromName", w[1]);
            mail.SetTag("EmailTitle", w[2]);
            mail.SetTag("EmailContext", string.Join(" ", w.Skip(3)));
            mail.SetTag("EmailReceivedTime", DateTime.Now.ToString());
            Message forward = new Message(Agent(w[0]));
            forward.Attributes.Add("FaqMessageType", "ForwardEmailToAgent");
            forward.AddChild(mail);
            s_Mail.Send(forward);
        };
        MessageHandlers["EmailReponse"] = msg =>
        {
            Element response = msg.SelectSingleElement("EmailResponse");
            File.AppendAllText(Path.Combine(s_Run, "mail-archive"), string.Join("#", new[] { "EmailID", "ServiceStartTime", "ServiceFinishTime", "ServiceMemo" }
                .Select(t => response.GetTag(t) ?? "")) + Environment.NewLine);
        };
    }
}
