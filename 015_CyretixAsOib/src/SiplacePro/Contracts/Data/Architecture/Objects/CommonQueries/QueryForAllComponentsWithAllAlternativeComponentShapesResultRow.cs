using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for all components with all alternative component shapes result row.
    /// </summary>
    [DataContract(Name = "QueryForAllComponentsWithAllAlternativeComponentShapesResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentsWithAllAlternativeComponentShapesResultRow
    {
        /// <summary>
        /// Gets or sets the component shape identity.
        /// </summary>
        /// <value>The component shape identity.</value>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// Gets or sets the component identity.
        /// </summary>
        /// <value>The component identity.</value>
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // The log prints the component before its shape, which is the reverse of the
                // declaration order; a null identity prints as empty.
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
