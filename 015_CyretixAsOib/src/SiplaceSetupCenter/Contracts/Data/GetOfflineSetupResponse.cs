/*
 * Returns the machine setups for an offline-setup request and formats them for logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetOfflineSetupResponse
    {
        /// <summary>
        /// Not initialized, so it stays null until something assigns it.
        /// </summary>
        [DataMember]
        public List<MachineSetup> MachineSetups { get; set; }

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
                // The whole list goes through the Log extension. If that throws, the catch returns
                // the builder's text so far, which is empty here.
                ret.AppendFormatSafe("MachineSetup: '{0}', ", MachineSetups.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
