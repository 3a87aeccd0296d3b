using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Settings for the nozzle contamination scan (used for HS-60 only)
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="NozzleContaminationScan")]
	public class NozzleContaminationScan : NonServerObjectBase
	{
		/// <summary>
		/// Is scan activated
		/// </summary>
		[DataMember]
		public bool Enabled { get; set; }
		/// <summary>
		/// Sensitivity correction in percent either within a wide range -10 ... +10 or the values 
		/// 26 (low sensitivity), 50 (default setting), 76 (high sensitivity)
		/// </summary>
		[DataMember]
		public int SensitivityCorrection { get; set; }
		/// <summary>
		/// Scan is started after the number of given soldering areas.
		/// </summary>
		[DataMember]
		public int ScanningAfter { get; set; }
		/// <summary>
		/// Percentage of the mean value of the vision board output signals because of nozzle contamination
		/// (read-only)
		/// </summary>
		[DataMember]
		public double Contamination { get; set; }

		/// <summary>
		/// Contamination is described as read-only, yet it is still dumped and serialized like the
		/// writable settings.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Enabled: {0}, ", this.Enabled);
				// Valid values are either -10 to +10 or one of 26, 50 and 76; this method does not
				// check that.
				sb.AppendFormatSafe("SensitivityCorrection: {0}, ", this.SensitivityCorrection);
				sb.AppendFormatSafe("ScanningAfter: {0}, ", this.ScanningAfter);
				sb.AppendFormatSafe("Contamination: {0}, ", this.Contamination);
			}
			catch {}
			return sb.ToString();
		}

	}

}
