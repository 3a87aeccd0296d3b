using System;

namespace Cyretix.As.Oib.DisplayService.Contracts
{
    /// <summary>
    /// Declares constants related to this contract.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The data contract name space URI.
        /// </summary>
        public const string NamespaceUriData = "http://www.oib-vendor.example/OIB/2012/05/DisplayService/Contracts/Data";
        /// <summary>
        /// The service contract name space URI.
        /// </summary>
        public const string NamespaceUriService = "http://www.oib-vendor.example/OIB/2012/05/DisplayService/Contracts/Service";
        /// <summary>
        /// The message contract name space URI.
        /// </summary>
        public const string NamespaceUriMessage = "http://www.oib-vendor.example/OIB/2012/05/DisplayService/Contracts/Message";
        /// <summary>
        /// Version of DisplayService.Contracts assembly
        /// </summary>
        public static readonly Version ContractsVersion = new Version(5, 5, 0, 0);
    }
}
