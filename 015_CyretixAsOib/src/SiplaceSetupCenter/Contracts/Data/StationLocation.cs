using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a station location of a station.<br/>
    /// Managed machines for example X-Series, a station location is a conveyor that bears a number of devices.<br/>
    /// Wave SMD machines: a station location is a shuttle system that bears a number of devices.
    /// </summary>
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class StationLocation
    {
        /// <summary>
        /// The location number matches the LocationNumber used in the move and register table
        /// requests.
        /// </summary>
        [DataMember]
        public int LocationNumber { get; set; }
        [DataMember]
        public int VerificationStatus { get; set; }
        /// <summary>
        /// The initializer applies only to instances built in code. A deserialized instance can
        /// hold null.
        /// </summary>
        [DataMember]
        public List<Device> Devices { get; set; } = new List<Device>();

        #region Overrides of Object

        /// <summary>
        /// Devices are rendered through Log(), so nested devices are logged as well.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LocationNumber: '{0}', ", LocationNumber);
                sb.AppendFormatSafe(" VerificationStatus: '{0}', ", VerificationStatus);
                sb.AppendFormatSafe(" Devices: '{0}', ", Devices.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
