using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Defines the GetNozzleMaintenanceStatus Response message
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetNozzleMaintenanceStatusResponse
    {
        /// <summary>
        /// Stores the nozzles respose state.
        /// </summary>
        [DataMember]
        public List<NozzleState> NozzlesResponse { get; set; }

        #region To String

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // The logged text is passed as the format string, so braces within it can make the
                // format fail; the catch then returns empty text.
                ret.AppendFormatSafe("NozzlesResponse: " + NozzlesResponse.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
