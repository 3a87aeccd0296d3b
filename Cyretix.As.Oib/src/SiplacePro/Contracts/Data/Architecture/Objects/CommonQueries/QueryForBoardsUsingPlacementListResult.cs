/*
 * Carries the result of a query for the boards that use a given placement list. An outer object
 * names the placement list and holds rows, each naming one board. Results built in code start with
 * the constructor's empty Rows list. Deserialized results take Rows from the message, or leave it
 * null, because constructors are not run. Both types write log text in the pattern label: 'value',
 * and swallow any exception raised while appending.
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
	/// DataContract class representing the QueryForBoardsUsingPlacementListResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForBoardsUsingPlacementListResultRow")]
	public class QueryForBoardsUsingPlacementListResultRow 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property BoardIdentity
        /// </summary>	
        [DataMember]
		public Identity BoardIdentity { get; set; }
		
		#endregion
	
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Created before the try so partial text can be returned.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The single board entry, with a trailing comma. BoardIdentity is null on a row built
			// with new until set.
			retVal.AppendFormatSafe("BoardIdentity: '{0}',",BoardIdentity);
			
            }
            catch 
            {
            }			
            // Returns the entry, or an empty string if the append failed.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForBoardsUsingPlacementListResultRow
        /// </summary>
        public  QueryForBoardsUsingPlacementListResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForBoardsUsingPlacementListResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForBoardsUsingPlacementListResult")]
	public class QueryForBoardsUsingPlacementListResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property PlacementListIdentity
        /// </summary>	
        [DataMember]
		public Identity PlacementListIdentity { get; set; }
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForBoardsUsingPlacementListResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForBoardsUsingPlacementListResult
        /// </summary>
        public  QueryForBoardsUsingPlacementListResult()
        {
			// Only new instances get this empty list. A deserialized result without Rows keeps it
			// null.
			Rows = new System.Collections.Generic.List<QueryForBoardsUsingPlacementListResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Kept outside the try so its contents survive the empty catch.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The placement list entry is written first, so it remains even if rendering the rows
			// fails.
			retVal.AppendFormatSafe("PlacementListIdentity: '{0}',",PlacementListIdentity);
			// All rows are rendered by Log() into one quoted entry after the placement list.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns the text built before any failure.
            return retVal.ToString();	
		}
			
	}
}
