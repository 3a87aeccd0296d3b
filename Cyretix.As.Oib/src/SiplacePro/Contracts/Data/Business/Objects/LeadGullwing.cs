/*
 * Holds a gullwing lead feature's reflectivity, length, width, size tolerances, contact X and Y
 * values, color and notch width as a serializable contract, and writes them into a single trace
 * line.
 */
using System.Drawing;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LeadGullwing : NonServerObjectBase {
		[DataMember]
		public int Reflectivity { get; set; }
		[DataMember]
		public double SizeTolX { get; set; }
		[DataMember]
		public double SizeTolY { get; set; }
		[DataMember]
		public double Length { get; set; }
		[DataMember]
		public double Width { get; set; }
		/// <summary>
		/// ContactY is declared before ContactX, but the serializer sorts these unordered members
		/// by name, so ContactX precedes ContactY in the message.
		/// </summary>
		[DataMember]
		public double ContactY { get; set; }
		[DataMember]
		public double ContactX { get; set; }
		[DataMember]
		public Color Color { get; set; }
		/// <summary>
		/// NotchWidth is a plain double with no range check; it is traced last.
		/// </summary>
		[DataMember]
		public double NotchWidth { get; set; }

		#region Implementation: ToString

		/// <summary>
		/// Appends the base text and then each member in declaration order as "Name: value, "; the
		/// empty catch returns whatever was built if a call throws.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
				sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
				sb.AppendFormatSafe("Length: {0}, ", Length);
				sb.AppendFormatSafe("Width: {0}, ", Width);
				sb.AppendFormatSafe("ContactY: {0}, ", ContactY);
				sb.AppendFormatSafe("ContactX: {0}, ", ContactX);
				sb.AppendFormatSafe("Color: {0}, ", Color);
				sb.AppendFormatSafe("NotchWidth: {0}, ", NotchWidth);
			}
			catch {
				// exceptions ignored intentionally ... only for data tracing
			}

			return sb.ToString();
		}

		#endregion
	}
}
