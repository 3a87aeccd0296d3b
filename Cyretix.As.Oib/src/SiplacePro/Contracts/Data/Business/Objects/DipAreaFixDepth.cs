/*
 * Describes a dip area with a fixed flux depth as a WCF data contract. It pairs an Int32 flux
 * thickness with the same nested DipAreaRect that the adjustable-depth variant uses. ToString
 * prints both.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DipAreaFixDepth", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipAreaFixDepth : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		/// <summary>
		/// Only this fixed-depth variant stores its own FluxThickness; DipAreaAdjustableDepth has
		/// only the rectangle.
		/// </summary>
		[DataMember]
		public Int32 FluxThickness { get; set; }

		[DataMember]
		public DipAreaRect DipAreaRect { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// DipAreaRect is formatted as an object through its own ToString. An exception from
			// any step is swallowed and the partial text is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("FluxThickness: {0}, ", this.FluxThickness);
				sb.AppendFormatSafe("DipAreaRect: {0}, ", this.DipAreaRect);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
