/*
 * Carries the notice for an ended subscription: the manager, an end code, a reason text and the
 * culture of that text, all of them required data members.
 */
using System.Globalization;
using System.Runtime.Serialization;

using Cyretix.As.Oib.WS.Eventing.Types;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// A class to pass subscription ends to the target
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionEnd
    {
        public SubscriptionEnd()
        {
        }

        /// <summary>
        /// Defaults to SubscriptionEndCode.None with an empty reason and the culture current when
        /// the constructor runs.
        /// </summary>
        public SubscriptionEnd(SubscriptionManager manager)
            : this(manager, SubscriptionEndCode.None, string.Empty, CultureInfo.CurrentCulture)
        {
        }

        public SubscriptionEnd(SubscriptionManager manager, SubscriptionEndCode code, string reason)
            : this(manager, code, reason, CultureInfo.CurrentCulture)
        {
        }

        public SubscriptionEnd(SubscriptionManager manager, SubscriptionEndCode code, string reason, CultureInfo cultureinfo)
        {
            SubscriptionManager = manager;
            Code = code;
            Reason = reason;
            // A null culture falls back to the current culture, so this constructor never leaves
            // CultureInfo null.
            CultureInfo = cultureinfo ?? CultureInfo.CurrentCulture;
        }

        [DataMember(Name = nameof(SubscriptionManager), IsRequired = true)]
        public SubscriptionManager SubscriptionManager { get; set; }

        [DataMember(Name = nameof(Code), IsRequired = true)]
        public SubscriptionEndCode Code { get; set; }

        [DataMember(Name = nameof(CultureInfo), IsRequired = true)]
        public CultureInfo CultureInfo { get; set; }

        [DataMember(Name = nameof(Reason), IsRequired = true)]
        public string Reason { get; set; }
    }
}
