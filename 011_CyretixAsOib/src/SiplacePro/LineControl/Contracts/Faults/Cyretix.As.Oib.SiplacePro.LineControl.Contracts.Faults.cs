/*
 * Defines the fault that line-control operations send through WCF and an exception that carries it
 * inside the service. The exception wraps a fault, either passed in or built from a code, a text
 * and download messages. GetFault turns it into a FaultException whose reason joins a caller's
 * message with the fault's extended message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
	public class SiplaceProLineControlFault : IOIBFault 
	{ 
		public SiplaceProLineControlFault()
		{
		}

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

		[DataMember()]
		public int ErrorCode { get; set; }

		[DataMember()]
		public string ExtendedMessage { get; set; }

		/// <summary>
		/// Reading casts ErrorCode to the enum, and writing overwrites ErrorCode. Both members are
		/// serialized, ErrorEnum alphabetically after ErrorCode, so on deserialization the
		/// ErrorEnum value is written into ErrorCode last.
		/// </summary>
		[DataMember()]
		public LineControlErrorEnum ErrorEnum 
		{
			get { return (LineControlErrorEnum) ErrorCode; }
			set { ErrorCode = (int) value; }
		}

		[DataMember(Order = 1)]
		public List<DownloadMessage> Messages { get; set; }
	}

	public class SiplaceProLineControlException : ApplicationException 
	{
		public SiplaceProLineControlException(SiplaceProLineControlFault fault)
		{
			Fault = fault;
		}

		public SiplaceProLineControlException(int errorCode,
			string exceptionText,
			List<DownloadMessage> messages)
		{
			Fault = new SiplaceProLineControlFault(errorCode, exceptionText, messages);
		}

		public SiplaceProLineControlFault Fault { get; private set; }

		/// <summary>
		/// With a fault present, "Download failed" and an extended message "timeout" give both the
		/// reason and strExtendedMessage "Download failed: got exception: timeout". With Fault
		/// null, it returns a new fault with code 0 and the bare message.
		/// </summary>
		public FaultException<SiplaceProLineControlFault> GetFault(string strMessage, out string strExtendedMessage)
		{
			strExtendedMessage = strMessage;
			if (Fault != null)
			{
				strExtendedMessage = strMessage + ": got exception: " + Fault.ExtendedMessage;
				return new FaultException<SiplaceProLineControlFault>(Fault, strExtendedMessage);
			}
			return new FaultException<SiplaceProLineControlFault>(new SiplaceProLineControlFault(0, strMessage), strMessage);
		}
	}
}
