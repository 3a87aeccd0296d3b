/*
 * Carries the result of a query for component shapes not used on several boards. An outer object
 * holds the list of board identities the query covered and the list of rows, and each row names
 * one component shape. The constructor gives both lists empty instances for results built in code.
 * A deserialized result takes both from the message, or leaves either null when absent, because
 * DataContractSerializer does not call constructors. Both types render log text and swallow
 * exceptions raised while appending.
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
	/// DataContract class representing the QueryForComponentShapesNotUsedOnSeveralBoardsResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForComponentShapesNotUsedOnSeveralBoardsResultRow")]
	public class QueryForComponentShapesNotUsedOnSeveralBoardsResultRow 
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
		   // Built outside the try so the text survives a failed append.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The row's only entry, with a trailing comma. The identity is null until set on a row
			// built with new.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			
            }
            catch 
            {
            }			
            // Returns the entry, or an empty string after a swallowed exception.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForComponentShapesNotUsedOnSeveralBoardsResultRow
        /// </summary>
        public  QueryForComponentShapesNotUsedOnSeveralBoardsResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForComponentShapesNotUsedOnSeveralBoardsResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForComponentShapesNotUsedOnSeveralBoardsResult")]
	public class QueryForComponentShapesNotUsedOnSeveralBoardsResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property BoardIdentities
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<Identity> BoardIdentities { get; set; }
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForComponentShapesNotUsedOnSeveralBoardsResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForComponentShapesNotUsedOnSeveralBoardsResult
        /// </summary>
        public  QueryForComponentShapesNotUsedOnSeveralBoardsResult()
        {
			// The two lists are created separately. A deserialized instance skips both
			// assignments, so either list can be null afterwards.
			Rows = new System.Collections.Generic.List<QueryForComponentShapesNotUsedOnSeveralBoardsResultRow>();
			// BoardIdentities starts empty here, so a result built in code prints an empty board
			// list until identities are added.
			BoardIdentities = new System.Collections.Generic.List<Identity>();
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
		
			// Boards are written before rows. If Rows.Log() throws, the board entry is still
			// returned.
			retVal.AppendFormatSafe("BoardIdentities: '{0}',",BoardIdentities.Log());
			// Log() renders the row list into one quoted entry after the boards.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns what was appended before any failure.
            return retVal.ToString();	
		}
			
	}
}
