/*
 * One row of the component and alternative shape result, pairing a component identity with one
 * shape identity, as a data contract that renders both as text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForAllComponentsWithAllAlternativeComponentShapesResultRow", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentsWithAllAlternativeComponentShapesResultRow
    {
        /// <summary>
        /// The identity of the Componentshape.
        /// </summary>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// The component identity.
        /// </summary>
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            // The text lists ComponentIdentity before ComponentShapeIdentity, the reverse of the
            // order in which the properties are declared.
            try
            {
                retVal.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
