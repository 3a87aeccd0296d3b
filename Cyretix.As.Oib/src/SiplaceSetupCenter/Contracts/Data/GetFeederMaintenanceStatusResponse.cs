/*
 * Reply holding a list of feeder maintenance status entries, exchanged as a data contract and
 * rendered for logs by ToString.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetFeederMaintenanceStatusResponse
    {
        /// <summary>
        /// Neither an initializer nor a constructor sets this list, so it is null until a caller or
        /// the serializer assigns it.
        /// </summary>
        [DataMember]
        public List<FeederMaintenanceStatusInfo> FeederMaintenanceStatusInfos { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Exceptions while formatting are swallowed so that building a log line never throws
            // to the caller.
            try
            {
                sb.AppendFormatSafe("FeederMaintenanceStatusInfos: '{0}', ", FeederMaintenanceStatusInfos.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
