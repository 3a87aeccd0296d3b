/*
 * Describes one download of setup data as a serializable data contract. It holds setup and line
 * paths and timestamps, machine and server identifiers, device GUIDs and the latest vision-blob
 * timestamp. ToString traces most of these after the base class text and swallows any exception
 * while doing so.
 */
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class LastDownloadSetupData : NonServerObjectBase {
		[DataMember]
		public string SetupDisplayPath { get; set; }
		[DataMember]
		public string LineDisplayPath { get; set; }
		/// <summary>
		/// SetupTimeStamp, LineTimeStamp and LatestTimeStampOfVisionBlobs are doubles, while
		/// DownloadTimeStamp is a DateTime.
		/// </summary>
		[DataMember]
		public double SetupTimeStamp { get; set; }

		[DataMember]
		public string MachineID { get; set; }

		[DataMember]
		public DateTime DownloadTimeStamp { get; set; }
		[DataMember]
		public double LineTimeStamp { get; set; }
		[DataMember]
		public double LatestTimeStampOfVisionBlobs { get; set; }

		[DataMember]
		public string LineControlServerIdent { get; set; }

		[DataMember]
		public string StationDataGUID { get; set; }

		/// <summary>
		/// Both Order 22 members are sorted by name on the wire, so
		/// DeviceSetupFullyTypedDisplayPath comes before DownloadableDeviceDataGUID.
		/// </summary>
		[DataMember(Order=22)]
		public string DownloadableDeviceDataGUID { get; set; }

		#region DeviceSetupFullyTypedDisplayName

		[DataMember(Order = 22)]
		public string DeviceSetupFullyTypedDisplayPath { get; set; }

		#endregion

		#region Implementation: ToString

		/// <summary>
		/// SetupDisplayPath and StationDataGUID are not traced. Every other member is appended as
		/// "Name: value, " in declaration order.
		/// </summary>
		public override string ToString() {
			var sb = new System.Text.StringBuilder();

			try {
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("LineDisplayPath: {0}, ", LineDisplayPath);
				sb.AppendFormatSafe("SetupTimeStamp: {0}, ", SetupTimeStamp);
				sb.AppendFormatSafe("MachineID: {0}, ", MachineID);
				sb.AppendFormatSafe("DownloadTimeStamp: {0}, ", DownloadTimeStamp);
				sb.AppendFormatSafe("LineTimeStamp: {0}, ", LineTimeStamp);
				sb.AppendFormatSafe("LatestTimeStampOfVisionBlobs: {0}, ", LatestTimeStampOfVisionBlobs);
				sb.AppendFormatSafe("LineControlServerIdent: {0}, ", LineControlServerIdent);
				sb.AppendFormatSafe("DownloadableDeviceDataGUID: {0}, ", DownloadableDeviceDataGUID);
				sb.AppendFormatSafe("DeviceSetupFullyTypedDisplayPath: {0}, ", DeviceSetupFullyTypedDisplayPath);
			}
			catch { }

			return sb.ToString();
		}

		#endregion
	}
}
