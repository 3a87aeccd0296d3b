/*
 * Carries the result of a query listing component shapes with comments: an outer object holding a
 * list of rows, each row naming one shape by its identity and nothing more. Results built in code
 * start with an empty Rows list from the constructor. Deserialized results take Rows from the
 * message, or keep it null, since constructors are not run. Both types build log text and swallow
 * any exception raised by the appends.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// DataContract class representing the QueryForAllComponentShapesWithCommentsResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllComponentShapesWithCommentsResultRow")]
	public class QueryForAllComponentShapesWithCommentsResultRow 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property ComponentShapeIdentity
        /// </summary>	
        [DataMember]
		public Identity ComponentShapeIdentity { get; set; }
		
		#endregion
	
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // The builder lives outside the try so its contents survive the empty catch.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// One entry per row in the pattern label: 'value', with a trailing comma.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			
            }
            catch 
            {
            }			
            // Returns the row text, or an empty string if the append failed.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllComponentShapesWithCommentsResultRow
        /// </summary>
        public  QueryForAllComponentShapesWithCommentsResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForAllComponentShapesWithCommentsResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllComponentShapesWithCommentsResult")]
	public class QueryForAllComponentShapesWithCommentsResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForAllComponentShapesWithCommentsResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllComponentShapesWithCommentsResult
        /// </summary>
        public  QueryForAllComponentShapesWithCommentsResult()
        {
			// Runs only for new instances. A deserialized result without a Rows element keeps Rows
			// null.
			Rows = new System.Collections.Generic.List<QueryForAllComponentShapesWithCommentsResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Created before the try so partial output can be returned.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Wraps the Log() rendering of all rows in one entry; an exception there is swallowed
			// by the catch below.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns what was appended, possibly nothing.
            return retVal.ToString();	
		}
			
	}
}
