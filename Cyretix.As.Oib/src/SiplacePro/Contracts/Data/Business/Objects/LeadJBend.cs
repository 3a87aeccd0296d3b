/*
 * Carries a J-bend lead feature's color, reflectivity, width, length and X and Y size tolerances
 * as a serializable contract, with a one-line trace of them.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LeadJBend : NonServerObjectBase {
		[DataMember]
		public Color Color { get; set; }
		/// <summary>
		/// Int32 is the same type as the int used for Reflectivity in LeadGullwing, so both carry
		/// the same range of values.
		/// </summary>
		[DataMember]
		public Int32 Reflectivity { get; set; }
		[DataMember]
		public double SizeTolX { get; set; }
		[DataMember]
		public double SizeTolY { get; set; }
		[DataMember]
		public double Width { get; set; }
		[DataMember]
		public double Length { get; set; }

		#region Implementation: ToString

		/// <summary>
		/// Traces the base text and each member as "Name: value, "; if a call throws, the partial
		/// text is returned instead of the exception.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Color: {0}, ", Color);
				sb.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
				sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
				sb.AppendFormatSafe("Width: {0}, ", Width);
				sb.AppendFormatSafe("Length: {0}, ", Length);
			}
			catch {
				// exceptions ignored intentionally ... only for data tracing
			}

			return sb.ToString();
		}

		#endregion
	}
}
