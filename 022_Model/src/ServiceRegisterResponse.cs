/*
 * An XML element answering a service registration, with a grant flag tag and an optional
 * PaymentStandard child.
 */
using agsXMPP.Xml.Dom;

namespace Model
{
    public class ServiceRegisterResponse : Element
    {
        public PaymentStandard DefaultPaymentStandard
        {
            get
            {
                return SelectSingleElement<PaymentStandard>();
            }
            set
            {
                // Assigning appends another child rather than replacing one, so set this once per
                // response.
                AddChild(value);
            }
        }

        public bool IsRegisterGranted
        {
            get
            {
                return GetTagBool("IsRegisterGranted");
            }
            set
            {
                SetTag("IsRegisterGranted", value);
            }
        }

        public ServiceRegisterResponse()
        {
            TagName = "ServiceRegisterResponse";
            Namespace = "Faq:ServiceRegisterResponse";
        }
    }
}
