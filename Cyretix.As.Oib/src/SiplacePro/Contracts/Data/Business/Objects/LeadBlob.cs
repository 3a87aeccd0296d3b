/*
 * Carries the width, length, X and Y size tolerances, color and brightness flag of a blob lead
 * feature as a serializable contract, and renders them as one trace line.
 */
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LeadBlob : NonServerObjectBase {
		/// <summary>
		/// The values are stored exactly as assigned, with no range check and no check tying a
		/// tolerance to its dimension.
		/// </summary>
		[DataMember]
		public double Width { get; set; }
		[DataMember]
		public double Length { get; set; }
		[DataMember]
		public double SizeTolX { get; set; }
		[DataMember]
		public double SizeTolY { get; set; }
		[DataMember]
		public Color Color { get; set; }
		[DataMember]
		public bool FeatureIsBright { get; set; }

		#region Implementation: ToString

		/// <summary>
		/// Appends each member as "Name: value, " after the base text. If any call throws, the
		/// partial text is returned instead of an exception.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Width: {0}, ", Width);
				sb.AppendFormatSafe("Length: {0}, ", Length);
				sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
				sb.AppendFormatSafe("Color: {0}, ", Color);
				sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
			}
			catch {
				// exceptions ignored intentionally ... only for data tracing
			}

			return sb.ToString();
		}

		#endregion
	}
}
