/*
 * Holds the XML namespace URIs for the SiplacePro data and service contracts, and the contracts
 * version 5.1.0.0.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts
{
    public static class Constants
    {
        // namespace constants
        public const string NamespaceUriData = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data";
        public const string NamespaceUriService = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service";

        public static Version ContractsVersion = new Version(5, 1, 0, 0);
    }
}
