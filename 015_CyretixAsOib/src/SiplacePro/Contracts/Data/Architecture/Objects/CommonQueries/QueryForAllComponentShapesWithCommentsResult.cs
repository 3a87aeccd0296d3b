/*
 * Holds the result of a query for component shapes with comments. Each row carries only the shape
 * Identity, and the result collects the rows in a list. The classes are WCF data contracts with
 * fixed wire names, and ToString on each gives labelled text for logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForAllComponentShapesWithCommentsResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentShapesWithCommentsResultRow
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
    [DataContract(Name = "QueryForAllComponentShapesWithCommentsResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllComponentShapesWithCommentsResult
    {
        /// <summary>
        /// The list is created here only for objects built in code. A deserialized result keeps
        /// whatever Rows the message supplied, and stays null if the message had none.
        /// </summary>
        public QueryForAllComponentShapesWithCommentsResult()
        {
            this.Rows = new List<QueryForAllComponentShapesWithCommentsResultRow>();
        }
        [DataMember]
        public List<QueryForAllComponentShapesWithCommentsResultRow> Rows { get; set; }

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
