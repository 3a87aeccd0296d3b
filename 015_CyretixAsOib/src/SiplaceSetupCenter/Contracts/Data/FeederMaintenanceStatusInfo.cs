using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Stores the maintenance status of a feeder
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class FeederMaintenanceStatusInfo : FeederLocation
    {
        /// <summary>
        /// ex. "PriorityToLowFeedingMeasures"
        /// </summary>
        [DataMember]
        public string Reason { get; set; }

        /// <summary>
        /// Possible values are 
        ///     Valid = 0,
        ///     NotAvailable = 1,
        ///     LotAlarm = 2
        /// </summary>
        [DataMember]
        public int ResultState { get; set; }


        #region To String

        /// <summary>
        ///     <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // The base summary of the feeder location comes first, so log lines for a feeder
                // start with where it is and then why it needs maintenance.
                ret.Append(base.ToString());
                // The format already begins with a comma, so the separator can appear twice after
                // the base text.
                ret.AppendFormatSafe(", ResultState: '{0}', ", ResultState);
                ret.AppendFormatSafe(", Reason: '{0}', ", Reason);
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
        
        #endregion
    }
}
