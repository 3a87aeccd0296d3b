/*
 * Holds the XML namespace URIs for the common data, service and message contracts.
 */
namespace Cyretix.As.Oib.WS.Common
{
    public static class Constants
    {
        /// <summary>
        /// Being const, these strings are copied into calling assemblies at compile time, so a
        /// change needs those assemblies rebuilt.
        /// </summary>
        public const string NamespaceUriData = "http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data";
        public const string NamespaceUriService = "http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Service";
        public const string NamespaceUriMessage = "http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Message";
    }
}
