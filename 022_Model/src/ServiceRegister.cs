/*
 * Carries a service's Jid and a flag for whether it uses the mail service, as an element named
 * ServiceRegister in namespace Faq:ServiceRegister. The two-argument constructor writes both
 * values through their property setters.
 */
using agsXMPP.Xml.Dom;
using agsXMPP;

namespace Model
{
    public class ServiceRegister : Element
    {
        public Jid ServiceJid
        {
            get { return GetTagJid("ServiceJid"); }
            set { SetTag("ServiceJid", value); }
        }
        public bool UseMailService
        {
            get { return GetTagBool("UseMailService"); }
            set { SetTag("UseMailService", value); }
        }

        public ServiceRegister()
        {
            this.TagName = "ServiceRegister";
            this.Namespace = "Faq:ServiceRegister";
        }

        public ServiceRegister(Jid serviceJid,bool useMailService)
        {
            this.TagName = "ServiceRegister";
            this.Namespace = "Faq:ServiceRegister";

            this.ServiceJid = serviceJid;
            this.UseMailService = useMailService;
        }
    }
}
