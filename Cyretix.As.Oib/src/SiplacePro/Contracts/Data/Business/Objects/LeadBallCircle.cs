using System;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	/// <summary>
	/// Contains parameter to define a Ball or Ring (for Laser-Gullewings) # Light section(s) markers
	/// </summary>
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LeadBallCircle : NonServerObjectBase {
		/// <summary>
		/// Color goes through System.Drawing.Color's own serialization, so both ends need that
		/// type.
		/// </summary>
		[DataMember]
		public Color Color { get; set; }

		/// <summary>
		/// Reflectivity is an integer level, unlike the double geometry members that follow.
		/// </summary>
		[DataMember]
		public Int32 Reflectivity { get; set; }
		/// <summary>Nominal diameter in inch</summary>
		[DataMember]
		public double Diameter { get; set; }
		/// <summary>Diameter tolerance +/- in inch</summary>
		[DataMember]
		public double DiameterTol { get; set; }
		/// <summary>Center offset X in inch</summary>
		[DataMember]
		public double OffsetX { get; set; }
		/// <summary>Center offset Y in inch</summary>
		[DataMember]
		public double OffsetY { get; set; }
		/// <summary>beside teaching sets parameter automatically: Bottom part of sizes are bright, this means: ball is or ring is brighter than the substrate / black component body</summary>
		[DataMember]
		public bool FeatureIsBright { get; set; }

		#region Implementation: ToString

		/// <summary>
		/// Trace text only; the members are printed in the order they are declared.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Color: {0}, ", Color);
				sb.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
				sb.AppendFormatSafe("Diameter: {0}, ", Diameter);
				sb.AppendFormatSafe("DiameterTol: {0}, ", DiameterTol);
				sb.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
				sb.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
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
