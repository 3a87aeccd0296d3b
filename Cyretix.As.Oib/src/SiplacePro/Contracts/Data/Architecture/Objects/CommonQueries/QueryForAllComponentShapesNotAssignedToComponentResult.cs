/*
 * Carries the result of a query for the component shapes not assigned to any component: an outer
 * object with a list of rows, each row naming one shape by identity. Building code creates the
 * outer object, gets an empty Rows list from its constructor and appends rows. Deserialized
 * objects keep whatever Rows the message carried, or null, because the serializer skips
 * constructors. Each type renders a log string and swallows exceptions raised while doing so.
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
	/// DataContract class representing the QueryForAllComponentShapesNotAssignedToComponentResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllComponentShapesNotAssignedToComponentResultRow")]
	public class QueryForAllComponentShapesNotAssignedToComponentResultRow 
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
		   // Kept outside the try so text appended before a failure is still returned.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The single entry of a row uses the pattern label: 'value', and ends with a trailing
			// comma.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			
            }
            catch 
            {
            }			
            // Returns the text even after the empty catch has absorbed an exception.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllComponentShapesNotAssignedToComponentResultRow
        /// </summary>
        public  QueryForAllComponentShapesNotAssignedToComponentResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForAllComponentShapesNotAssignedToComponentResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllComponentShapesNotAssignedToComponentResult")]
	public class QueryForAllComponentShapesNotAssignedToComponentResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForAllComponentShapesNotAssignedToComponentResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllComponentShapesNotAssignedToComponentResult
        /// </summary>
        public  QueryForAllComponentShapesNotAssignedToComponentResult()
        {
			// Gives results built in code a usable empty list. Deserialized instances do not run
			// this, so Rows is null when absent from the message.
			Rows = new System.Collections.Generic.List<QueryForAllComponentShapesNotAssignedToComponentResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Built before the try so the return below always has a builder.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The list text comes from the Log extension; a failure there leaves the returned
			// string empty.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns the entry, or an empty string if nothing was appended before a failure.
            return retVal.ToString();	
		}
			
	}
}
