/*
 * Carries the result rows of the query for components whose shape is not in placement lists. Each
 * row pairs a component Identity with its component shape Identity. Both types are WCF data
 * contracts with fixed wire names, and each ToString lists its members as labelled text for
 * logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow
    {
        /// <summary>
        /// Neither member sets an Order, so both are serialized alphabetically: ComponentIdentity,
        /// then ComponentShapeIdentity.
        /// </summary>
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                strb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch {}
            return strb.ToString();
        }
    }
    [DataContract(Name = "QueryForAllComponentsWithComponentShapeNotInPlacementListsResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentsWithComponentShapeNotInPlacementListsResult
    {
        /// <summary>
        /// Starts with an empty row list for code-built results. DataContractSerializer does not
        /// call this constructor when it builds a received object.
        /// </summary>
        public QueryForAllComponentsWithComponentShapeNotInPlacementListsResult()
        {
            this.Rows = new List<QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow>();
        }
        [DataMember]
        public List<QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}
