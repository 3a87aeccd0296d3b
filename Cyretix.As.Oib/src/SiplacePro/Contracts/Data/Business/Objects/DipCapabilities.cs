/*
 * Reports dip capabilities as a WCF data contract, using two Int32 values. The first describes the
 * supported plate species and the second the maximum count of cavity depths. ToString prints both
 * after the base text.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DipCapabilities", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipCapabilities : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		/// <summary>
		/// SupportedPlateSpecies is a plain Int32; this class attaches no enum or bit meaning to
		/// it.
		/// </summary>
		[DataMember]
		public Int32 SupportedPlateSpecies { get; set; }

		/// <summary>
		/// Order 26 serializes MaximumCavityDepthCount after SupportedPlateSpecies.
		/// </summary>
		[DataMember(Order = 26)]
		public Int32 MaximumCavityDepthCount { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("SupportedPlateSpecies: {0}, ", this.SupportedPlateSpecies);
				sb.AppendFormatSafe("MaximumCavityDepthCount: {0}, ", this.MaximumCavityDepthCount);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
