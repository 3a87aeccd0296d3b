/*
 * Stores a displayed number together with its unit and scaling-factor type as raw integers, as a
 * WCF data contract. ToString appends each of the three values after the base text. Nothing here
 * converts DisplayValue using the unit or the scaling factor.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ScaledValue", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ScaledValue : NonServerObjectBase
	{
		#region Properties
		[DataMember]
		public double DisplayValue { get; set; }
		/// <summary>
		/// Both codes are kept as plain ints, so this class does not check that a value is a
		/// defined code.
		/// </summary>
		[DataMember]
		public int Unit_Int { get; set; }
		[DataMember]
		public int ScalingFactorType_Int { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("DisplayValue: {0}, ", DisplayValue);
				sb.AppendFormatSafe("Unit_Int: {0}, ", Unit_Int);
				sb.AppendFormatSafe("ScalingFactorType_Int: {0}, ", ScalingFactorType_Int);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
