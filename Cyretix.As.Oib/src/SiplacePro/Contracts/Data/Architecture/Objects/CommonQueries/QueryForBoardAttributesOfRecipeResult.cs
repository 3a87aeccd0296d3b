/*
 * Carries the board attributes of a recipe. An outer object names the recipe and holds rows, and
 * each row names a setup and a board and gives side, orientation and conveyor lane type twice: as
 * obsolete enum properties and as integer properties. Both forms are data members and are
 * serialized independently, and nothing in this class keeps them in step. ToString reports only
 * the integer forms. The outer constructor supplies an empty Rows list for results built in code,
 * while deserialized results take Rows from the message or keep it null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// DataContract class representing the QueryForBoardAttributesOfRecipeResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForBoardAttributesOfRecipeResultRow")]
	public class QueryForBoardAttributesOfRecipeResultRow 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property SetupIdentity
        /// </summary>	
        [DataMember]
		public Identity SetupIdentity { get; set; }
		
        /// <summary>
        /// Property BoardIdentity
        /// </summary>	
        [DataMember]
		public Identity BoardIdentity { get; set; }
		
        /// <summary>
        /// Property BoardSide
        /// </summary>	
        [DataMember]
        [Obsolete]
		public BoardSide BoardSide { get; set; }
		
        /// <summary>
        /// Property BoardOrientation
        /// </summary>	
        [DataMember]
        [Obsolete]
		public BoardOrientation BoardOrientation { get; set; }
		
        /// <summary>
        /// Property ConveyorLaneType
        /// </summary>	
        [DataMember]
        [Obsolete]
		public ConveyorLaneType ConveyorLaneType { get; set; }
		
        /// <summary>
        /// Property BoardSide_Int
        /// </summary>	
        [DataMember]
		public int BoardSide_Int { get; set; }
		
        /// <summary>
        /// Property BoardOrientation_Int
        /// </summary>	
        [DataMember]
		public int BoardOrientation_Int { get; set; }
		
        /// <summary>
        /// Property ConveyorLaneType_Int
        /// </summary>	
        [DataMember]
		public int ConveyorLaneType_Int { get; set; }
		
		#endregion
	
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Created outside the try so the entries appended before a failure are kept.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Setup and board identities come first. Both are null on a row built with new until
			// they are set.
			retVal.AppendFormatSafe("SetupIdentity: '{0}',",SetupIdentity);
			retVal.AppendFormatSafe("BoardIdentity: '{0}',",BoardIdentity);
			// The label says BoardSide but the value is BoardSide_Int. A row whose enum was set
			// but whose integer was not prints '0' here.
			retVal.AppendFormatSafe("BoardSide: '{0}',",BoardSide_Int);
			// Same rule for orientation: the text shows BoardOrientation_Int, not the obsolete
			// enum property.
			retVal.AppendFormatSafe("BoardOrientation: '{0}',",BoardOrientation_Int);
			// Same for the lane type. If this append throws, the four entries before it are still
			// returned.
			retVal.AppendFormatSafe("ConveyorLaneType: '{0}',",ConveyorLaneType_Int);
			
            }
            catch 
            {
            }			
            // Returns the partial or full text after the empty catch.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForBoardAttributesOfRecipeResultRow
        /// </summary>
        public  QueryForBoardAttributesOfRecipeResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForBoardAttributesOfRecipeResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForBoardAttributesOfRecipeResult")]
	public class QueryForBoardAttributesOfRecipeResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property RecipeIdentity
        /// </summary>	
        [DataMember]
		public Identity RecipeIdentity { get; set; }
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForBoardAttributesOfRecipeResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForBoardAttributesOfRecipeResult
        /// </summary>
        public  QueryForBoardAttributesOfRecipeResult()
        {
			// Runs only for new instances. Deserialized results without a Rows element keep Rows
			// null.
			Rows = new System.Collections.Generic.List<QueryForBoardAttributesOfRecipeResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Built before the try so the return always has a builder.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The recipe entry is written before the rows, so a failure in Rows.Log() still leaves
			// it in the output.
			retVal.AppendFormatSafe("RecipeIdentity: '{0}',",RecipeIdentity);
			// Each row is rendered through Log(), carrying the integer attribute values described
			// above.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns whatever was appended before any failure.
            return retVal.ToString();	
		}
			
	}
}
