/*
 * Holds the result of the query for component shapes not used on several boards. It contains a
 * list of board Identities alongside rows that each name one shape Identity. Both classes are WCF
 * data contracts, and ToString renders each member as labelled text for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForComponentShapesNotUsedOnSeveralBoardsResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesNotUsedOnSeveralBoardsResultRow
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
    [DataContract(Name = "QueryForComponentShapesNotUsedOnSeveralBoardsResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesNotUsedOnSeveralBoardsResult
    {
        /// <summary>
        /// Both lists start empty when the object is built in code, so callers can add to them at
        /// once. On deserialization this constructor does not run, and each list comes only from
        /// the message.
        /// </summary>
        public QueryForComponentShapesNotUsedOnSeveralBoardsResult()
        {
            this.Rows = new List<QueryForComponentShapesNotUsedOnSeveralBoardsResultRow>();
            this.BoardIdentities = new List<Identity>();
        }
        [DataMember]
        public List<Identity> BoardIdentities { get; set; }
        [DataMember]
        public List<QueryForComponentShapesNotUsedOnSeveralBoardsResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                // Each list goes through Log into one quoted value. An exception in either call
                // ends the text early through the empty catch.
                strb.AppendFormatSafe("BoardIdentities: '{0}',", this.BoardIdentities.Log());
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}
