using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Objects
{
    /// <summary>
    /// Class that holds the information of a Packagingunit Location
    /// </summary>
    public class PackagingUnitLocation
    {
        
        /// <summary>
        /// Format: Line(s)\Station(s)\Slot(s)
        /// </summary>
        public string SetupPath { get; set; }
        
        /// <summary>
        /// A Component location
        /// </summary>
        public ComponentLocation ComponentLocation { get; set; }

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
               ComponentLocation,
               SetupPath,
               PackagingUnit
           };
    }
}
