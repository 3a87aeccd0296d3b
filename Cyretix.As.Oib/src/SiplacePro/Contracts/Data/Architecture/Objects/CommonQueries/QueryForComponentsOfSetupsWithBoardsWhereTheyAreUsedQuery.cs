using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns a List of the ComponentIdentities of the Setups passed with the query, if they are used - beside a board setup - on boards. 
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow
    {
        /// <summary>
        /// The ComponentIdentity uniquely identifies the Component.
        /// </summary>
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        
        /// <summary>
        /// The BoardIdentity uniquely identifies the board.
        /// </summary>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // Two identities per row: the component and a board that uses it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builder.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns a List of the ComponentIdentities of the Setups passed with the query, if they are used - beside a board setup - on boards. 
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult
    {
        /// <summary>
        /// The SetupIdentities of the setups connected with the query.
        /// </summary>
        [DataMember]
        public List<Identity> SetupIdentities { get; set; }

        /// <summary>
        /// A component used on several boards appears once per board, as separate rows.
        /// </summary>
        [DataMember]
        public List<QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow> Rows { get; set; } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult"/> class.
        /// </summary>
        public QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult()
        {
            // Lists are created empty so a result without matches still enumerates.
            Rows = new List<QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow>();
            SetupIdentities = new List<Identity>();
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
                // The setups come first, so it is clear which query the rows answer.
                builder.AppendFormatSafe("SetupIdentities: '{0}',", SetupIdentities.Log());
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
