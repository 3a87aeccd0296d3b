namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// PassmodeCollection :
    /// This class gathers data concerning the passmode of the station
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "PassmodeCollection")]
    [Serializable]
    public class PassmodeCollection : MonitoringData {

        #region Members

        /// <summary>
        /// Can be null after deserialization; the fill method checks for that.
        /// </summary>
        [DataMember(Order = 0)]
        public List<PassmodeLocation> PassmodeStates;
        /// <summary>
        /// An older sender that omits this Order 1 member leaves it at default(DateTime), which
        /// ToUtc then converts.
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime StationTime;

        #endregion Members

        #region Methods

        /// <summary>
        /// Fills the new properties for old mon service.
        /// </summary>
        public override void FillNewPropertiesForOldMonService()
        {
            if (this.PassmodeStates != null)
            {
                foreach (var p in this.PassmodeStates)
                {
                    p.FillNewPropertiesForOldMonService();
                }
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            try {
                builder.AppendFormatSafeLine("[PassmodeCollection]:");
                builder.AppendFormatSafeLine("StationTime: {0}", this.StationTime);
                builder.AppendFormatSafeLine("PassmodeStates: {0}", this.PassmodeStates.Log());
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch { }
            return builder.ToString();
        }

        /// <summary>
        /// Converts the base times and StationTime only; PassmodeLocation entries carry no times of
        /// their own here.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            StationTime = StationTime.ToUtc();
        }

        #endregion Methods
    }
}
