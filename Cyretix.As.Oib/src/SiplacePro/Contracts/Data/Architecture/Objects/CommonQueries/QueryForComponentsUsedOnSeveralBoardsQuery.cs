using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns a List of ComponentIdentities.
    /// Each component used on one of the boards given with the query is returned.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsUsedOnSeveralBoardsResultRow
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
        /// TRUE - Component is default for used board.
        /// </summary>
        [DataMember]
        public bool IsDefaultComponent { get; set; }

        /// <summary>
        /// TRUE - Component is alternative for used board.
        /// </summary>
        [DataMember]
        public bool IsAlternativeComponent { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public QueryForComponentsUsedOnSeveralBoardsResultRow()
        {
            // Rows start as default components; a producer that reports an alternative has to set
            // both flags itself.
            IsDefaultComponent = true;
            // Both flags can be true at once; nothing here ties one to the other.
            IsAlternativeComponent = false;
        }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // Prints the two identities and both flags, one entry per DataMember.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builder.AppendFormatSafe("IsDefaultComponent: '{0}',", IsDefaultComponent);
                builder.AppendFormatSafe("IsAlternativeComponent: '{0}',", IsAlternativeComponent);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns a List of ComponentIdentities.
    /// Each component used on one of the boards given with the query is returned.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsUsedOnSeveralBoardsResult
    {
        /// <summary>
        /// The boards the query was issued for, returned with the rows so the consumer can tell
        /// what the rows refer to.
        /// </summary>
        [DataMember]
        public List<Identity> BoardIdentities { get; set; }

        /// <summary>
        /// One row per component found; the same component can appear more than once if its shape
        /// or flags differ.
        /// </summary>
        [DataMember]
        public List<QueryForComponentsUsedOnSeveralBoardsResultRow> Rows { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public QueryForComponentsUsedOnSeveralBoardsResult()
        {
            // Both lists start empty so ToString and callers can enumerate them without a null
            // check on a result created in code.
            Rows = new List<QueryForComponentsUsedOnSeveralBoardsResultRow>();
            BoardIdentities = new List<Identity>();
        }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                // Input boards are logged before the rows, following the order of the DataMembers.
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
