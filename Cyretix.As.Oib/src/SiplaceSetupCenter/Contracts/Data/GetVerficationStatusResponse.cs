/*
 * Reply mapping machine ids to Station verification states. The id-list constructor pre-registers
 * each requested id with a null station, and ToString renders the map for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetVerficationStatusResponse
    {
        [DataMember]
        public Dictionary<string, Station> VerificationStateStations { get; set; } = new Dictionary<string, Station>();

        public GetVerficationStatusResponse() { }
        /// <summary>
        /// Takes any IList, not only List. Each id becomes a key with a null value, so unanswered
        /// machines still appear. The ids "M1", "M2", "M1" give two null entries. A null id makes
        /// the indexer throw ArgumentNullException, and a null list leaves the map empty.
        /// </summary>
        public GetVerficationStatusResponse(IList<string> machineIds)
        {
            if (machineIds != null)
            {
                foreach (var machineId in machineIds)
                {
                    VerificationStateStations[machineId] = null;
                }
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("VerificationStateStations: '{0}', ", VerificationStateStations.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
