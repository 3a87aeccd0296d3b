/*
 * Carries the result of a query for components with a component shape. An outer object holds a
 * list of rows, and each row pairs a ComponentIdentity with its ComponentShapeIdentity. Results
 * built in code start with the constructor's empty Rows list. Deserialized results keep Rows from
 * the message, or null when it is absent, because DataContractSerializer does not run
 * constructors. Both types write log text in the pattern label: 'value', and swallow exceptions
 * raised while appending.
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
	/// DataContract class representing the QueryForComponentsWithComponentShapeResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForComponentsWithComponentShapeResultRow")]
	public class QueryForComponentsWithComponentShapeResultRow 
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
		   // Created before the try so entries written before a failure are kept.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The component comes first. If the next append throws, only this entry is returned.
			retVal.AppendFormatSafe("ComponentIdentity: '{0}',",ComponentIdentity);
			// The shape entry follows. Both identities are null on a row built with new until they
			// are set.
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
        /// Constructor of QueryForComponentsWithComponentShapeResultRow
        /// </summary>
        public  QueryForComponentsWithComponentShapeResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForComponentsWithComponentShapeResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForComponentsWithComponentShapeResult")]
	public class QueryForComponentsWithComponentShapeResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForComponentsWithComponentShapeResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForComponentsWithComponentShapeResult
        /// </summary>
        public  QueryForComponentsWithComponentShapeResult()
        {
			// Applies only to new instances. A deserialized result without a Rows element keeps
			// Rows null.
			Rows = new System.Collections.Generic.List<QueryForComponentsWithComponentShapeResultRow>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Kept outside the try so the return below always has a builder.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Log() renders every row, each with its two identity entries, into one quoted entry
			// with a trailing comma.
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
