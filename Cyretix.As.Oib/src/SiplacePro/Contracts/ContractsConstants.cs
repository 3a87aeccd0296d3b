namespace Cyretix.As.Oib.SiplacePro.Contracts
{
    /// <summary>
    /// Namespace URIs of the data contracts whose classes name them by these keys.
    /// </summary>
    public static class ContractsConstants
    {
        public const string SiplaceContractsDataNamespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/";
        public const string SiplaceContractsDataArchitectureObjectsNamespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/";
    }
}
