/*
 * Holds a data contract for a request that names a job, download options, integrity check modes
 * and the sending client. ToString turns these into one log line; any exception from formatting is
 * swallowed, so the text built up to that point is returned.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class PrepareAllActiveRecipesAgainRequest
	{
		[DataMember]
		public LCIdentity JobIdentity { get; set; }

		[DataMember]
		public DownloadProcessingOptions DownloadOptions { get; set; }

		[DataMember]
		public IntegrityCheckMode IntegrityCheckMode { get; set; }

		/// <summary>
		/// FindBestResult applies to locally built requests only. On deserialization an omitted
		/// member takes the enum's zero value instead.
		/// </summary>
		[DataMember]
		public IntegrityCheckModeForRepartitioning IntegrityCheckModeForRepartitioning { get; set; } = IntegrityCheckModeForRepartitioning.FindBestResult;

		/// <summary>
		/// Behaves like the member above: FindBestResult only for requests built locally, the
		/// enum's zero value when it is absent from the wire.
		/// </summary>
		[DataMember]
		public IntegrityCheckModeForRepartitioning IntegrityCheckModeForRepartitioningOnBarcodeRequest { get; set; } = IntegrityCheckModeForRepartitioning.FindBestResult;

		/// <summary>
		/// The client name is captured when the request object is created, not when it is sent.
		/// </summary>
		[DataMember(Order = 28)]
		public string ClientMachine { get; set; } = System.Environment.MachineName;

		/// <summary>
		/// Shares Order 28 with ClientMachine, so both come after the unordered members; within one
		/// order the serializer sorts by name, placing ClientIdentification first.
		/// </summary>
		[DataMember(Order = 28)]
		public string ClientIdentification { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("JobIdentity: '{0}', ", JobIdentity);
				// This entry and every later one starts with ", " after the previous entry already
				// ended with one, so the text shows doubled separators.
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
