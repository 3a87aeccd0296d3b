/*
 * Defines the fault contract that the line-control service returns: an integer error code, a text
 * and optional download messages. It also defines an ApplicationException that carries such a
 * fault inside the server. GetFault turns that exception into a WCF
 * FaultException<SiplaceProLineControlFault> for the client and prefixes the caller's message to
 * the fault's text.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class SiplaceProLineControlFault : IOIBFault
	{
		public SiplaceProLineControlFault() {}

		public SiplaceProLineControlFault(int errorCode, string strExtendedMessage)
		{
			ErrorCode = errorCode;
			ExtendedMessage = strExtendedMessage;
		}

		public SiplaceProLineControlFault(int errorCode, string strExtendedMessage, List<DownloadMessage> messages)
		{
			ErrorCode = errorCode;
			ExtendedMessage = strExtendedMessage;
			Messages = messages;
		}

		[DataMember]
		public int ErrorCode { get; set; }

		[DataMember]
		public string ExtendedMessage { get; set; }

		/// <summary>
		/// An enum view of ErrorCode with no storage of its own, so setting either one changes
		/// both. As a data member it is read after ErrorCode, in alphabetical order, and on receipt
		/// it rewrites ErrorCode with the value sent for it.
		/// </summary>
		[DataMember]
		public LineControlErrorEnum ErrorEnum { get { return (LineControlErrorEnum)ErrorCode; } set { ErrorCode = (int)value; } }

		[DataMember(Order = 1)]
		public List<DownloadMessage> Messages { get; set; }

		/// <summary>
		/// Logs only the code and the text; the Messages list is left out.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("ErrorCode: {0}, ", ErrorCode);
				sb.AppendFormatSafe("ExtendedMessage: {0}, ", ExtendedMessage);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
	public class SiplaceProLineControlException : ApplicationException
	{
		public SiplaceProLineControlException(SiplaceProLineControlFault fault)
		{
			Fault = fault;
		}

		public SiplaceProLineControlException(int errorCode, string exceptionText, List<DownloadMessage> messages)
		{
			Fault = new SiplaceProLineControlFault(errorCode, exceptionText, messages);
		}

		public SiplaceProLineControlFault Fault { get; }

		/// <summary>
		/// Example: strMessage "Download failed" with a fault whose ExtendedMessage is "timeout"
		/// yields "Download failed: got exception: timeout" as both the FaultException reason and
		/// the out text. Fault is null only when the first constructor received null; then a new
		/// fault with code 0 and the plain message is sent instead.
		/// </summary>
		public FaultException<SiplaceProLineControlFault> GetFault(string strMessage, out string strExtendedMessage)
		{
			strExtendedMessage = strMessage;
			if(Fault != null)
			{
				strExtendedMessage = strMessage + ": got exception: " + Fault.ExtendedMessage;
				return new FaultException<SiplaceProLineControlFault>(Fault, strExtendedMessage);
			}
			else
			{
				return new FaultException<SiplaceProLineControlFault>(new SiplaceProLineControlFault(0, strMessage), strMessage);
			}
		}
	}
}
