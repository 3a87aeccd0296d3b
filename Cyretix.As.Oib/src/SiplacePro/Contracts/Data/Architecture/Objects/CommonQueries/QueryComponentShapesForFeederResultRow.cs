/*
 * Holds one result row of a component-shape query for a feeder: a single ComponentShapeIdentity,
 * exchanged as a WCF data contract and rendered as text for logging. The serializer fills the
 * property from the message. ToString reads it and swallows any exception raised while appending.
 */
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// DataContract class representing the QueryComponentShapesForFeederResultRow
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/", Name = "QueryComponentShapesForFeederResultRow")]
	public class QueryComponentShapesForFeederResultRow 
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
		   // The builder is created outside the try so the text gathered before a failure can
		   // still be returned.
		   StringBuilder retVal = new StringBuilder();
		    try 
		    {
		
			// Writes one entry in the pattern label: 'value', which leaves a trailing comma after
			// it.
			retVal.AppendFormatSafe("ComponentShapeIdentity: '{0}',",ComponentShapeIdentity);
			
            }
            catch 
            {
            }			
            // Also reached after the empty catch, so a failed append returns what was built so
            // far, possibly an empty string.
            return retVal.ToString();	
		}
			#region Constructor
	    /// <summary>
        /// Constructor of QueryComponentShapesForFeederResultRow
        /// </summary>
        public  QueryComponentShapesForFeederResultRow()
        {
        }
		#endregion
	}
}
