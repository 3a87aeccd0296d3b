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
    /// A SupportedDialect class.
    /// </summary>
    [DataContract(Namespace = WSEventing.NamespaceUri)]
    public class SupportedDialect
    {
        #region Constructors for the <see cref="SupportedDialect"/> client faults

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedDialect"/> class.
        /// This is used by the FaultException model for Serializing
        /// </summary>
        public SupportedDialect()
        {
            // Starts with an empty list, which in IsSupported means filtering is not supported.
            this.Dialects = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedDialect"/> class.
        /// </summary>
        /// <param name="dialects"></param>
        public SupportedDialect(
            List<string> dialects)
        {
            // The list is stored as given; a null here makes IsSupported throw
            // NullReferenceException for any non-empty dialect.
            this.Dialects = dialects;
        }
        
		/// <summary>
        /// Initializes a new instance of the <see cref="SupportedDialect"/> class.
        /// </summary>
        /// <param name="dialects"></param>
        public SupportedDialect(params string[] dialects) : this()
        {
			// Duplicates are kept as passed.
			foreach(string dialect in dialects)
			{
				Dialects.Add(dialect);
			}
        }
        #endregion

        #region Data member fields

        /// <summary>
        /// Gets or sets the supported filter dialects.
        /// </summary>
        [DataMember(Name = "Dialects",
            IsRequired = true)]
        public List<string> Dialects
        {
            get;
            set;
        }

        #endregion
        
        #region Methods
        /// <summary>
        /// Validates the dialect and throws the appropriate fault if dialect is not supported.
        /// </summary>
        /// <param name="dialect"></param>
        /// <param name="throwex">if set to <c>true</c> [throwex].</param>
        /// <returns></returns>
        public bool IsSupported(string dialect, bool throwex)
        {
            // Requesting no filter is always accepted, even if no dialects are configured.
            if (string.IsNullOrEmpty(dialect))
            {
                return true;
            }

            // An empty list is treated as filtering not supported at all, which differs from the
            // delivery-mode rule where empty means all are accepted.
            if (this.Dialects.Count == 0)
            {
                if (throwex)
                {
                    throw new FaultException<SupportedDialect>(
                        this,
                        "Filtering is not supported.",
                        FaultCode.CreateSenderFaultCode(
                        FilteringNotSupported.SubCode,
                        WSEventing.NamespaceUri));
                }
                return false;
            }

            // Matching is exact and case-sensitive.
            if (this.Dialects.Contains(dialect))
            {
                return true;
            }

            if (throwex)
            {
                // The fault carries this instance so the sender sees the dialects that are
                // accepted.
                throw new FaultException<SupportedDialect>(
                    this,
                    "The requested filter dialect is not supported.",
                    FaultCode.CreateSenderFaultCode(
                    FilteringRequestedUnavailable.SubCode,
                    WSEventing.NamespaceUri));
            }

            return false;
        }
        
        #endregion
    }
}
