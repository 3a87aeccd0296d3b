using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;


namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Objects
{
    /// <summary>
    /// Class that holds the information of a PackagingUnit Quantity
    /// </summary>
    public class PackagingUnitQuantity
    {
        /// <summary>
        /// Quantity correction
        /// </summary>
        public int QuantityCorrection { get; set; }
        /// <summary>
        /// Source(changeover/interleaving)
        /// </summary>
        public int Source { get; set; }


        /// <summary>
        /// A PackagingUnit
        /// </summary>
        public PackagingUnit PackagingUnit { get; set; }
        /// <summary>
        /// Value of an enumeration that specifies the station quantity's change reason.
        /// </summary>
        public int StationQuantityChangeReason { get; set; }

        /// <summary>
        /// To be used in JsonHandler. We cannot use JSON annotations because ExtensionsBase 9 uses older framework for Ex Dll.
        /// </summary>
        /// <returns></returns>
        public object ToJson() =>
            new
            {
               QuantityCorrection,
               Source,
               PackagingUnit,
               StationQuantityChangeReason
            };
    }
}
