/*
 * Describes one element of a PatternFeature: an offset in X and Y, an angle, drawing line
 * dimensions and an opaque string of vision properties, exchanged as a WCF data contract. ToString
 * writes these members after the base class text and returns partial text if formatting throws.
 */
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "PatternFeatureEdgel", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PatternFeatureEdgel : NonServerObjectBase
	{
		[DataMember]
		public double OffsetX { get; set; }

		[DataMember]
		public double OffsetY { get; set; }

		[DataMember]
		public double Angle { get; set; }

		/// <summary>
		/// Free text carried through unchanged. No code here parses it, and ToString includes it
		/// verbatim, so long values make the log line long.
		/// </summary>
		[DataMember]
		public string VisionInternalProperties { get; set; }

		[DataMember]
		public double DrawLineWidth { get; set; }

		[DataMember]
		public double DrawLineLength { get; set; }

		/// <summary>
		/// Values are formatted with the current culture's number format through the format calls,
		/// so decimal separators in the log depend on culture.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try
			{
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				builder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				builder.AppendFormatSafe("Angle: {0}, ", this.Angle);
				builder.AppendFormatSafe("VisionInternalProperties: {0}, ", this.VisionInternalProperties);
				builder.AppendFormatSafe("DrawLineWidth: {0}, ", this.DrawLineWidth);
				builder.AppendFormatSafe("DrawLineLength: {0}, ", this.DrawLineLength);
			}
			catch { /* Nothing can be done */  }
			return builder.ToString();
		}
	}

}
