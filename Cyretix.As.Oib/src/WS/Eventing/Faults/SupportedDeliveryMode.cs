namespace Cyretix.As.Oib.WS.Eventing.Faults
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using Cyretix.As.Oib.WS.Eventing.Faults.Types;
    using Cyretix.As.Oib.WS.Eventing.Globals;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

    #endregion

    /// <summary>
    /// A SupportedDeliveryMode class.
    /// </summary>
    [DataContract(Namespace = WSEventing.NamespaceUri)]
    public class SupportedDeliveryMode
    {
        #region Constructors for the <see cref="SupportedDeliveryMode"/> client faults

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedDeliveryMode"/> class.
        /// This is used by the FaultException model for Serializing
        /// </summary>
        public SupportedDeliveryMode()
        {
            // The parameterless constructor sets Modes to an empty list, and an empty list means
            // every mode is accepted.
            this.Modes = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedDeliveryMode"/> class.
        /// </summary>
        /// <param name="modes"></param>
        public SupportedDeliveryMode(
            List<string> modes)
        {
            // The list is stored as given, not copied, so later changes by the caller affect this
            // check; null means everything is accepted.
            this.Modes = modes;
        }

        #endregion

        #region Data member fields

        /// <summary>
        /// Gets or sets the supported delivery modes.
        /// </summary>
        [DataMember(Name = "Modes",
            IsRequired = true)]
        public List<string> Modes
        {
            get;
            set;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Validates the mode and throws the appropriate fault if mode is not supported.
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="throwex">if set to <c>true</c> [throwex].</param>
        /// <returns></returns>
        public bool IsSupported(string mode, bool throwex)
        {
            //
            // No Delivery mode set or no delivery modes suported means supported.
            //
            if (this.Modes == null || this.Modes.Count == 0 || mode == null)
                return true;

            // Matching is exact and case-sensitive.
            if (this.Modes.Contains(mode))
                return true;

            if (throwex)
            {
                // The fault carries this instance, so the client receives the supported modes
                // list.
                throw new FaultException<SupportedDeliveryMode>(
                    this,
                    "The requested delivery mode is not supported.",
                    FaultCode.CreateSenderFaultCode(
                    DeliveryModeRequestedUnvailable.SubCode,
                    WSEventing.NamespaceUri));
            }

            return false;
        }
        
        #endregion
    }
}
