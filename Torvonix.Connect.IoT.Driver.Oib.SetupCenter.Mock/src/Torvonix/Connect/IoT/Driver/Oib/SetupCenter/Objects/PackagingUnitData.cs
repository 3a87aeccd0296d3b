using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;


namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Objects
{
    /// <summary>
    /// Class that holds the information of a PackagingUnitData
    /// </summary>
    public class PackagingUnitData
    {
        /// <summary>
        /// Source
        /// </summary>
        public int Source { get; set; }

        /// <summary>
        /// A PackagingUnit
        /// </summary>
        public PackagingUnit PackagingUnit { get; set; }

        /// <summary>
        /// To be used in JsonHandler. We cannot use JSON annotations because ExtensionsBase 9 uses older framework for Ex Dll.
        /// </summary>
        /// <returns></returns>
        public object ToJson() =>
            new
            {
                Source,
                PackagingUnit
            };
    }
}
