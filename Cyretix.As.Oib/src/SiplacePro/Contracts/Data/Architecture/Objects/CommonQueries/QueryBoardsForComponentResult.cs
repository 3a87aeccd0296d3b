/*
 * Returns, for one component and component shape, the boards that use it, as a WCF data contract.
 * Each row carries a board identity with placed, omitted and total counts. Both the row and the
 * result override ToString to produce log text, and the result formats its rows through the Log
 * extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Types;

    [DataContract(Name = "QueryBoardsForComponentResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForComponentResultRow {
        #region Properties
        /// <summary>
        /// BoardIdentity
        /// </summary>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// CountPlaced, CountOmitted and CountTotal are independent members. CountTotal is stored
        /// as sent rather than derived from the other two, so nothing here keeps the three
        /// consistent.
        /// </summary>
        [DataMember]
        public int CountPlaced { get; set; }

        [DataMember]
        public int CountOmitted { get; set; }

        [DataMember]
        public int CountTotal { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Appends the four members in declaration order with no separating spaces. An exception
        /// stops the output there, and the partial string is returned.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                output.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
                output.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
                output.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }

    [DataContract(Name = "QueryBoardsForComponentResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForComponentResult {
        #region Constructor(s)
        /// <summary>
        /// Ensures a fresh result has a usable empty Rows list. The data contract serializer
        /// creates objects without running this constructor.
        /// </summary>
        public QueryBoardsForComponentResult() {
            Rows = new List<QueryBoardsForComponentResultRow>();
        }
        #endregion
        #region Properties
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// The inner list of our Output
        /// </summary>
        [DataMember]
        public List<QueryBoardsForComponentResultRow> Rows { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Logs both identities ahead of the rows, so a problem with the row list does not hide
        /// which component the result belongs to.
        /// </summary>
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                output.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                output.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            } catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
