/*
 * Carries the result of a query for all components with their shape, comment and dimensions. An
 * outer object holds the rows, and each row gives a component identity, its shape identity, three
 * sizes and three tolerances. The tolerances carry Order = 1, so the serializer writes them after
 * every unordered member. Building code uses the constructor's empty Rows list; deserialized
 * results take Rows from the message, or null, since constructors are skipped. Both types build
 * log text and swallow exceptions from the appends.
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
	/// DataContract class representing the QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow")]
	public class QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow 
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
		   // Lives outside the try so the text gathered before a failure can still be returned.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Text follows declaration order. The wire order differs: ComponentIdentity,
			// ComponentShapeIdentity, Height, Length, Width alphabetically, then TolX, TolY, TolZ
			// for Order = 1.
			retVal.AppendFormatSafe("ComponentIdentity: '{0}',",ComponentIdentity);
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			// Sizes are doubles that default to 0.0 when never set, so an unset size and a real
			// zero print the same.
			retVal.AppendFormatSafe("Length: '{0}',",Length);
			retVal.AppendFormatSafe("Width: '{0}',",Width);
			retVal.AppendFormatSafe("Height: '{0}',",Height);
			// Tolerances come last in both the text and the serialized form. A failure at TolY
			// keeps every entry up to TolX and drops the rest.
			retVal.AppendFormatSafe("TolX: '{0}',",TolX);
			retVal.AppendFormatSafe("TolY: '{0}',",TolY);
			retVal.AppendFormatSafe("TolZ: '{0}',",TolZ);
			
            }
            catch 
            {
            }			
            // Returns the built text; the empty catch ensures no append exception reaches the
            // caller.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow
        /// </summary>
        public  QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForAllCompsWithCompShapeCommentAndDimensionsResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForAllCompsWithCompShapeCommentAndDimensionsResult")]
	public class QueryForAllCompsWithCompShapeCommentAndDimensionsResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForAllCompsWithCompShapeCommentAndDimensionsResult
        /// </summary>
        public  QueryForAllCompsWithCompShapeCommentAndDimensionsResult()
        {
			// Applies only to instances created with new. A deserialized result lacking a Rows
			// element keeps Rows null.
			Rows = new System.Collections.Generic.List<QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Built before the try so partial output survives.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// All rows, each with eight entries from its own ToString, are rendered by Log() into
			// one quoted entry.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns that entry, or an empty string if Log() or the append threw.
            return retVal.ToString();	
		}
			
	}
}
