namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring
{
    #region

    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

    #endregion

    /// <summary>
    ///     Specifies an error that occurred at a feeder.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = DataContractInformation.Namespace)]
    public class FeederErrorEventData : MonitoringData
    {
        /// <summary>
        ///     Gets or sets the details.
        /// </summary>
        [DataMember]
        public ErrorData Details { get; set; }

        /// <summary>
        ///     Gets or sets the location.
        /// </summary>
        [DataMember]
        public FeederLocation Location { get; set; }

        /// <summary>
        /// Converts the base event times first and then those of Details; a null Details is
        /// skipped. Location holds no times that are converted here.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            Details?.ConvertTimesToUTCBase();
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
                sb.AppendFormatSafeLine("[FeederErrorEventData]:");

                // Location and Details go through their own ToString; a null value formats as
                // empty text.
                sb.AppendFormatSafeLine("Location: {0}", this.Location);
                sb.AppendFormatSafeLine("Details: {0}", this.Details);
                // The base class text is appended after this class's own fields.
                sb.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
