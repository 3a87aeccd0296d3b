/*
 * Defines the result of the query for process tags on a board's bottom side: a list of rows, each
 * pairing a tag with a board identity and an attribute type, all as data contracts that render
 * themselves as log text. The attribute type appears twice on a row, as the obsolete enum property
 * and as a plain integer. Both are serialized, but only the integer is logged.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Represents one Row for the Result for the QueryProcessTagsOfBoardBottomSide method
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfBoardBottomSideResultRow", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfBoardBottomSideResultRow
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
        /// Order = 16 places this member after every member without an explicit order, which the
        /// serializer writes first in alphabetical order.
        /// </summary>
        [DataMember(Order = 16)]
        public int AttributeType_Int { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                retVal.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                // The label reads AttributeType, but the value comes from AttributeType_Int, so
                // the obsolete enum never shows up in the log.
                retVal.AppendFormatSafe("AttributeType: '{0}',", AttributeType_Int);
                retVal.AppendFormatSafe("Tag: '{0}',", Tag);
            }
            catch {; }

            return retVal.ToString();
        }

    }

    /// <summary>
    /// Represents the Result value of the QueryProcessTagsOfBoardBottomSide method
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfBoardBottomSideResult", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfBoardBottomSideResult
    {
        /// <summary>
        /// Rows begins as an empty list, so rows can be added to a fresh result at once.
        /// </summary>
        public QueryForProcessTagsOfBoardBottomSideResult()
        {
            Rows = new System.Collections.Generic.List<QueryForProcessTagsOfBoardBottomSideResultRow>();
        }

        [DataMember]
        public System.Collections.Generic.List<QueryForProcessTagsOfBoardBottomSideResultRow> Rows { get; set; }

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
