/*
 * Carries the result of the query for components with a component shape, as a list of rows that
 * each pair a component Identity with a shape Identity. Both classes are WCF data contracts with
 * fixed wire names and namespace. ToString on each writes labelled text for logs, and its empty
 * catch returns partial text if formatting throws.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForComponentsWithComponentShapeResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsWithComponentShapeResultRow
    {
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                // Component comes before shape here, matching the wire order, which is
                // alphabetical because neither member sets an Order.
                strb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                strb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch {}
            return strb.ToString();
        }
    }
    [DataContract(Name = "QueryForComponentsWithComponentShapeResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsWithComponentShapeResult
    {
        public QueryForComponentsWithComponentShapeResult()
        {
            // Creates an empty list for code-built results. A received result gets Rows only from
            // the message.
            this.Rows = new List<QueryForComponentsWithComponentShapeResultRow>();
        }
        [DataMember]
        public List<QueryForComponentsWithComponentShapeResultRow> Rows { get; set; }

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
