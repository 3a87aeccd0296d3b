/*
 * Central names and XML namespace URIs for data, service and message contracts and for custom SOAP
 * header elements. Each header is identified by a local name plus a namespace, so a sender and a
 * receiver only match when both constants agree. All members are const, so their values are
 * compiled into every assembly that references them, and consumers must be rebuilt after a change.
 */
namespace Cyretix.As.Oib.Common.Contracts
{
	public static class Constants
	{
		/// <summary>
		/// SecurityInformation writes this same value as a literal in its DataContract attribute
		/// instead of using the constant, so the two must be kept equal.
		/// </summary>
		public const string NamespaceUriData = "http://www.vendor.example/OIB/2008/05/Common/Contracts/Data";
		public const string NamespaceUriService = "http://www.vendor.example/OIB/2008/05/Common/Contracts/Service";
		public const string NamespaceUriMessage = "http://www.vendor.example/OIB/2008/05/Common/Contracts/Message";

        public const string ClientIdHeaderName = "ClientId";
        public const string ClientIdHeaderNamespace = "http://www.vendor.example/OIB/2008/05/Common/ClientIdHeader";

        public const string ClientStatusHeaderName = "ClientStatusCallback";
        public const string ClientStatusHeaderNamespace = "http://www.vendor.example/OIB/2008/10/Common/ClientStatusHeader";

        /// <summary>
        /// These process-info and application-info names have no namespace constant beside them;
        /// ClientProcessInfoHeaderNamespace after them is the only namespace declared for this
        /// group.
        /// </summary>
        public const string ClientProcessInfoHeaderName = "ClientProcessInfo";
        public const string ClientProcessInfoHeaderName2 = "ClientProcessInfo2";

        public const string ClientApplicationNameHeaderName = "ClientApplicationName";
        public const string ClientApplicationVersionHeaderName = "ClientApplicationVersion";
        public const string ClientApplicationCompanyHeaderName = "ClientApplicationCompany";
        public const string ClientApplicationCopyrightHeaderName = "ClientApplicationCopyright";
        public const string ClientApplicationProductNameHeaderName = "ClientApplicationProductName";
        public const string ClientApplicationProcessIdHeaderName = "ClientApplicationProcessId";
        public const string ClientApplicationComputerNameHeaderName = "ClientApplicationComputerName";

        public const string ClientProcessInfoHeaderNamespace = "http://www.vendor.example/OIB/2008/05/Common/ClientProcessInfoHeader";

        public const string WellKnownAppHeaderName = "WellKnownApplication";
        public const string WellKnownAppHeaderNamespace = "http://www.vendor.example/OIB/2009/02/Common/WellKnownApplicationHeader";
        
        public const string ProxyAssemblyVersionHeaderName = "ProxyAssemblyVersion";
        public const string ProxyAssemblyVersionHeaderNamespace = "http://www.vendor.example/OIB/2009/02/Common/ProxyAssemblyVersionHeader";

        public const string ContractsVersionHeaderName = "ContractsVersion";
        public const string ContractsVersionHeaderNamespace = "http://www.vendor.example/OIB/2009/02/Common/ContractsVersionHeader";
        
        public const string SubscriptionHeaderName = "SubscriptionReference";
        public const string SubscriptionHeaderNamespace="http://www.vendor.example/OIB/2009/06/Monitoring/Contracts/Message";

        public const string MessageOIDHeaderName = "MessageOID";
        public const string MessageOIDHeaderNamespace = "http://www.vendor.example/OIB/2008/05/WS/Eventing/Contracts/Message";
	}
}
