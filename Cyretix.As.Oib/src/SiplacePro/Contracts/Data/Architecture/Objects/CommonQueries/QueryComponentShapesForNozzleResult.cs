/*
 * Defines the nozzle-scoped result of a component-shape query as two data contracts: an outer
 * object naming the nozzle and holding a list of rows, and a row type naming one component shape
 * each. Code that builds a result creates the outer object, whose constructor supplies an empty
 * Rows list, and then adds rows. A deserialized object gets Rows from the message instead, because
 * DataContractSerializer does not run constructors. Both types render themselves for logging. The
 * outer one delegates the list's text to the Log extension and nests it inside its own entry.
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
	/// DataContract class representing the QueryComponentShapesForNozzleResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentShapesForNozzleResultRow")]
	public class QueryComponentShapesForNozzleResultRow 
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
		   // Built before the try, so the catch below can fall through to returning partial text.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The only entry for a row, with a trailing comma, so rows listed together run on
			// without a separator of their own.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			
            }
            catch 
            {
            }			
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryComponentShapesForNozzleResultRow
        /// </summary>
        public  QueryComponentShapesForNozzleResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryComponentShapesForNozzleResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentShapesForNozzleResult")]
	public class QueryComponentShapesForNozzleResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property NozzleIdentity
        /// </summary>	
        [DataMember]
		public Identity NozzleIdentity { get; set; }
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryComponentShapesForNozzleResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryComponentShapesForNozzleResult
        /// </summary>
        public  QueryComponentShapesForNozzleResult()
        {
			// Only instances created with new start with this empty list. After deserialization
			// Rows is null when the message carries no Rows element, and callers that add rows
			// must allow for that.
			Rows = new System.Collections.Generic.List<QueryComponentShapesForNozzleResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   StringBuilder retVal = new StringBuilder();
		    // Any exception inside this block is swallowed, so ToString itself does not throw
		    // while appending.
		    try 
		    {
		
			retVal.AppendFormatSafe("NozzleIdentity: '{0}',",NozzleIdentity);
			// Writes the nozzle entry first and then the rows entry. If Log() or an append throws,
			// the nozzle entry stays and the rows entry is dropped.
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
