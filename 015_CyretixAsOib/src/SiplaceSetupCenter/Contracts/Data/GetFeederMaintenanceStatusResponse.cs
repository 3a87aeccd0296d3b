using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Defines the GetFeederMaintenanceStatus Response message
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetFeederMaintenanceStatusResponse
    {
        /// <summary>
        /// Stores the feeder maintenance infos.
        /// </summary>
        [DataMember]
        public List<FeederMaintenanceStatusInfo> FeederMaintenanceStatusInfos { get; set; }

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
                // The list has no initializer, so it stays null until set and Log() has to cope
                // with null.
                ret.AppendFormatSafe("FeederMaintenanceStatusInfos: '{0}', ", FeederMaintenanceStatusInfos.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
        
        #endregion
    }
}
