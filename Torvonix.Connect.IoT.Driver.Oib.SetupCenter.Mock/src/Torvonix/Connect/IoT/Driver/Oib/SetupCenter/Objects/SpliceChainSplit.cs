using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Objects
{
    /// <summary>
    /// Class that holds the information of a Packagingunit SpliceChain Split
    /// </summary>
    public class SpliceChainSplit
    {
        /// <summary>
        /// The PackagingUnit split
        /// </summary>
        public PackagingUnit Split { get; set; }
        /// <summary>
        /// The PackagingUnit remaining
        /// </summary>
        public PackagingUnit Remaining { get; set; }

        /// <summary>
        /// To be used in JsonHandler. We cannot use JSON annotations because ExtensionsBase 9 uses older framework for Ex Dll.
        /// </summary>
        /// <returns></returns>
        public object ToJson() =>
           new
           {
               Split,
               Remaining
           };
    }
}
