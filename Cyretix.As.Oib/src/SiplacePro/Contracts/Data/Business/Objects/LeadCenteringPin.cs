/*
 * Holds the length, width, X and Y size tolerances and color of a centering-pin lead feature for
 * serialization, plus a one-line trace of them.
 */
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LeadCenteringPin : NonServerObjectBase {
		/// <summary>
		/// Length is declared before Width here, unlike in LeadBlob. The serializer sorts members
		/// without an Order by name, so declaration order does not change the message.
		/// </summary>
		[DataMember]
		public double Length { get; set; }
		[DataMember]
		public double Width { get; set; }
		[DataMember]
		public double SizeTolX { get; set; }
		[DataMember]
		public double SizeTolY { get; set; }
		[DataMember]
		public Color Color { get; set; }

		#region Implementation: ToString

		/// <summary>
		/// Same trace pattern as the other lead classes: the base text, then "Name: value, " pairs,
		/// with exceptions swallowed and partial text returned.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Length: {0}, ", Length);
				sb.AppendFormatSafe("Width: {0}, ", Width);
				sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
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
