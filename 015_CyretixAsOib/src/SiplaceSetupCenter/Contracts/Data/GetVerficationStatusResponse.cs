/*
 * Maps machine ids to Station objects for verification state. The id-taking constructor seeds each
 * requested id with null, so every requested id appears as a key.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetVerficationStatusResponse
    {
        /// <summary>
        /// String keys to Station values. It starts empty when the object is constructed in code.
        /// </summary>
        [DataMember]
        public Dictionary<string, Station> VerificationStateStations { get; set; } = new Dictionary<string, Station>();

        public GetVerficationStatusResponse() { }

        public GetVerficationStatusResponse(IList<string> machineIds)
        {
            // A null list leaves the map empty, and a duplicate id collapses onto one key. Any
            // IList works, for example an array of ids.
            if (machineIds != null)
                foreach (string machineId in machineIds)
                    VerificationStateStations[machineId] = null; //Pre-Initialize with null
            
        }

        #region To String

        /// <summary>
        /// Follows the same pattern as the other overrides: a swallowed exception yields the text
        /// built so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                ret.AppendFormatSafe("VerificationStateStations: '{0}', ", VerificationStateStations.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
