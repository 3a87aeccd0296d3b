/*
 * Carries the result of a query for components whose component shape appears in no placement list.
 * An outer object holds the rows, and each row pairs a ComponentIdentity with its
 * ComponentShapeIdentity. Building code relies on the constructor's empty Rows list. Deserialized
 * objects get Rows from the message or leave it null, because DataContractSerializer does not call
 * constructors. Each type writes a log string in the pattern label: 'value', and discards
 * exceptions raised while writing.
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
	/// DataContract class representing the QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow")]
	public class QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property ComponentIdentity
        /// </summary>	
        [DataMember]
		public Identity ComponentIdentity { get; set; }
		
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
		   // Created outside the try so entries written before a failure are kept.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The component entry comes first. If the second append throws, the output holds only
			// this entry.
			retVal.AppendFormatSafe("ComponentIdentity: '{0}',",ComponentIdentity);
			// The shape entry follows with its own trailing comma. Both identities default to null
			// on a row built with new until set.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			
            }
            catch 
            {
            }			
            // Returns the partial or full text after the empty catch.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow
        /// </summary>
        public  QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForAllComponentsWithComponentShapeNotInPlacementListsResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllComponentsWithComponentShapeNotInPlacementListsResult")]
	public class QueryForAllComponentsWithComponentShapeNotInPlacementListsResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllComponentsWithComponentShapeNotInPlacementListsResult
        /// </summary>
        public  QueryForAllComponentsWithComponentShapeNotInPlacementListsResult()
        {
			// Only objects created with new get this list. After deserialization Rows is null if
			// the message has no Rows element.
			Rows = new System.Collections.Generic.List<QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Built before the try so the return always has something to return.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Log() renders every row, each one nesting its own ToString text, inside one quoted
			// entry.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns the entry, or an empty string if rendering threw.
            return retVal.ToString();	
		}
			
	}
}
