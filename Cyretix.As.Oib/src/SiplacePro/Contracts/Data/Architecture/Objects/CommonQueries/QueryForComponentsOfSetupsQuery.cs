using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns a List of all ComponentIdentities of the SetupIdentities passed with the query.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsResultRow
    {
         /// <summary>
         /// One row per component of the given setups; the row does not say which setup it came
         /// from.
         /// </summary>
         [DataMember]
        public Identity ComponentIdentity { get; set; }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // A single entry followed by a comma.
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
    /// This query returns a List of all ComponentIdentities of the SetupIdentities passed with the query.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsResult
    {
        /// <summary>
        /// The SetupIdentities of the setups connected with the query.
        /// </summary>
        [DataMember]
        public List<Identity> SetupIdentities { get; set; }
      
        /// <summary>
        /// Rows are not grouped by setup; SetupIdentities only records the input.
        /// </summary>
        [DataMember]
        public List<QueryForComponentsOfSetupsResultRow> Rows { get; set; } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentsOfSetupsResult"/> class.
        /// </summary>
        public QueryForComponentsOfSetupsResult()
        {
            // Both lists start empty; after deserialization they depend on what was sent.
            Rows = new List<QueryForComponentsOfSetupsResultRow>();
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
                // The log text shows the input setups first, then the rows.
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
