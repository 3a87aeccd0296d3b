namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts
{
    /// <summary>
    /// Holds the XML namespaces and event topics shared by every contract in this assembly;
    /// changing a value changes the wire format or the topic subscribers match on.
    /// </summary>
    public class Constants
    {
        /// <summary>
        ///  Namespace URI of the Data contract
        /// </summary>
        public const string NamespaceUriData = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data";

        /// <summary>
        ///  Namespace URI of the Message contract
        /// </summary>
        public const string NamespaceUriMessage = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Message";

        /// <summary>
        ///  Namespace URI of the Service contract
        /// </summary>
        public const string NamespaceUriService = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service";

        /// <summary>
        /// Ends with a colon, unlike the two topics below, so it reads as a prefix to which a
        /// suffix is appended.
        /// </summary>
        public const string OptimizationTopic = @"OIB:Optimization:Notify:";

        public const string OptimizationStartedTopic = @"OIB:Optimization:OptimizationStarted";

        public const string OptimizationStoppedTopic = @"OIB:Optimization:OptimizationStopped";
    }
}
