using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Check area feature of nozzle tip. (MIS 10 only)
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="NozzleTipFeatureCheckArea")]
	public class NozzleTipFeatureCheckArea : INozzleTipFeature
	{		
		/// <summary>
		/// Size of check area in x.
		/// </summary>
		[DataMember]
		public double SizeX { get; set; }
		
		/// <summary>
		/// Size of check area in y.
		/// </summary>
		[DataMember]
		public double SizeY { get; set; }

		/// <summary>
		/// Color of the feature.
		/// </summary>
		[DataMember]
		public Color Color { get; set; }

		/// <summary>
		/// The nozzle tip feature type int representation.
		/// </summary>
		[DataMember]
		public int Type_Int { get; set; }

		/// <summary>
		/// Type_Int holds the feature type as an integer; the dump prints it as it is.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
				sb.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
				// System.Drawing.Color prints its name for known colors and its ARGB parts
				// otherwise.
				sb.AppendFormatSafe("Color: {0}, ", this.Color);
				sb.AppendFormatSafe("Type_Int: {0}, ", this.Type_Int);
			}
			catch {}
			return sb.ToString();
		}

	}

}
