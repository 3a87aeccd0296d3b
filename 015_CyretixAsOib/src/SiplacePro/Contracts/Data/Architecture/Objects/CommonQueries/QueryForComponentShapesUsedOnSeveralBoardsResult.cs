/*
 * Holds the result of the query for component shapes used on several boards. It contains a list of
 * board Identities and a list of QueryForComponentShapesUsedOnSeveralBoardsResultRow entries. The
 * class is a WCF data contract with a fixed wire name, and ToString renders both lists as labelled
 * text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForComponentShapesUsedOnSeveralBoardsResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesUsedOnSeveralBoardsResult
    {
        public QueryForComponentShapesUsedOnSeveralBoardsResult()
        {
            this.Rows = new List<QueryForComponentShapesUsedOnSeveralBoardsResultRow>();
            // Both lists are created only for objects built in code. Deserialization leaves them
            // as the message supplies them.
            this.BoardIdentities = new List<Identity>();
        }
        [DataMember]
        public List<Identity> BoardIdentities { get; set; }
        [DataMember]
        public List<QueryForComponentShapesUsedOnSeveralBoardsResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("BoardIdentities: '{0}',", this.BoardIdentities.Log());
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}
