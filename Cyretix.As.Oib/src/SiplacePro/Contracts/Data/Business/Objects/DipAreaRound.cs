/*
 * Describes a round dip area as a WCF data contract. It holds an Int32 flux thickness, a double
 * diameter and a display Color that is serialized last. ToString prints the three values after the
 * base text.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DipAreaRound", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipAreaRound : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		[DataMember]
		public Int32 FluxThickness { get; set; }

		/// <summary>
		/// Diameter is a double, while FluxThickness beside it is an Int32. The two are not derived
		/// from each other.
		/// </summary>
		[DataMember]
		public Double Diameter { get; set; }

		/// <summary>
		/// Order 26 serializes Color after FluxThickness and Diameter.
		/// </summary>
		[DataMember(Order = 26)]
		public System.Drawing.Color Color { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// An exception from any step is swallowed and the partial text is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("FluxThickness: {0}, ", this.FluxThickness);
				sb.AppendFormatSafe("Diameter: {0}, ", this.Diameter);
				sb.AppendFormatSafe("Color: {0}, ", this.Color);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
