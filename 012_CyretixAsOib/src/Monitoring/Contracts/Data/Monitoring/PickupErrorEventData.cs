/*
 * Wraps a PickupError as a serializable monitoring event. FillNewPropertiesForOldMonService and
 * ConvertTimesToUTC forward to that PickupError when it is set. ToString builds a multi-line log
 * text from the header, the error and the base class's text.
 */
namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring
{
    #region

    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    #endregion

    /// <summary>
    ///     The pickup error event data.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = DataContractInformation.Namespace)]
    public class PickupErrorEventData : MonitoringData
    {
        /// <summary>
        ///     Holds information about the error:
        ///     Pickup Error, Placement Error.
        /// </summary>
        [DataMember]
        public PickupError PickupError;

        /// <summary>
        /// Calls no base method; with a null PickupError the call does nothing.
        /// </summary>
        public override void FillNewPropertiesForOldMonService()
        {
            PickupError?.FillNewPropertiesForOldMonService();
        }

        public void ConvertTimesToUTC()
        {
            // Base-class times are converted before the nested error's, and a null PickupError
            // leaves only the base converted.
            ConvertTimesToUTCBase();
            PickupError?.ConvertTimesToUTC();
        }

        #region Public Methods and Operators

        /// <summary>
        ///     The to string.
        /// </summary>
        /// <returns>
        ///     The <see cref="string" />.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            // Any exception while formatting is swallowed, so the text appended up to that point
            // is returned.
            try
            {
                sb.AppendFormatSafeLine("[PickupErrorEventData]:");

                sb.AppendFormatSafeLine("PickupError: {0}", this.PickupError);

                // The base class's text follows this class's fields.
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
