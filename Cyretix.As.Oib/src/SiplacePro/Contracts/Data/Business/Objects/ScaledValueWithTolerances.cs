/*
 * Pairs a ScaledValue with a ToleranceLimit as a WCF data contract. ToString embeds the nested
 * objects' own ToString output, so a Value adds its base text and three fields inside this line.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ScaledValueWithTolerances", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ScaledValueWithTolerances : NonServerObjectBase
	{
		#region Properties
		[DataMember]
		public ScaledValue Value { get; set; }
		[DataMember]
		public ToleranceLimit Tolerance { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				// A null Value or Tolerance is passed to the formatter as it stands. How it shows
				// up depends on AppendFormatSafe.
				sb.AppendFormatSafe("Value: {0}, ", Value);
				sb.AppendFormatSafe("Tolerance: {0}, ", Tolerance);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
