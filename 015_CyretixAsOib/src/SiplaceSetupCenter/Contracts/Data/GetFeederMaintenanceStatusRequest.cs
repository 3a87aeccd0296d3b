/*
 * Serializable request that carries a list of feeder locations and renders it through Log() in
 * ToString.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class GetFeederMaintenanceStatusRequest
    {
        /// <summary>
        /// The property initializer makes this an empty list when the object is built with new.
        /// DataContractSerializer skips the initializer, so a deserialized instance holds only what
        /// the payload supplied.
        /// </summary>
        [DataMember]
        public List<FeederLocation> FeederLocations { get; set; } = new List<FeederLocation>();

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("FeederLocations: '{0}', ", FeederLocations.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
