/*
 * Request to download a recipe again for barcode mode. It carries the recipe's LCIdentity, the
 * download and integrity-check options, the sub-line and conveyor lane, and the calling client's
 * identity. ToString lists every member for logging.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class ReDownloadRecipeForBarcodeModeRequest
	{
		[DataMember]
		public LCIdentity RecipeIdentity { get; set; }

		[DataMember]
		public DownloadProcessingOptions DownloadOptions { get; set; }

		[DataMember]
		public IntegrityCheckMode IntegrityCheckMode { get; set; }

		[DataMember]
		public int SubLineSelection { get; set; }

		[DataMember]
		public ConveyorLanes ConveyorLane;

		/// <summary>
		/// Both repartitioning modes default to FindBestResult for requests created with new, so a
		/// caller sets them only to choose a different mode.
		/// </summary>
		[DataMember]
		public IntegrityCheckModeForRepartitioning IntegrityCheckModeForRepartitioning { get; set; } = IntegrityCheckModeForRepartitioning.FindBestResult;

		[DataMember]
		public IntegrityCheckModeForRepartitioning IntegrityCheckModeForRepartitioningOnBarcodeRequest { get; set; } = IntegrityCheckModeForRepartitioning.FindBestResult;

		/// <summary>
		/// Defaults to the name of the machine on which the request is constructed with new, so the
		/// sending client fills it in without extra code. A deserialized request keeps the
		/// transmitted value.
		/// </summary>
		[DataMember(Order = 28)]
		public string ClientMachine { get; set; } = Environment.MachineName;

		[DataMember(Order = 28)]
		public string ClientIdentification { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("RecipeIdentity: '{0}', ", RecipeIdentity);
				sb.AppendFormatSafe(", SubLineSelection: '{0}', ", SubLineSelection);
				sb.AppendFormatSafe(", ConveyorLane: '{0}', ", ConveyorLane);
				sb.AppendFormatSafe(", IntegrityCheckMode: '{0}', ", IntegrityCheckMode);
				sb.AppendFormatSafe(", IntegrityCheckModeForRepartitioning: '{0}', ", IntegrityCheckModeForRepartitioning);
				sb.AppendFormatSafe(", IntegrityCheckModeForRepartitioningOnBarcodeRequest: '{0}', ", IntegrityCheckModeForRepartitioningOnBarcodeRequest);
				sb.AppendFormatSafe(", DownloadOptions: '{0}', ", DownloadOptions);
				sb.AppendFormatSafe(", ClientMachine: '{0}', ", ClientMachine);
				sb.AppendFormatSafe(", ClientIdentification: '{0}', ", ClientIdentification);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
