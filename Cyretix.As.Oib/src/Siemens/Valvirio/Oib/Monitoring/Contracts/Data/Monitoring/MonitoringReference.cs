namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// MonitoringReference:
    /// Simple class representing a reference ID.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "MonitoringReference")]
    [System.SerializableAttribute()]
    public class MonitoringReference {

        #region Members

        /// <summary>
        /// Legacy 32-bit id, superseded by Reference_Long; ReferenceId falls back to it when the
        /// long is 0.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use Reference_Long instead")]
        public int Reference;

        [DataMember(Order = 1)]
        public long Reference_Long { get; set; }

        #endregion Members

        /// <summary>
        /// True when both ids are 0, for example Reference 0 and Reference_Long 0; a negative
        /// legacy id still counts as present.
        /// </summary>
        public bool ContainsBuggyReference => ReferenceId == 0;

        /// <summary>The reference identifier to use.</summary>
        public long ReferenceId => Reference_Long != 0 ? Reference_Long : Reference;

        #region Methods

        /// <summary>
        /// Fills the new properties for old mon service.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // Copies only positive legacy ids, whereas ReferenceId also accepts negative ones; a
            // negative value stays only readable through the fallback.
            if (Reference_Long == 0 && Reference > 0)
            {
                Reference_Long = Reference;
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            try {
                builder.AppendFormatSafeLine("[MonitoringReference]:");
                builder.AppendFormatSafeLine("Reference: {0}", this.ReferenceId);
            }
            catch { }
            return builder.ToString();
        }

        #endregion Methods
    }
}
