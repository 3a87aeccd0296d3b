namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data of the OTS sub-object: the snugging and clamp pressures that its proxy loads.
    /// </summary>
    [DataContract(Name = "Ots", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Ots : NonServerObjectBase
    {
        #region Properties
        [DataMember]
        public double SnuggingPressure { get; set; }

        [DataMember]
        public double ClampPressure { get; set; }
        #endregion Properties
    }
}
