/*
 * Describes an axis-aligned box by a corner point and an extent along X, Y and Z, all doubles, as
 * a WCF data contract. ToString lists the three deltas, then the three corner coordinates.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "SpatialCube", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class SpatialCube : NonServerObjectBase
	{
		#region Properties
		/// <summary>
		/// The opposite corner is Corner plus Delta on each axis. For example, CornerX 10 with
		/// DeltaX 5 spans 10 to 15 in X. Negative deltas are not rejected here.
		/// </summary>
		[DataMember]
		public double DeltaX { get; set; }
		[DataMember]
		public double DeltaY { get; set; }
		[DataMember]
		public double DeltaZ { get; set; }
		[DataMember]
		public double CornerX { get; set; }
		[DataMember]
		public double CornerY { get; set; }
		[DataMember]
		public double CornerZ { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("DeltaX: {0}, ", DeltaX);
				sb.AppendFormatSafe("DeltaY: {0}, ", DeltaY);
				sb.AppendFormatSafe("DeltaZ: {0}, ", DeltaZ);
				sb.AppendFormatSafe("CornerX: {0}, ", CornerX);
				sb.AppendFormatSafe("CornerY: {0}, ", CornerY);
				sb.AppendFormatSafe("CornerZ: {0}, ", CornerZ);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
