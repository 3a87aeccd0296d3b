/*
 * Wraps one 64-bit Type_Long value, beside the inherited base state, as a WCF data contract and
 * renders it for logging.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ConveyorSupportToolSetup", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorSupportToolSetup : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		[DataMember]
		public Int64 Type_Long { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// For Type_Long = 3 the text is the base text followed by "Type_Long: 3, ". Any
			// exception is swallowed and the partial text is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
