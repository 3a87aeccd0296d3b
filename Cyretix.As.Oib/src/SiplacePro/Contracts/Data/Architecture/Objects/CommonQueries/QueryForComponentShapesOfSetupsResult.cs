/*
 * Carries the result of a query for the component shapes used by a set of setups. An outer object
 * holds the list of setup identities and the list of rows, and each row names one component shape.
 * The constructor supplies both lists empty for results built in code. Deserialized results take
 * both lists from the message, or keep either null, since constructors are skipped. Both types
 * produce log text and discard exceptions from the appends.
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
	/// DataContract class representing the QueryForComponentShapesOfSetupsResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForComponentShapesOfSetupsResultRow")]
	public class QueryForComponentShapesOfSetupsResultRow 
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
		   // Kept outside the try so the text built before a failure is still returned.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// The single shape entry, in the pattern label: 'value', with a trailing comma.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			
            }
            catch 
            {
            }			
            // Returns the entry, or an empty string if appending threw.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryForComponentShapesOfSetupsResultRow
        /// </summary>
        public  QueryForComponentShapesOfSetupsResultRow()
        {
        }
		#endregion
	}
	
	/// <summary>
	/// DataContract class representing the QueryForComponentShapesOfSetupsResult
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryForComponentShapesOfSetupsResult")]
	public class QueryForComponentShapesOfSetupsResult 
	{
		
		
		#region Properties
		
        /// <summary>
        /// Property SetupIdentities
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<Identity> SetupIdentities { get; set; }
		
        /// <summary>
        /// Property Rows
        /// </summary>	
        [DataMember]
		public System.Collections.Generic.List<QueryForComponentShapesOfSetupsResultRow> Rows { get; set; }
		
		#endregion
		#region Constructor
	    /// <summary>
        /// Constructor of QueryForComponentShapesOfSetupsResult
        /// </summary>
        public  QueryForComponentShapesOfSetupsResult()
        {
			// Runs only for new instances. After deserialization Rows is null when the message
			// omits it.
			Rows = new System.Collections.Generic.List<QueryForComponentShapesOfSetupsResultRow>();
			// SetupIdentities follows the same rule: empty for new objects, message-defined or
			// null after deserialization.
			SetupIdentities = new System.Collections.Generic.List<Identity>();
        }
		#endregion
		
		/// <summary>
		/// ToString implementation
		/// </summary>
		public override string ToString()
		{
		   // Created before the try so the return always has a builder.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Setups are logged before rows, so a failure rendering the rows keeps the setup
			// entry.
			retVal.AppendFormatSafe("SetupIdentities: '{0}',",SetupIdentities.Log());
			// The row list goes through Log() into one quoted entry.
			retVal.AppendFormatSafe("Rows: '{0}',",Rows.Log());
			
            }
            catch 
            {
            }			
            // Returns the text gathered before any failure.
            return retVal.ToString();	
		}
			
	}
}
