/*
 * Records the outcome of delivering one message to one viewer: the target viewer registration,
 * whether delivery succeeded and any exception text, plus the answer and sub-answer text once an
 * answer arrives. The nullable confirmation flag is marked Order = 1, so it serializes after the
 * unordered members. ToString logs every member except the obsolete flag and swallows formatting
 * errors.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	[DataContract(Name = "MessageDeliveryDetails", Namespace = "http://www.siplace.com/OIB/2012/05/DisplayService/Contracts/Data")]
	public class MessageDeliveryDetails
	{
		public MessageDeliveryDetails(ViewerRegistration viewer)
		{
			ViewerRegistration = viewer;
		}

		[DataMember]
		public ViewerRegistration ViewerRegistration;
		[DataMember]
		public string ExecptionMessage;
		[DataMember]
		public bool DeliveredSuccessfully;

		[DataMember]
		public bool AnswerReceived;
		[DataMember]
		public string Answer;
		[DataMember]
		public string SubAnswer;

		[DataMember, System.Obsolete("Please use ConfirmationForwardedSuccessfullyNullable instead")]
		public bool ConfirmationForwardedSuccessfully;

		[DataMember(Order = 1)]
		public bool? ConfirmationForwardedSuccessfullyNullable { get; set; }

		/// <summary>
		/// Collapses the nullable flag to a plain bool: null reads as false, so this property
		/// cannot tell "not yet known" apart from "not forwarded".
		/// </summary>
		public bool ConfirmationForwarded
		{
			get { return ConfirmationForwardedSuccessfullyNullable.GetValueOrDefault(); }
		}

		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("ViewerRegistration: {0}, ", ViewerRegistration);
				sb.AppendFormatSafe("DeliveredSuccessfully: {0}, ", DeliveredSuccessfully);
				sb.AppendFormatSafe("ExceptionMessage: {0} ", ExecptionMessage);
				sb.AppendFormatSafe("AnswerReceived: {0} ", AnswerReceived);
				sb.AppendFormatSafe("Answer: {0} ", Answer);
				sb.AppendFormatSafe("SubAnswer: {0} ", SubAnswer);
				sb.AppendFormatSafe("ConfirmationForwardedSuccessfullyNullable: {0}", ConfirmationForwardedSuccessfullyNullable);
			}
			catch { }

			return sb.ToString();
		}
	}
}
