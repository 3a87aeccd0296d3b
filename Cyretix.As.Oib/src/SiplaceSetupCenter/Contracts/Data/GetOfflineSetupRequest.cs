/*
 * Request carrying a single setup path, exchanged as a data contract. ToString writes that path
 * into a labelled, quoted log fragment.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetOfflineSetupRequest
    {        
        /// <summary>
        /// A plain string with no check here, so an empty or null path passes through unchanged.
        /// </summary>
        [DataMember]
        public string SetupPath { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any formatting exception is caught and dropped.
            try
            {
                sb.AppendFormatSafe("SetupPath: '{0}', ", SetupPath);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
