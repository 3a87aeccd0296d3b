/*
 * Pairs a component location with a feeder location to say where a packaging unit is mounted;
 * ToString logs both, component first.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingUnitMountLocation
    {
         
        [DataMember()]
        public ComponentLocation ComponentLocation { get; set; }

         
        [DataMember()]
        public FeederLocation FeederLocation { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("ComponentLocation: '{0}', ", this.ComponentLocation);
                // This segment starts with its own comma, so two set locations give
                // "ComponentLocation: 'a', , FeederLocation: 'b', ".
                buffer.AppendFormatSafe(", FeederLocation: '{0}', ", this.FeederLocation);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
