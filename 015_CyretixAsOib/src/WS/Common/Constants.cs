namespace Cyretix.As.Oib.WS.Common
{
    /// <summary>
    /// Constants commonly used in OIB services
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Namespace URI for Data
        /// </summary>
        public const string NamespaceUriData = "http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data";

        /// <summary>
        /// Namespace URI for Service
        /// </summary>
        public const string NamespaceUriService = "http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Service";

        /// <summary>
        /// Namespace URI for Message
        /// </summary>
        public const string NamespaceUriMessage = "http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Message";        
    }    
}
