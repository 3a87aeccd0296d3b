using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query for board dimensions result row.
    /// </summary>
    [DataContract(Name = "QueryForBoardDimensionsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardDimensionsResultRow
    {
        /// <summary>
        /// Board identity.
        /// </summary>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// Board length.
        /// </summary>
        [DataMember]
        public double Length { get; set; }

        /// <summary>
        /// Board width.
        /// </summary>
        [DataMember]
        public double Width { get; set; }
        
        /// <summary>
        /// Board height.
        /// </summary>
        [DataMember]
        public double Height { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            // Length, Width and Height are doubles and print in the current culture, so the
            // decimal separator in the log can be a comma.
            StringBuilder sb = new StringBuilder();

            try
            {
                // A null BoardIdentity still prints; the dimensions default to 0 when the sender
                // left them unset.
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                sb.AppendFormatSafe("Length: '{0}',", Length);
                sb.AppendFormatSafe("Width: '{0}',", Width);
                sb.AppendFormatSafe("Height: '{0}',", Height);

            }
            catch
            {
            }

            return sb.ToString();
        }
    }
    /// <summary>
    /// Query for board dimensions result.
    /// </summary>
    [DataContract(Name="QueryForBoardDimensionsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardDimensionsResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForBoardDimensionsResult"/> class.
        /// </summary>
        public QueryForBoardDimensionsResult()
        {
            // The row class and this class share the data contract name
            // "QueryForBoardDimensionsResult" in the same namespace; renaming either one changes
            // the wire contract.
            Rows = new List<QueryForBoardDimensionsResultRow>();
        }

        /// <summary>
        /// Gets or sets the board dimension result rows.
        /// </summary>
        [DataMember]
        public List<QueryForBoardDimensionsResultRow> Rows { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // A null Rows list throws inside Log and leaves an empty result string.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }  
    }
}
