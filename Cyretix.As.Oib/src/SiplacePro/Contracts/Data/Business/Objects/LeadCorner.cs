/*
 * Keeps four PolygonPoint values and a color for a corner lead feature. The class is serialized as
 * a data contract and traced by ToString.
 */
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	/// <summary>
	/// Contains parameter to define a Corner for PromesaGeo LCS devices
	/// </summary>
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LeadCorner : NonServerObjectBase {
		/// <summary>
		/// The four points are separate members with no relation enforced between them. How
		/// PolygonPoint formats itself decides what the trace shows for each point.
		/// </summary>
		[DataMember]
		public PolygonPoint StartPoint { get; set; }
		[DataMember]
		public PolygonPoint CornerPoint1 { get; set; }
		[DataMember]
		public PolygonPoint CornerPoint2 { get; set; }
		[DataMember]
		public PolygonPoint EndPoint { get; set; }
		[DataMember]
		public Color Color { get; set; }

		#region Implementation: ToString

		/// <summary>
		/// Each point is formatted through the format call, so the trace shows whatever
		/// PolygonPoint's own text is. A throw in any step ends the trace and returns the partial
		/// text.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("StartPoint: {0}, ", StartPoint);
				sb.AppendFormatSafe("CornerPoint1: {0}, ", CornerPoint1);
				sb.AppendFormatSafe("CornerPoint2: {0}, ", CornerPoint2);
				sb.AppendFormatSafe("EndPoint: {0}, ", EndPoint);
				sb.AppendFormatSafe("Color: {0}, ", Color);
			}
			catch {
				// exceptions ignored intentionally ... only for data tracing
			}

			return sb.ToString();
		}

		#endregion
	}
}
