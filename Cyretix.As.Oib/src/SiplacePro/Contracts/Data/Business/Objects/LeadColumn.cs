/*
 * Stores a column lead feature as a serializable contract: a brightness flag, a diameter with its
 * tolerance, and a color, together with a one-line trace of them.
 */
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LeadColumn : NonServerObjectBase {
		[DataMember]
		public bool FeatureIsBright { get; set; }
		/// <summary>
		/// The feature is described by a single Diameter and one DiameterTol rather than by
		/// separate X and Y sizes and tolerances.
		/// </summary>
		[DataMember]
		public double Diameter { get; set; }
		[DataMember]
		public double DiameterTol { get; set; }
		[DataMember]
		public Color Color { get; set; }

		#region Implementation: ToString

		/// <summary>
		/// Builds "Name: value, " pairs after the base text; any exception stops the trace and
		/// returns what was built so far.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
				sb.AppendFormatSafe("Diameter: {0}, ", Diameter);
				sb.AppendFormatSafe("DiameterTol: {0}, ", DiameterTol);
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
