/*
 * Defines the result of a board query: a header with the board identity and a list of rows. Each
 * row names a component, its component shape, and two separate counts. Both types are WCF data
 * contracts with a ToString for logging, and the result hands its rows to the Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryBoardForCompWithCompShapeAndQuantityResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardForCompWithCompShapeAndQuantityResultRow {
        #region Properties
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// The default and alternative counts are carried side by side as received; nothing here
        /// computes them or relates one to the other.
        /// </summary>
        [DataMember]
        public int CountDefaultComponent { get; set; }

        [DataMember]
        public int CountAlternativeComponent { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// The labels are appended with no space between pairs, so output runs together as
        /// "ComponentIdentity: 'x',ComponentShapeIdentity: 'y',". Exceptions are swallowed and the
        /// partial text is returned.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                output.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                output.AppendFormatSafe("CountDefaultComponent: '{0}',", CountDefaultComponent);
                output.AppendFormatSafe("CountAlternativeComponent: '{0}',", CountAlternativeComponent);
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }

    [DataContract(Name = "QueryBoardForCompWithCompShapeAndQuantityResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardForCompWithCompShapeAndQuantityResult {
        #region Constructor(s)
        /// <summary>
        /// Rows starts empty for objects built in code. The serializer does not call this
        /// constructor, so a deserialized result holds whatever list the payload carried.
        /// </summary>
        public QueryBoardForCompWithCompShapeAndQuantityResult() {
            Rows = new List<QueryBoardForCompWithCompShapeAndQuantityResultRow>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// BoardIdentity
        /// </summary>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// The inner list of our Result
        /// </summary>
        [DataMember]
        public List<QueryBoardForCompWithCompShapeAndQuantityResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Writes the board identity first and then the row list. A failure in either step ends the
        /// output early instead of throwing.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                output.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
