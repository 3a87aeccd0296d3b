using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// A row of the query for components not used on the boards given with the query,
    /// each associated with its <see cref="ComponentShapeData"/>.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsNotUsedOnSeveralBoardsResultRow
    {
        /// <summary>
        /// The ComponentIdentity uniquely identifies the Component.
        /// </summary>
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        /// <summary>
        /// The ComponentShapeIdentity uniquely identifies the ComponentShape.
        /// </summary>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // Prints the component and its shape, in DataMember order.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns rows in which each component not used on the given boards is associated with its <see cref="ComponentShapeData"/> 
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsNotUsedOnSeveralBoardsResult
    {
        /// <summary>
        /// The BoardIdentities of the boards the query is issued.
        /// </summary>
        [DataMember]
        public List<Identity> BoardIdentities { get; set; }

        /// <summary>
        /// A row is a tuple of a Component and its corresponding ComponentShape.
        /// </summary>
        [DataMember]
        public List<QueryForComponentsNotUsedOnSeveralBoardsResultRow> Rows { get; set; } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentsNotUsedOnSeveralBoardsResult"/> class.
        /// </summary>
        public QueryForComponentsNotUsedOnSeveralBoardsResult()
        {
            // Rows and BoardIdentities start empty; no rows means every component is used on the
            // given boards.
            Rows = new List<QueryForComponentsNotUsedOnSeveralBoardsResultRow>();
            BoardIdentities = new List<Identity>();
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
                // The boards the query was issued for are printed ahead of the rows.
                builder.AppendFormatSafe("BoardIdentities: '{0}',", BoardIdentities.Log());
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
