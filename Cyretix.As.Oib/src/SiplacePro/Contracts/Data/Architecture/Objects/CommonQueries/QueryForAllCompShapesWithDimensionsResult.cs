/*
 * Carries the result of a query for every component shape with its dimensions: an outer object
 * with a list of rows, each row giving a shape's identity, three sizes and three tolerances as
 * doubles. The outer constructor supplies an empty Rows list for results built in code;
 * deserialized results take Rows from the message, because constructors are not run. The tolerance
 * members carry Order = 1, so they are serialized after all unordered members. Both types write a
 * log string through AppendFormatSafe and discard any exception while doing so.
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
	/// DataContract class representing the QueryForAllCompShapesWithDimensionsResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllCompShapesWithDimensionsResultRow")]
	public class QueryForAllCompShapesWithDimensionsResultRow 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property ComponentShapeIdentity
        /// </summary>	
        [DataMember]
		public Identity ComponentShapeIdentity { get; set; }
		
        /// <summary>
        /// Property Length
        /// </summary>	
        [DataMember]
		public double Length { get; set; }
		
        /// <summary>
        /// Property Width
        /// </summary>	
        [DataMember]
		public double Width { get; set; }
		
        /// <summary>
        /// Property Height
        /// </summary>	
        [DataMember]
		public double Height { get; set; }
		
        /// <summary>
        /// Property TolX
        /// </summary>	
        [DataMember(Order = 1)]
		public double TolX { get; set; }
		
        /// <summary>
        /// Property TolY
        /// </summary>	
        [DataMember(Order = 1)]
		public double TolY { get; set; }
		
        /// <summary>
        /// Property TolZ
        /// </summary>	
        [DataMember(Order = 1)]
		public double TolZ { get; set; }
		
		#endregion
	
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Created outside the try so the text built before a failure survives the empty catch.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Text order follows declaration order, not wire order. DataContractSerializer writes
			// the unordered members alphabetically (ComponentShapeIdentity, Height, Length, Width)
			// and then TolX, TolY, TolZ, because of their Order = 1.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			// The three sizes keep their default of 0.0 when nothing sets them, so a zero here
			// cannot tell an unset value from a real zero.
			retVal.AppendFormatSafe("Length: '{0}',",Length);
			retVal.AppendFormatSafe("Width: '{0}',",Width);
			retVal.AppendFormatSafe("Height: '{0}',",Height);
			// The tolerances follow the sizes. If an append throws partway, for example at TolY,
			// the entries up to TolX remain and TolY and TolZ are dropped.
			retVal.AppendFormatSafe("TolX: '{0}',",TolX);
			retVal.AppendFormatSafe("TolY: '{0}',",TolY);
			retVal.AppendFormatSafe("TolZ: '{0}',",TolZ);
			
            }
            catch 
            {
            }			
            // Returns the partial or full text; an empty catch above means no exception reaches
            // the caller from the appends.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllCompShapesWithDimensionsResultRow
        /// </summary>
        public  QueryForAllCompShapesWithDimensionsResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForAllCompShapesWithDimensionsResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllCompShapesWithDimensionsResult")]
	public class QueryForAllCompShapesWithDimensionsResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForAllCompShapesWithDimensionsResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllCompShapesWithDimensionsResult
        /// </summary>
        public  QueryForAllCompShapesWithDimensionsResult()
        {
			// Only objects created with new get this empty list. A deserialized result whose
			// message has no Rows element keeps Rows null.
			Rows = new System.Collections.Generic.List<QueryForAllCompShapesWithDimensionsResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Built before the try so partial output can still be returned.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The whole list is rendered by Log() and wrapped in a single quoted entry with a
			// trailing comma.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Reached whether or not Log() or the append threw.
            return retVal.ToString();	
		}
			
	}
}
