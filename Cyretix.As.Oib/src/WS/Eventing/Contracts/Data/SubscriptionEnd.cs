/*
 * SubscriptionEnd message body: the subscription manager whose subscription ended, an end code, a
 * reason text and the culture of that reason, all marked required for serialization. The shorter
 * constructors chain to the four-argument one, supplying SubscriptionEndCode.None, an empty reason
 * and the current culture as defaults.
 */
using System.Globalization;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace ="http://schemas.xmlsoap.org/ws/2004/08/eventing", Name ="SubscriptionEnd")]
    public class SubscriptionEnd
    {
        public SubscriptionEnd()
        {
        }

        public SubscriptionEnd(SubscriptionManager manager):this(manager, WS.Eventing.Types.SubscriptionEndCode.None, string.Empty, CultureInfo.CurrentCulture)
        {
        }

        /// <summary>
        /// Supplying only a code and reason uses the caller's current culture for the reason.
        /// </summary>
        public SubscriptionEnd(SubscriptionManager manager, Types.SubscriptionEndCode code, string reason):this(manager, code, reason, CultureInfo.CurrentCulture)
        {
        }

        public SubscriptionEnd(SubscriptionManager manager, Types.SubscriptionEndCode code, string reason, CultureInfo cultureinfo)
        {
            SubscriptionManager = manager;
            Code = code;
            Reason = reason;
            CultureInfo = cultureinfo ?? CultureInfo.CurrentCulture; // If it is null, it is set to the current culture
        }

        [DataMember(IsRequired = true, Name = "SubscriptionManager")]
        public SubscriptionManager SubscriptionManager { get; set; }

        [DataMember(IsRequired = true, Name = "Code")]
        public WS.Eventing.Types.SubscriptionEndCode Code { get; set; }

        /// <summary>
        /// IsRequired makes deserialization fail when the element is absent.
        /// </summary>
        [DataMember(IsRequired = true, Name = "CultureInfo")]
        public CultureInfo CultureInfo { get; set; }

        [DataMember(IsRequired = true, Name = "Reason")]
        public string Reason { get; set; }
    }
}
