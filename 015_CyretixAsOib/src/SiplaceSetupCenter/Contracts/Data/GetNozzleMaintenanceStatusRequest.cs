using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Defines the GetNozzleMaintenanceStatus Request message
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetNozzleMaintenanceStatusRequest
    {
        /// <summary>
        /// Stores the nozzles request.
        /// </summary>
        [DataMember]
        public List<Nozzle> NozzlesRequest { get; set; }

        #region To String

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            // The request list has no initializer, so it is null until the caller assigns it.
            StringBuilder ret = new StringBuilder();

            try
            {
                // The logged text is passed as the format string, so braces within it reach the
                // formatter and a failure leaves the summary empty.
                ret.AppendFormatSafe("NozzlesRequest: " + NozzlesRequest.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
