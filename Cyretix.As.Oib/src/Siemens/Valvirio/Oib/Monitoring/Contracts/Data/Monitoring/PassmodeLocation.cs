namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// PassmodeLocation :
    /// This class gathers data concerning the passmode of the station
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "PassmodeLocation")]
    [System.SerializableAttribute()]
    public class PassmodeLocation : ProcessingLocationAddress {

        #region Members

        /// <summary>
        /// Replacement for the legacy enum; a value of 0 is treated as unset by the fill method
        /// below.
        /// </summary>
        [DataMember(Order = 1)]
        public int PassmodeStatusInt;
        [DataMember(Order = 0)]
        [Obsolete("Please use PassmodeStatusInt instead")]
        public PassmodeStatusType PassmodeStatusType;
        #endregion Members

        #region Methods

        /// <summary>
        /// Fills the new properties for old mon service.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // The base address fields are carried over first, then this class's own status.
            base.FillNewPropertiesForOldMonService();
            // A legacy enum with numeric value 3 and PassmodeStatusInt 0 yields 3; a nonzero int
            // already set is kept.
            if (this.PassmodeStatusInt == 0 && this.PassmodeStatusType != 0)
            {
                this.PassmodeStatusInt = (int)this.PassmodeStatusType;
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            try {
                builder.AppendFormatSafeLine("[PassmodeLocation]:");
                builder.AppendFormatSafeLine("PassmodeStatusInt: {0}", this.PassmodeStatusInt);
                // Appends the base address text after this class's fields.
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch { }
            return builder.ToString();
        }

        #endregion Methods
    }
}
