/*
 * Names the active setup of a station by three serialized paths: station, setup and line.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class ActiveSetup
	{
		/// <summary>
		/// The default constructor starts every path as an empty string rather than null.
		/// </summary>
		public ActiveSetup()
		{
			StationPath = string.Empty;
			SetupPath = string.Empty;
			LinePath  = string.Empty;
		}

		/// <summary>
		/// A null argument is skipped and leaves that property at its default of null, not empty;
		/// for example new ActiveSetup(null, "S", "L") has a null StationPath.
		/// </summary>
		public ActiveSetup(
			string stationPath, 
			string setupPath,
			string linePath)
		{
			if (stationPath != null)
			{
				StationPath = stationPath; 
			}
			if (setupPath != null)
			{
				SetupPath = setupPath;
			}
			if (linePath != null)
			{
				LinePath  = linePath;
			}
		}

		[DataMember]
		public string StationPath { get; set; }

		[DataMember]
		public string SetupPath { get; set; }

		[DataMember]
		public string LinePath { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("StationPath: '{0}', ", StationPath);
				sb.AppendFormatSafe(", SetupPath: '{0}', ", SetupPath);
				sb.AppendFormatSafe(", LinePath: '{0}', ", LinePath);
			}
			catch{}
			return sb.ToString();
		}
	}
}
