/*
 * Defines the result of the query for process tags on a board's top side: a list of rows, each
 * holding a tag, a board identity and an attribute type, all as data contracts with log text. A
 * row carries the attribute type both as the obsolete enum and as an integer. The serializer
 * writes both, yet ToString reports only the integer.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Represents one Row for the Result for the QueryProcessTagsOfBoardTopSide method
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfBoardTopSideResultRow", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfBoardTopSideResultRow
    {
        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        /// Setup(true) or Component(false) values.
        /// </summary>
        [DataMember]
        [System.Obsolete]
        public ProcessAttributeType AttributeType { get; set; }

        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// With Order = 16 this member is written after the unordered members, which come first in
        /// alphabetical order.
        /// </summary>
        [DataMember(Order = 16)]
        public int AttributeType_Int { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                retVal.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                // Logged under the name AttributeType, the value shown is the integer field, not
                // the obsolete enum property.
                retVal.AppendFormatSafe("AttributeType: '{0}',", AttributeType_Int);
                retVal.AppendFormatSafe("Tag: '{0}',", Tag);
            }
            catch {; }

            return retVal.ToString();
        }

    }

    /// <summary>
    /// Represents the Result value of the QueryProcessTagsOfBoardTopSide method
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfBoardTopSideResult", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfBoardTopSideResult
    {
        /// <summary>
        /// Starts Rows empty so a newly built result can take rows without a null check.
        /// </summary>
        public QueryForProcessTagsOfBoardTopSideResult()
        {
            Rows = new System.Collections.Generic.List<QueryForProcessTagsOfBoardTopSideResultRow>();
        }

        [DataMember]
        public System.Collections.Generic.List<QueryForProcessTagsOfBoardTopSideResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                retVal.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
