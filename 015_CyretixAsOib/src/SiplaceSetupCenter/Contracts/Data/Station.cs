/*
 * Station extends MachineLocator with its station locations and an integer verification status.
 * Its ToString appends both after the base class text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class Station : MachineLocator
    {
        [DataMember]
        public List<StationLocation> StationLocations { get; set; } = new List<StationLocation>();

        [DataMember]
        public int VerificationStatus { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // The inherited MachineLocator text comes first, then the verification status,
                // then the station locations through Log(). This order differs from the property
                // declaration order.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(", VerificationStatus: '{0}', ", VerificationStatus);
                sb.AppendFormatSafe(" StationLocations: '{0}', ", StationLocations.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
