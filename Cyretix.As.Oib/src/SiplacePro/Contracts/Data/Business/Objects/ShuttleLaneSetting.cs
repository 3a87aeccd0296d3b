/*
 * Stores a fixed rail position and an orientation code for a shuttle lane, as a WCF data contract.
 * ToString appends both after the base text.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ShuttleLaneSetting", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ShuttleLaneSetting : NonServerObjectBase
	{
		#region Properties
		[DataMember]
		public double FixedRailPosition { get; set; }
		/// <summary>
		/// The orientation is an integer code with no enum or validation here, so any int value
		/// round-trips unchanged.
		/// </summary>
		[DataMember]
		public int FixedRailOrientation_Int { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				// The double is formatted by AppendFormatSafe. Its decimal separator therefore
				// depends on how that helper formats values.
				sb.AppendFormatSafe("FixedRailPosition: {0}, ", FixedRailPosition);
				sb.AppendFormatSafe("FixedRailOrientation_Int: {0}, ", FixedRailOrientation_Int);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
