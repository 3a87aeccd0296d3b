/*
 * Carries the result of the query for boards that use a placement list. The result names the
 * placement list by Identity and holds rows that each carry one board Identity. Both classes are
 * WCF data contracts with fixed wire names. ToString on each builds labelled text for logging
 * inside a try whose empty catch keeps partial output.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForBoardsUsingPlacementListResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardsUsingPlacementListResultRow
    {
        [DataMember]
        public Identity BoardIdentity { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
            }
            catch {}
            return strb.ToString();
        }
    }
    [DataContract(Name = "QueryForBoardsUsingPlacementListResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardsUsingPlacementListResult
    {
        public QueryForBoardsUsingPlacementListResult()
        {
            this.Rows = new List<QueryForBoardsUsingPlacementListResultRow>();
        }
        /// <summary>
        /// PlacementListIdentity is serialized before Rows, because members without an Order go
        /// alphabetically. The constructor's empty list applies only to objects created in code.
        /// </summary>
        [DataMember]
        public Identity PlacementListIdentity { get; set; }

        [DataMember]
        public List<QueryForBoardsUsingPlacementListResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("PlacementListIdentity: '{0}',", this.PlacementListIdentity);
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}
