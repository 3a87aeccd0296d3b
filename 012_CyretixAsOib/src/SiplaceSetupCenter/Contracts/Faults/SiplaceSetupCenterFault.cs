/*
 * Fault detail for setup center service errors: a general error code, an extended message and a
 * separate long error code from the setup center, all serialized, plus a ToString for logging.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
	public class SiplaceSetupCenterFault : IOIBFault
	{
		/// <summary>
		/// Leaves both codes at 0 and ExtendedMessage null.
		/// </summary>
		public SiplaceSetupCenterFault(){}

		/// <summary>
		/// SetupCenterErrorCode is not set here and stays 0 unless it is assigned afterwards.
		/// </summary>
		public SiplaceSetupCenterFault(int errorCode, string strExtendedMessage)
		{
			this.ErrorCode = errorCode;
			this.ExtendedMessage = strExtendedMessage;
		}

		[DataMember]
		public int ErrorCode{get;set;}
		
		[DataMember]
		public string ExtendedMessage{get;set;}

		/// <summary>
		/// Order=1 places this code after ErrorCode and ExtendedMessage in the serialized fault.
		/// </summary>
		[DataMember(Order=1)]
		public long SetupCenterErrorCode{get;set;}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("ErrorCode: '{0}', ", ErrorCode);
				sb.AppendFormatSafe(", ExtendedMessage: '{0}', ", ExtendedMessage);
				sb.AppendFormatSafe(", SetupCenterErrorCode: '{0}', ", SetupCenterErrorCode);
			}
			catch{}
			return sb.ToString();
		}
	}
}
