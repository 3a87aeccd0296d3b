using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns a List of all ComponentIdentities of the SetupIdentities passed with the query but
    /// the ones used - beside a board setup - are not returned. 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsNotUsedOnBoardsResultRow
    {
         /// <summary>
         /// The only member of the row; the component is included only when no board uses it.
         /// </summary>
         [System.Runtime.Serialization.DataMemberAttribute]
        public Identity ComponentIdentity { get; set; }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // Same log format as the other rows, with a single entry.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns a List of all ComponentIdentities of the SetupIdentities passed with the query but
    /// the ones used - beside a board setup - are not returned. 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsNotUsedOnBoardsResult
    {
        /// <summary>
        /// The SetupIdentities of the setups connected with the query.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<Identity> SetupIdentities { get; set; }
      
        /// <summary>
        /// Components of the setups that are used on boards are left out, so an empty list can mean
        /// that every component is used.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<QueryForComponentsOfSetupsNotUsedOnBoardsResultRow> Rows { get; set; } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentsOfSetupsNotUsedOnBoardsResult"/> class.
        /// </summary>
        public QueryForComponentsOfSetupsNotUsedOnBoardsResult()
        {
            // Initialized so a result created in code never has null lists; deserialization can
            // still leave them null.
            Rows = new List<QueryForComponentsOfSetupsNotUsedOnBoardsResultRow>();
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
                // Setups are logged before the rows, as in the related queries.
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
