/*
 * Carries the result of a query for component shapes used on several boards. It holds the list of
 * board identities and a list of QueryForComponentShapesUsedOnSeveralBoardsResultRow rows, and the
 * constructor creates both lists empty. Deserialized instances take both lists from the message or
 * leave them null, since constructors are not run. ToString logs boards and then rows, and
 * swallows any exception while doing so.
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
	/// DataContract class representing the QueryForComponentShapesUsedOnSeveralBoardsResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForComponentShapesUsedOnSeveralBoardsResult")]
	public class QueryForComponentShapesUsedOnSeveralBoardsResult 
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
		public System.Collections.Generic.List<QueryForComponentShapesUsedOnSeveralBoardsResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForComponentShapesUsedOnSeveralBoardsResult
        /// </summary>
        public  QueryForComponentShapesUsedOnSeveralBoardsResult()
        {
			// Only objects created with new get these empty lists.
			Rows = new System.Collections.Generic.List<QueryForComponentShapesUsedOnSeveralBoardsResultRow>();
			// Created separately from Rows, so either list may be null on its own after
			// deserialization.
			BoardIdentities = new System.Collections.Generic.List<Identity>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Built outside the try so partial text is returned after a failure.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The board entry comes first and survives a failure while logging the rows.
			retVal.AppendFormatSafe("BoardIdentities: '{0}',",BoardIdentities.Log());
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns what was appended, possibly empty.
            return retVal.ToString();	
		}
			
	}
}
