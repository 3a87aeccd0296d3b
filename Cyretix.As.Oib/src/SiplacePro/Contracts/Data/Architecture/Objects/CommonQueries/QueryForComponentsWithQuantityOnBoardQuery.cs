using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns the quantity of each component placed on a Board, respectively its PlacementLists.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsWithQuantityOnBoardResultRow
    {
        /// <summary>
        /// The ComponentIdentity uniquely identifies the component.
        /// </summary>
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        /// <summary>
        /// Number of placements of this component on the board or placement list; a component that
        /// is not placed gets no row at all rather than a count of zero.
        /// </summary>
        [DataMember]
        public int ComponentCount {get; set;}

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // Same log format as the other rows: name, value in quotes, comma after each.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builder.AppendFormatSafe("ComponentCount: '{0}',", ComponentCount);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns the quantity of each component placed on a Board, respectively its PlacementLists.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsWithQuantityOnBoardResult
    {
        /// <summary>
        /// The BoardIdentity uniquely identifies the Board.
        /// </summary>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// For each component type placed on board (or placement list) there will be an entry in this list.
        /// </summary>
        [DataMember]
        public List <QueryForComponentsWithQuantityOnBoardResultRow> Rows { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public QueryForComponentsWithQuantityOnBoardResult()
        {
            // An empty Rows list means that no components were found, not that the query failed;
            // after deserialization it can still be null.
            Rows = new List<QueryForComponentsWithQuantityOnBoardResultRow>();
        }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                // BoardIdentity comes first, so the log shows the queried board before its rows.
                builder.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                // A failure here leaves only the BoardIdentity text, because the catch swallows
                // it.
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
