namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

    #endregion

    /// <summary>
    ///     An event, specifies a change of availability.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = DataContractInformation.Namespace)]
    public class StationAvailabilityEventData : MonitoringData
    {
        /// <summary>
        ///     Gets or sets the ploc availabilities.
        /// </summary>
        [DataMember]
        public List<PlocAvailabilityState> PlocAvailabilities { get; set; }

        /// <summary>
        /// Starts with an empty list so a newly built instance never has a null PlocAvailabilities.
        /// A deserialized instance may still end up with null, because the constructor does not run
        /// then.
        /// </summary>
        public StationAvailabilityEventData()
        {
            PlocAvailabilities = new List<PlocAvailabilityState>();
        }

        #region Public Methods and Operators

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        ///     A System.String that represents the current System.Object.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                // The header says AvailabilityCollection rather than the class name, so searches
                // on logs must use that tag.
                sb.AppendFormatSafeLine("[AvailabilityCollection]:");

                sb.AppendFormatSafeLine("PlocAvailabilities: {0}", this.PlocAvailabilities.Log());
                sb.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Like the other event types, this calls ConvertTimesToUTCBase, then converts the
        /// per-ploc times. A null list is skipped, but a null element inside the list
        /// would throw.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            this.ConvertTimesToUTCBase();

            if (PlocAvailabilities == null)
            {
                return;
            }

            foreach (PlocAvailabilityState plocAvailability in PlocAvailabilities)
            {
                plocAvailability.ConvertTimesToUTC();
            }
        }
    }
}
