/*
 * Holds per-position support pin flags, Omit and Required, together with an obsolete
 * PositionAttribute, as a WCF data contract. ToString shows the base text and Omit.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "SpecificSupportPinPositionConfig", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class SpecificSupportPinPositionConfig : NonServerObjectBase
	{
		#region Properties
		/// <summary>
		/// This is an independent auto-property with no link to Omit or Required in this class.
		/// </summary>
		[Obsolete]
		[DataMember]
		public SupportPinPositionAttribute PositionAttribute { get; set; }
		/// <summary>
		/// Omit and Required share Order 9, so they serialize in name order. Both can be true at
		/// once, because nothing here prevents it.
		/// </summary>
		[DataMember(Order = 9)]
		public bool Omit { get; set; }
		[DataMember(Order = 9)]
		public bool Required { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Omit: {0}, ", Omit);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
