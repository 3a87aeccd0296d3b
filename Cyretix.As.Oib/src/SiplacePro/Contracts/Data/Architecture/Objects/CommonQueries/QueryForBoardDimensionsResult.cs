using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Represents one Row for the Result of the QueryForBoardDimensions method
    /// </summary>
    [DataContract(Name = "QueryForBoardDimensionsResult", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardDimensionsResultRow
    {
        /// <summary>
        /// The identity of the Board
        /// </summary>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        #region Dimensions
        /// <summary>
        /// Gets or sets the Length.
        /// </summary>
        /// <value>
        /// The Length.
        /// </value>
        [DataMember]
        public double Length { get; set; }

        /// <summary>
        /// Gets or sets the Width.
        /// </summary>
        /// <value>
        /// The Width.
        /// </value>
        [DataMember]
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the Height.
        /// </summary>
        /// <value>
        /// The Height.
        /// </value>
        [DataMember]
        public double Height { get; set; }
        #endregion

        /// <summary>
        /// Writes the board identity, then the three dimensions as plain numbers with no unit. A
        /// failure stops the output early.
        /// </summary>
        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                retVal.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                retVal.AppendFormatSafe("Length: '{0}',", Length);
                retVal.AppendFormatSafe("Width: '{0}',", Width);
                retVal.AppendFormatSafe("Height: '{0}',", Height);
            }
            catch {; }

            return retVal.ToString();
        }
    }

    /// <summary>
    /// Represents the Result value of the QueryForBoardDimensions method.
    /// </summary>
    [DataContract(Name = "QueryForBoardDimensionsResult", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardDimensionsResult
    {
        /// <summary>
        /// Rows starts as an empty list, so a board query with no matches can be iterated and
        /// logged without a null check.
        /// </summary>
        public QueryForBoardDimensionsResult()
        {
            Rows = new List<QueryForBoardDimensionsResultRow>();
        }

        /// <summary>
        /// One row per board, each holding that board's length, width and height.
        /// </summary>
        [DataMember]
        public List<QueryForBoardDimensionsResultRow> Rows { get; set; }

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
