using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns a List of ComponentShapeIdentities.
    /// Each component shape used on one of the boards given with the query is returned.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesUsedOnSeveralBoardsResultRow
    {
        /// <summary>
        /// The ComponentShapeIdentity uniquely identifies the ComponentShape.
        /// </summary>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// TRUE - ComponentShape is default for used board.
        /// </summary>
        [DataMember]
        public bool IsDefaultComponent { get; set; }

        /// <summary>
        /// TRUE - ComponentShape is alternative for used board.
        /// </summary>
        [DataMember]
        public bool IsAlternativeComponent { get; set; }        

        /// <summary>
        /// Class constructor
        /// </summary>
        public QueryForComponentShapesUsedOnSeveralBoardsResultRow()           
        {
            // Default true and alternative false, the same defaults as for component rows.
            IsDefaultComponent = true;
            IsAlternativeComponent = false;
        }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // Only ComponentShapeIdentity is logged here, so the default and alternative flags do
            // not appear in the log text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
