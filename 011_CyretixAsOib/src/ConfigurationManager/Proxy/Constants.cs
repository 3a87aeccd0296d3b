/*
 * Defines four string constants for the proxy, each of whose value is exactly its own identifier.
 */
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy
{
	public class Constants
	{
		public const string SIPLACEProPath = "SIPLACEProPath";
		public const string SIPLACEProOID = "SIPLACEProOID";
		public const string SiplaceProDBId = "SiplaceProDBId";
		public const string SIPLACEProObjectType = "SIPLACEProObjectType";
	}
}
