/*
 * Shared constants giving the XML namespace identifiers for data and service contracts, plus a
 * contracts version parsed once by the static field initializer.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts
{
    public static class Constants
    {
        public const string NamespaceUriData = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data";
        public const string NamespaceUriService = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service";

        /// <summary>
        /// Contracts Version
        /// </summary>
        public static Version ContractsVersion = new Version("5.1.0.0");
    }
}
