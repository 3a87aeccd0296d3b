/*
 * Setup center fault with public error code, extended message and a long setup center error code;
 * the two-argument constructor fills the first two and leaves the long at 0.
 */
using System.Security.Permissions;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults
{
	public class SiplaceSetupCenterFault : IOIBFault 
	{
		public int ErrorCode {get;set;}

		public string ExtendedMessage {get;set;}

		public long SetupCenterErrorCode {get;set;}

		public SiplaceSetupCenterFault ()
		{
		}

		public SiplaceSetupCenterFault(int errorCode, string strExtendedMessage)
		{

			this.ErrorCode = errorCode;
			this.ExtendedMessage = strExtendedMessage;
		}
	}
}
