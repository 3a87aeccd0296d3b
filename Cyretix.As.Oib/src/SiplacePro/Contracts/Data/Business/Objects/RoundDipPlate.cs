/*
 * Wraps a single DipAreaRound value as a WCF data contract derived from NonServerObjectBase.
 * ToString gives the base text, then the area's own string form, each part ending in ", ".
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "RoundDipPlate", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class RoundDipPlate : NonServerObjectBase
	{
		#region Properties
		[DataMember]
		public DipAreaRound RoundDipArea { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				// The area is formatted through its own ToString. A failure here leaves only the
				// base part in the result.
				sb.AppendFormatSafe("RoundDipArea: {0}, ", RoundDipArea);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
