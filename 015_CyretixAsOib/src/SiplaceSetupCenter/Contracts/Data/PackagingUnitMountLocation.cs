/*
 * Serializable pairing of a component location with a feeder location. ToString writes both as
 * quoted, labelled fields.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class PackagingUnitMountLocation
    {
        [DataMember]
        public ComponentLocation ComponentLocation { get; set; }

        [DataMember]
        public FeederLocation FeederLocation { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ComponentLocation: '{0}', ", ComponentLocation);
                // The previous format string already ends in ", " and this one begins with a
                // comma, so the joined text has two commas between the fields.
                sb.AppendFormatSafe(", FeederLocation: '{0}', ", FeederLocation);
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
