using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Diamond feature of nozzle tip
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="NozzleTipFeatureDiamond")]
	public class NozzleTipFeatureDiamond : INozzleTipFeature
	{
		/// <summary>
		/// Using
		/// </summary>
		[DataMember]
		public string Usage { get; set; }

		/// <summary>
		/// Flag: Feature is a bright object for EVM = false.
		/// </summary>
		[DataMember]
		public bool FeatureIsBright { get; set; }
		
		/// <summary>
		/// Size x of diamond.
		/// </summary>
		[DataMember]
		public double SizeX { get; set; }

		/// <summary>
		/// Size y of diamond.
		/// </summary>
		[DataMember]
		public double SizeY { get; set; }
		
		/// <summary>
		/// x tolerance of diamond sizes (for IST-NET ModSpec).
		/// </summary>
		[DataMember]
		public double SizeTolX { get; set; }

		/// <summary>
		/// y tolerance of diamond sizes (for IST-NET ModSpec).
		/// </summary>
		[DataMember]
		public double SizeTolY { get; set; }

		/// <summary>
		/// Color of the feature.
		/// </summary>
		[DataMember]
		public Color Color { get; set; }

		/// <summary>
		/// Fields are dumped in the order they are declared; the tolerances apply to the sizes
		/// printed before them.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Usage: {0}, ", this.Usage);
				// The summary says EVM expects false here, so a true value shows up in this dump.
				sb.AppendFormatSafe("FeatureIsBright: {0}, ", this.FeatureIsBright);
				sb.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
				sb.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
				sb.AppendFormatSafe("SizeTolX: {0}, ", this.SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", this.SizeTolY);
				sb.AppendFormatSafe("Color: {0}, ", this.Color);
			}
			catch {}
			return sb.ToString();
		}

	}

}
