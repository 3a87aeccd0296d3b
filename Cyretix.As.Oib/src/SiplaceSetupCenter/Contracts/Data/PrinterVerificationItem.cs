/*
 * Describes one printer verification entry as a serializable contract: an id, a name, a barcode, a
 * message and two integer values. ToString writes all six fields, in declaration order, into one
 * log line.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class PrinterVerificationItem
	{
		[DataMember]
		public string VerificationItemId { get; set; }
		[DataMember]
		public string Name { get; set; }
		/// <summary>
		/// Kept as a plain int rather than a bool or enum, so any integer value passes
		/// serialization without a check here.
		/// </summary>
		[DataMember]
		public int VerificationRequired { get; set; }
		[DataMember]
		public string Barcode { get; set; }
		[DataMember]
		public int PrinterValidationStatus { get; set; }
		[DataMember]
		public string Message { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Fields are appended one after another; if one throws, the catch keeps the fields
			// already written and drops the rest.
			try
			{
				sb.AppendFormatSafe("VerificationItemId: '{0}', ", VerificationItemId);
				sb.AppendFormatSafe(", Name: '{0}', ", Name);
				sb.AppendFormatSafe(", VerificationRequired: '{0}', ", VerificationRequired);
				sb.AppendFormatSafe(", Barcode: '{0}', ", Barcode);
				sb.AppendFormatSafe(", PrinterValidationStatus: '{0}', ", PrinterValidationStatus);
				sb.AppendFormatSafe(", Message: '{0}', ", Message);
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}
