#region Using directives

using System;
using System.Globalization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.WS.Eventing.Types;

#endregion

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// SubscripitonEnd data contract.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionEnd
    {
        /// <summary>
        /// Default ctor.
        /// </summary>
        public SubscriptionEnd()
        {
        } // eof

        /// <summary>
        /// Ctor with only management identifier.
        /// </summary>
        /// <param name="manager"><see cref="SubscriptionManager"/></param>
        public SubscriptionEnd(SubscriptionManager manager)
            : this(manager, SubscriptionEndCode.None, String.Empty, System.Globalization.CultureInfo.CurrentCulture)
        {
        } // eof

        /// <summary>
        /// Ctor with most values filled, expect culture defaults to current.
        /// </summary>
        /// <param name="manager"><see cref="SubscriptionManager"/></param>
        /// <param name="code"><see cref="SubscriptionEndCode"/></param>
        /// <param name="reason">Textual description.</param>
        public SubscriptionEnd(SubscriptionManager manager, SubscriptionEndCode code, String reason)
            : this(manager, code, reason, CultureInfo.CurrentCulture)
        {
            
        } // eof

        /// <summary>
        /// Ctor with all filled.
        /// </summary>
        /// <param name="manager"><see cref="SubscriptionManager"/></param>
        /// <param name="code"><see cref="SubscriptionEndCode"/></param>
        /// <param name="reason">Text of description.</param>
        /// <param name="cultureinfo"><see cref="CultureInfo"/></param>
        public SubscriptionEnd(SubscriptionManager manager, SubscriptionEndCode code, String reason,
            CultureInfo cultureinfo)
        {
            // Manager and reason are not checked. A null manager or reason still gets through,
            // even though the data contract marks both as required.
            SubscriptionManager = manager;
            Code = code;
            Reason = reason;
            // A null culture falls back to the current culture, so CultureInfo, which the contract
            // marks as required, is never null after construction.
            CultureInfo = cultureinfo ?? CultureInfo.CurrentCulture;
        } // eof

        /// <summary>
        /// Element defined to hold the SubscriptionManager URI.
        /// </summary>
        /// <remarks>OIB implementation details.</remarks>
        [DataMember(Name = "SubscriptionManager", IsRequired = true)]
        public SubscriptionManager SubscriptionManager { get; set; }

        /// <summary>
        /// Code <see cref="Cyretix.As.Oib.WS.Eventing.Types.SubscriptionEndCode"/> property element
        /// identifying why a subscription was ended.
        /// </summary>
        [DataMember(Name = "Code", IsRequired = true)]
        public SubscriptionEndCode Code { get; set; }

        /// <summary>
        /// Mandatory Culture property element holding the locale specific reason value.
        /// </summary>
        [DataMember(Name = "CultureInfo", IsRequired = true)]
        public CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Human readable text in a locale identified by the Culture element.
        /// </summary>
        [DataMember(Name = "Reason", IsRequired = true)]
        public string Reason { get; set; }
    } // eof
}
