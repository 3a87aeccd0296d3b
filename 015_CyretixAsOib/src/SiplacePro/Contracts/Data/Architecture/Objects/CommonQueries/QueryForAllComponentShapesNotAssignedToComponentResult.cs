/*
 * Holds the result of a query for component shapes not assigned to a component, as a list of rows
 * that each name one shape by its Identity. Both classes are WCF data contracts with fixed wire
 * names and namespace. Each ToString writes its members as labelled, comma-terminated pairs for
 * logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForAllComponentShapesNotAssignedToComponentResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentShapesNotAssignedToComponentResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch {}
            return strb.ToString();
        }
    }
    [DataContract(Name = "QueryForAllComponentShapesNotAssignedToComponentResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentShapesNotAssignedToComponentResult
    {
        public QueryForAllComponentShapesNotAssignedToComponentResult()
        {
            this.Rows = new List<QueryForAllComponentShapesNotAssignedToComponentResultRow>();
        }
        [DataMember]
        public List<QueryForAllComponentShapesNotAssignedToComponentResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                // The whole row list goes through the Log extension into a single quoted value.
                // Any exception here is swallowed by the empty catch, and the text built so far is
                // returned.
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch { }
            return strb.ToString();
        }
    }
}
