/*
 * Carries the settings for one subscription: the core and callback endpoints, whether TCP is used
 * for each, the callback certificate lookup, the gateway, and the filter applied to delivered
 * data.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	public class SubscriptionDescription
	{
		public string CoreComputerName { get; set; }

		public bool? UseCoreTcpPort { get; set; }

		public string CallbackName { get; set; }

		public bool? UseCallbackTcpPort { get; set; }

		public StoreLocation CallbackCertificateStoreLocation { get; set; }

		public X509FindType CallbackCertificateX509FindType { get; set; }

		public StoreName CallbackCertificateStoreName { get; set; }

		public string CallbackCertificateValue { get; set; }

		public string GatewayComputer { get; set; }

		/// <summary>
		/// -1 is the same value ProxyEndpointHelper uses to mean a port has not yet been read from
		/// configuration.
		/// </summary>
		public int CorePortNumber { get; set; } = -1;

		public int CallbackPortNumber { get; set; } = -1;

		public int CallbackGatewayPort { get; set; }

		/// <summary>
		/// Writes the four values into ProxyEndpointHelper's static callback certificate settings,
		/// so they apply to the whole process and replace any configured ones. The instance's own
		/// Callback certificate properties are not changed.
		/// </summary>
		public static void SetCertificateForCallback(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
		{
			ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
			ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
			ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
			ProxyEndpointHelper.CallbackCertificateValue = findValue;
		}

		public bool NonPermanentSubscription { get; set; }

		public string SubscriptionIdString { get; set; }

		public FilterDataType FilterDataType { get; set; }

		public List<string> FilterStrings { get; set; }

		public bool FilterIsCaseInvariant { get; set; }
	}
}
