/*
 * Holds the outcome of a coplanarity-related board query as a WCF data contract: the board
 * identity plus rows that each name one component. Each type formats its members into a single
 * string for logging, and the result passes its row list to the Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryBoardForComponentsWithCoplanarityResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardForComponentsWithCoplanarityResultRow {
        #region Properties
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Catches and discards any exception, returning whatever text was appended before it.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }

    [DataContract(Name = "QueryBoardForComponentsWithCoplanarityResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardForComponentsWithCoplanarityResult {
        #region Constructor(s)
        /// <summary>
        /// The empty list only exists for instances created in code; deserialization bypasses
        /// constructors, so Rows then comes from the message alone.
        /// </summary>
        public QueryBoardForComponentsWithCoplanarityResult() {
            Rows = new List<QueryBoardForComponentsWithCoplanarityResultRow>();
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
        public List<QueryBoardForComponentsWithCoplanarityResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// BoardIdentity is appended before the rows, so a failure while logging the rows still
        /// leaves the identity in the returned text.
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
